/*
 * Keeps up to twenty clouds drifting across a square sky that spans SkySize on each side of the
 * origin. Clouds are spawned at random positions, slid along +x every frame, and respawned at the
 * left edge once they pass the right edge. Each cloud is stored with its size scaled into 0..1,
 * and every colour path uses that value. GetCloudColor darkens larger clouds slightly when the sky
 * is visible. SetCloudColor overlays a red/orange glow on clouds near the sun, and
 * EnvironmentController calls it on each time tick.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Environment;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Environment;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.Environment {
    public class CloudsController : TestableComponent, ICloudsController {
        #region Constructors

        public CloudsController([Specify(Path = "Sky/Clouds")] TestableGameObject obj, IEnvironmentGameObjectFactory environmentGameObjectFactory) : base(obj) {
            _environmentGameObjectFactory = environmentGameObjectFactory;
            // InitClouds builds through _environmentGameObjectFactory, so the factory has to be
            // assigned on the line above first.
            InitClouds();
        }

        #endregion Constructors

        #region Constants

        private const float CloudsSpeed = 0.5f;
        private const float Density = 0.5f;
        private const int MaxClouds = 20;
        private const int MaxCloudSize = 30;
        private const int MinCloudSize = 10;
        private const int SkySize = 100;
        private static readonly Color32 GlowOrangeColor = new Color32(255, 165, 55, 255);
        private static readonly Color32 GlowRedColor = new Color32(190, 0, 0, 255);

        #endregion Constants

        #region Fields

        /// <summary>
        /// Pairs each cloud object with its size scaled into 0..1, which GetCloudColor takes as its
        /// darkening weight. The capacity matches MaxClouds.
        /// </summary>
        private readonly List<Couple<ICloudGameObject, float>> _clouds = new List<Couple<ICloudGameObject, float>>(MaxClouds);

        private readonly IEnvironmentGameObjectFactory _environmentGameObjectFactory;

        private Color _color = Color.white;

        /// <summary>
        /// Set only through SetActive; the Color setter checks it before recolouring.
        /// </summary>
        private bool _isActive;

        private bool _isVisible;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The value is always stored, but existing clouds are recoloured only while active.
        /// Inactive clouds keep their old tint until IsVisible, SetCloudColor or a newly built
        /// cloud reads Color again.
        /// </summary>
        public Color Color {
            get {
                return _color;
            }
            set {
                _color = value;
                if ( !_isActive ) {
                    return;
                }
                for ( var i = 0; i < _clouds.Count; i++ ) {
                    _clouds[i].First.SetColor(GetCloudColor(_clouds[i].Second));
                }
            }
        }

        public bool IsVisible {
            get {
                return _isVisible;
            }
            // Recolours every cloud even when inactive, because GetCloudColor only darkens by size
            // while visible.
            set {
                _isVisible = value;
                for ( var i = 0; i < _clouds.Count; i++ ) {
                    _clouds[i].First.SetColor(GetCloudColor(_clouds[i].Second));
                }
            }
        }

        #endregion Properties

        #region Public Methods

        public void SetActive( bool state ) {
            _isActive = state;
            Obj.SetActive(state);
        }

        #endregion Public Methods

        #region Methods

        private void InitClouds() {
            for ( var i = 0; i < MaxClouds; i++ ) {
                BuildCloud(new Vector2(NGUITools.RandomRange(-SkySize, SkySize), NGUITools.RandomRange(-SkySize, SkySize)));
            }
        }

        private void BuildCloud( Vector2 position ) {
            // The bounds are inclusive, so a position exactly on -SkySize is accepted; Update
            // respawns clouds there.
            if ( position.x > SkySize || position.x < -SkySize || position.y > SkySize || position.y < -SkySize ) {
                throw new ArgumentOutOfRangeException("position", "Position out of the sky");
            }
            var size = NGUITools.RandomRange(MinCloudSize, MaxCloudSize);
            var cloud = _environmentGameObjectFactory.GetCloud(size, Density);
            // When the factory returns no cloud, nothing is added, so the list can hold fewer than
            // MaxClouds clouds.
            if ( cloud != null ) {
                // Scales size into 0..1: a size of 20 gives (20 - 10) / 20 = 0.5, and MaxCloudSize
                // gives 1.
                var cloudSize = ( ( size - MinCloudSize ) / (float)( MaxCloudSize - MinCloudSize ) );
                var cloudColor = GetCloudColor(cloudSize);
                cloud.SetColor(cloudColor);
                // Random.value lies in 0..1, so each cloud gets a random height between 0 and 10.
                cloud.LocalPosition = new Vector3(position.x, UnityEngine.Random.value * 10, position.y);
                _clouds.Add(new Couple<ICloudGameObject, float> { First = cloud, Second = cloudSize});
            }
        }

        /// <summary>
        /// When visible, a darkness amount comes from MathU.Lerp over 0..0.15 by Color.grayscale.
        /// Color.Lerp then moves from Color toward Color minus that amount by size: size 0 returns
        /// Color unchanged, and size 1 returns the fully darkened tint. Alpha is untouched because
        /// the subtracted colour has alpha 0.
        /// </summary>
        private Color GetCloudColor( float size ) {
            if ( IsVisible) {
                var brightness = MathU.Lerp(0f, 0.15f, Color.grayscale);
                return Color.Lerp(Color, Color - new Color(brightness, brightness, brightness, 0), size);
            }
            return Color;
        }

        /// <summary>
        /// Moves each cloud by CloudsSpeed * smoothDeltaTime. RemoveAt shifts the later clouds down
        /// one slot, so the cloud that lands in index i is not moved until the next frame. The loop
        /// re-reads Count, so the replacement appended by BuildCloud is moved in this same pass.
        /// </summary>
        public override void Update() {
            for ( var i = 0; i < _clouds.Count; i++ ) {
                var cloud = _clouds[i].First;
                cloud.Translate(CloudsSpeed * Time.smoothDeltaTime, 0, 0);
                if ( cloud.LocalPosition.x > SkySize ) {
                    _clouds.RemoveAt(i);
                    cloud.Destroy();
                    BuildCloud(new Vector2(-SkySize, NGUITools.RandomRange(-SkySize, SkySize)));
                }
            }
        }

        /// <summary>
        /// A negative ratio restores every cloud's plain colour; EnvironmentController passes -1
        /// when night is disabled. Otherwise only clouds with a squared distance under 10000 from
        /// the sun and |x| above 30 are tinted, and all others keep their current colour.
        /// </summary>
        public void SetCloudColor(float ratio, Vector3i sunPosition, bool isSunRise) {
            for ( var i = 0; i < _clouds.Count; i++ ) {
                var cloud = _clouds[i].First;
                if ( ratio < 0 ) {
                    cloud.SetColor(GetCloudColor(_clouds[i].Second));
                    continue;
                }
                float distSquared = Vector3i.DistanceSquared((Vector3i)cloud.LocalPosition, sunPosition);
                if ( distSquared < 10000 ) {
                    if (  MathU.Abs(cloud.LocalPosition.x) > 30 ) {
                        // Color32.Lerp clamps t, so (ratio * 2) - 1 holds the first glow colour
                        // for ratio up to 0.5 and reaches the second at ratio 1. Sunrise runs red
                        // to orange, and sunset runs orange to red.
                        var color = Color32.Lerp(isSunRise ? GlowRedColor : GlowOrangeColor, isSunRise ? GlowOrangeColor : GlowRedColor, ( ratio * 2 ) - 1);
                        // Alpha ramps up through MathU.Lerp as ratio goes from 0 to 0.1, and above
                        // 0.9 the next branch ramps it back down.
                        var alpha = (byte)MathU.Lerp(0f, 175f, ratio * 10);
                        if ( ratio > .9f ) {
                            alpha = (byte)MathU.Lerp(175f, 0f, ( ratio * 10 ) - 9);
                        }
                        color.a = alpha;
                        // The glow fades out with distance: a squared distance of 2500 moves a
                        // quarter of the way from the glow toward the cloud's normal colour.
                        cloud.SetColor(Color32.Lerp(color, GetCloudColor(_clouds[i].Second), distSquared / 10000f));
                    }
                }
            }
        }

        #endregion Methods
    }
}
