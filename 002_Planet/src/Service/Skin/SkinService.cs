/*
 * Indexes store items into skin packs and skins and answers lookups between them for textures and
 * sprite names. Initialize must run first; it fills three maps: pack id to pack, skin id to skin,
 * and pack id to the skins whose ParentId names that pack. It then asks the atlas resources to
 * load one atlas per pack key. The lookup methods fall back to a default atlas, a default sprite
 * or the first entry when an id is unknown, and they log an error when called before Initialize.
 */
using System.Collections.Generic;
using UnityEngine;
using Planet.Model.Store;
using Planet.Model.Atlas;
using System.Linq;
using Planet.Tools;

namespace Planet.Service.Skin
{
    internal class SkinService : ISkinService
    {
        /// <summary>
        /// Maps pack Id to pack item; each pack's Key doubles as its atlas key.
        /// </summary>
        readonly Dictionary<int, IExchangeStoreItem> _skinPacksDictionary = new Dictionary<int, IExchangeStoreItem>();
        readonly Dictionary<int, IExchangeStoreItem> _skinsDictionary = new Dictionary<int, IExchangeStoreItem>();

        /// <summary>
        /// Keyed by the skin's ParentId, so a pack with no skins never gets an entry here.
        /// </summary>
        readonly Dictionary<int, List<IExchangeStoreItem>> _skinsInSkinPack =
            new Dictionary<int, List<IExchangeStoreItem>>();

        private readonly IAtlasResources _atlasResources;
        private bool _initialized;

        public SkinService(IAtlasResources atlasResources)
        {
            _atlasResources = atlasResources;
        }

        public Dictionary<int, List<IExchangeStoreItem>> Skins
        {
            get
            {
                // Before Initialize this logs an error but still returns the (empty) dictionary
                // instead of failing.
                if (!_initialized)
                    Logger.LogError(Logger.LogComponents.Store, "SkinService wasn't initialized");

                return _skinsInSkinPack;
            }
        }

        public Dictionary<int, IExchangeStoreItem> SkinsPacks
        {
            get
            {
                if (!_initialized)
                    Logger.LogError(Logger.LogComponents.Store, "SkinService wasn't initialized");
                return _skinPacksDictionary;
            }
        }

        public IExchangeStoreItem GetSkinById(int id)
        {
            // The skin is found by scanning values for a matching Id rather than by key lookup,
            // and the scan also runs when the service is uninitialized.
            var exchangeStoreItem = _skinsDictionary.Values.FirstOrDefault(s => s.Id == id);

            if (exchangeStoreItem == null)
            {
                Logger.LogWarning(Logger.LogComponents.Store, 
                    "Invalid SkinId. Can't find skin with such Id");
                // An unknown id falls back to the first stored skin; with no skins at all, First
                // throws InvalidOperationException.
                exchangeStoreItem = _skinsDictionary.First().Value;
            }

            return exchangeStoreItem;
        }

        public Couple<Texture2D, Vector2> GetSkinPackAndOffsetBySkinId(int skinId)
        {
            var rectOffset = Vector2.zero;
            // Zero offset and the "Default" atlas are returned whenever the service is
            // uninitialized or the skin is unknown.
            string atlasKey = "Default";

            if (_initialized)
            {
                if (_skinsDictionary.ContainsKey(skinId))
                {
                    var skin = _skinsDictionary[skinId];
                    // The skin's ParentId must be a loaded pack Id, or the indexer throws
                    // KeyNotFoundException.
                    rectOffset = _atlasResources.GetSkinTextureRect(skin.Key, _skinPacksDictionary[skin.ParentId].Key);
                    atlasKey = _skinPacksDictionary[skin.ParentId].Key;
                }
                else
                {
                    Logger.LogError(Logger.LogComponents.Store, string.Format("Missing skin in skins collection - id: {0}", skinId));
                }
            }
            else
            {
                Logger.LogError(Logger.LogComponents.Store, "SkinService wasn't initialized");
            }

            // The atlas texture is always fetched by key, whether the skin was found or the
            // default key is used.
            return new Couple<Texture2D, Vector2>(_atlasResources.GetSkinTextureByName(atlasKey), rectOffset);
        }

        public IExchangeStoreItem GetSkinPackBySkinId(int skinId)
        {
            IExchangeStoreItem skinPack = null;
            // Uninitialized calls return null and, unlike the sibling methods, log nothing.
            if (_initialized)
            {
                var skin = _skinsInSkinPack.Values
                            .SelectMany(l => l)
                            .FirstOrDefault(i => i.Id == skinId);

                if (skin == null)
                {
                    Logger.LogError(Logger.LogComponents.Store, string.Format("Invalid SkinId. Can't find skin with such Id: {0}", skinId));
                    // An unknown skin id falls back to the first pack in the dictionary.
                    skinPack = _skinPacksDictionary.Values.First();

                }
                else
                {
                    skinPack = _skinPacksDictionary[skin.ParentId];
                }
            }

            return skinPack;
        }

        public string GetSkinPackSpriteNameBySkinId(int skinId)
        {
            // With a known skin whose Key is "Blue" in a pack whose Key is "Ocean", the result is
            // "Ocean/Blue"; otherwise it is "Default/Red".
            string spriteName = "Red";
            string atlasKey = "Default";
            if (_initialized)
            {
                if (_skinsDictionary.ContainsKey(skinId))
                {
                    var skin = _skinsDictionary[skinId];
                    spriteName = skin.Key;
                    atlasKey = _skinPacksDictionary[skin.ParentId].Key;
                }
                else
                {
                    Logger.LogError(Logger.LogComponents.Store, string.Format("Missing skin in skins collection - id: {0}", skinId));
                }
            }
            else
            {
                Logger.LogError(Logger.LogComponents.Store, "SkinService wasn't initialized");
            }

            return string.Format("{0}/{1}", atlasKey, spriteName);
        }

        public List<IExchangeStoreItem> GetSkinsBySkinPackId(int skinPackId)
        {
            // There is no initialization check here; a pack with no skins, or an unknown id,
            // throws KeyNotFoundException.
            return _skinsInSkinPack[skinPackId];
        }

        public void Initialize(List<IExchangeStoreItem> exchangeStoreItems)
        {
            // Re-initializing clears all three maps so stale items do not survive; the atlases
            // loaded earlier are not unloaded here.
            if (_initialized)
            {
                _skinPacksDictionary.Clear();
                _skinsDictionary.Clear();
                _skinsInSkinPack.Clear();
            }

            _initialized = true;

            var atlasesBundles = new List<string>();

            foreach (var exchangeStoreItem in exchangeStoreItems)
            {
                switch (exchangeStoreItem.Type)
                {
                    case Enums.Store.ClientExchangeType.SkinPack:
                        if (!_skinPacksDictionary.ContainsKey(exchangeStoreItem.Id))
                        {
                            _skinPacksDictionary.Add(exchangeStoreItem.Id, exchangeStoreItem);
                            // Only packs that are accepted contribute their Key to the atlas list,
                            // so a duplicate pack loads its atlas only once.
                            atlasesBundles.Add(exchangeStoreItem.Key);
                        }
                        else
                        {
                            Logger.LogError(Logger.LogComponents.Store, "Duplicate Skin Pack Id! This shouldn't happen :(");
                        }
                        break;
                    case Enums.Store.ClientExchangeType.Skin:
                        if (!_skinsInSkinPack.ContainsKey(exchangeStoreItem.ParentId))
                        {
                            _skinsInSkinPack.Add(exchangeStoreItem.ParentId, new List<IExchangeStoreItem>());
                        }
                        _skinsInSkinPack[exchangeStoreItem.ParentId].Add(exchangeStoreItem);
                        // Unlike packs, a duplicate skin Id makes Dictionary.Add throw
                        // ArgumentException, after the skin has already been appended to its
                        // pack's list.
                        _skinsDictionary.Add(exchangeStoreItem.Id, exchangeStoreItem);

                        break;
                }
            }

            // Atlases are requested only after every item has been sorted, so the list covers all
            // packs at once.
            _atlasResources.LoadAtlases(atlasesBundles);
        }
    }
}
