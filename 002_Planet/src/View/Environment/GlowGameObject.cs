/*
 * Controls the sun's glow object found at Sky/Sun/Sun/Glow, switching it on or off and tinting its
 * material.
 */
namespace Planet.View.Environment
{
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;

    class GlowGameObject : TestableComponent, IGlowGameObject
    {
        [Specify("")]
        private readonly MeshRenderer _meshRenderer;

        public GlowGameObject([Specify(Path = "Sky/Sun/Sun/Glow")] TestableGameObject obj) : 
            base(obj)
        {
        }

        public void SetActive(bool state)
        {
            Obj.SetActive(state);
        }

        public void SetColor(Color32 color)
        {
            // Assigning through material gives this renderer its own material instance.
            _meshRenderer.material.color = color;
        }
    }
}
