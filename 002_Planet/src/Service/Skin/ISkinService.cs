/*
 * Declares lookups over exchange store items: skins grouped under their pack id, packs by id, and
 * mappings from a skin id to its pack, its pack texture with offset, or its sprite name.
 */
using System.Collections.Generic;
using Planet.Model.Store;
using Planet.Tools;
using UnityEngine;

namespace Planet.Service.Skin
{
    public interface ISkinService
    {
        /// <summary>
        /// key = skinPackId
        /// </summary>
        Dictionary<int, List<IExchangeStoreItem>> Skins { get; }
        Dictionary<int, IExchangeStoreItem> SkinsPacks { get; }
        IExchangeStoreItem GetSkinById(int value);
        Couple<Texture2D, Vector2> GetSkinPackAndOffsetBySkinId(int skinId);
        IExchangeStoreItem GetSkinPackBySkinId(int skinId);
        
        /// <summary>
        /// Takes the store items that the lookups are filled from.
        /// </summary>
        void Initialize(List<IExchangeStoreItem> exchangeStoreItems);
        List<IExchangeStoreItem> GetSkinsBySkinPackId(int skinPackId);
        string GetSkinPackSpriteNameBySkinId(int skinId);
    }
}
