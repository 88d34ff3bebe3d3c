/*
 * Animates water and lava by scrolling the texture offsets of their atlas materials on each time
 * tick. SetSkin first copies one 32 by 32 tile each for water and lava out of the translucent
 * atlas into standalone textures, and gives them to the straight and the 45 variants of each
 * atlas. Enable and Disable attach and detach OnTick from the time controller's Tick event. Lava
 * is updated only on every third tick, at half the water's scroll factors.
 */
using Planet.Controller;
using Planet.Model.Atlas;
using UnityEngine;

namespace Planet.Service.Map
{
    public class FlowingService : IFlowingService
    {
        private readonly IAtlasResources _atlasResources;
        private readonly ITimeController _timeController;

        /// <summary>
        /// Ticks left until the next lava update; counts down from 3 and is then reset.
        /// </summary>
        private int _counter = 3;

        public FlowingService(ITimeController timeController, IAtlasResources atlasResources)
        {
            _atlasResources = atlasResources;
            _timeController = timeController;
        }

        public void SetSkin()
        {
            IAtlas atlas = _atlasResources.TranslucentAtlas;
            Rect waterRect = _atlasResources.GetBlockTextureRect("water");
            Rect lavaRect = _atlasResources.GetBlockTextureRect("lava");

            Texture2D water = new Texture2D(32, 32, TextureFormat.ARGB32, false);
            Texture2D lava = new Texture2D(32, 32, TextureFormat.ARGB32, false);

            // Scales the rect's normalized corner by 512 to get the pixel origin, so the copy
            // lands on the right tile only in a 512-pixel atlas; GetPixels also needs the atlas
            // texture to be readable.
            water.SetPixels(((Texture2D) atlas.Material.mainTexture).GetPixels((int) (waterRect.xMin*512),
                                                                               (int) (waterRect.yMin*512), 32, 32));


            lava.SetPixels(((Texture2D) atlas.Material.mainTexture).GetPixels((int) (lavaRect.xMin*512),
                                                                              (int) (lavaRect.yMin*512), 32, 32));

            // Apply uploads the copied pixels; without it the new textures would not show them.
            water.Apply();
            lava.Apply();

            _atlasResources.WaterAtlas.Material.mainTexture = water;
            _atlasResources.Water45Atlas.Material.mainTexture = water;
            _atlasResources.LavaAtlas.Material.mainTexture = lava;
            _atlasResources.Lava45Atlas.Material.mainTexture = lava;
        }

        public void Disable()
        {
            _timeController.Tick -= OnTick;
        }

        public void Enable()
        {
            _timeController.Tick += OnTick;
        }

        private void OnTick()
        {
            // Offsets are computed from DayTicks rather than added up, so missed or repeated ticks
            // do not make the scroll drift. The 45 variant moves by equal amounts on x and
            // negative y.
            _atlasResources.WaterAtlas.Material.mainTextureOffset = new Vector2(_timeController.DayTicks*0.025f, 0);
            _atlasResources.Water45Atlas.Material.mainTextureOffset = new Vector2(_timeController.DayTicks*0.0176f,
                                                                              _timeController.DayTicks* -0.0176f);
            _counter--;

            if (_counter == 0)
            {
                _atlasResources.LavaAtlas.Material.mainTextureOffset = new Vector2(_timeController.DayTicks*0.0125f, 0);
                _atlasResources.Lava45Atlas.Material.mainTextureOffset = new Vector2(_timeController.DayTicks*0.0088f,
                                                                                _timeController.DayTicks* -0.0088f);
                _counter = 3;
            }
        }
    }
}
