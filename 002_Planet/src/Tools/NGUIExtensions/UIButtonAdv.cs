/*
 * NGUI button extended with C# events for click, press and drag, an optional click sound, a
 * selectable colour state, and cached accessors for its background, label, collider and anchor.
 * Awake first runs the virtual AwakeInternal hook, then resolves the audio controller through the
 * application injector. AwakeInternal forwards UIEventListener press and drag callbacks to the
 * Pressed and Dragged events and records the background colour. Subclasses extend AwakeInternal
 * and StartInternal, since Awake and Start are private.
 */
using Ninject;
using Planet.Controller.Audio;
using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    [AddComponentMenu("NGUI/Interaction/ButtonAdv")]
    public class UIButtonAdv : UIButton
    {
        public UISprite BackgroundSprite;

        public Color SelectedColor = Color.gray;

        public bool Selectable;
        [SerializeField]
        private UILabel _label;
        
        private UIAnchor _anchor;
        private IAudioController _audioController;
        private Color _unselectedColor;

        private BoxCollider _collider;

        /// <summary>
        /// Cleared by DisableClickSound; nothing in this class sets it again.
        /// </summary>
        private bool _click = true;

        private void Awake()
        {
            AwakeInternal();

            _audioController = ApplicationInjector.get().Get<IAudioController>();
        }

        private void Start()
        {
             StartInternal();
        }

        protected virtual void AwakeInternal()
        {
            UIEventListener.Get(gameObject).onPress += (o, b) => OnPressed(b);
            UIEventListener.Get(gameObject).onDrag += (o, b) => OnDragged();
            // A background sprite, either assigned or on the same GameObject, must exist when
            // Awake runs; this colour is what SetSelectedState restores.
            _unselectedColor = Background.color;
        }

        public void DisableClickSound()
        {
            _click = false;
        }

        /// <summary>
        /// Plays the click sound after NGUI's own click handling unless DisableClickSound was
        /// called, then raises Clicked.
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();
            
            if (_click)
            {
                _audioController.PlayButtonClick();
            }

            OnClicked();
        }

        private void OnClicked()
        {
            if (Clicked != null)
            {
                Clicked();
            }
        }

        protected virtual void OnDragged()
        {
            if (Dragged != null)
            {
                Dragged();
            }
        }

        protected virtual void OnPressed(bool buttonState)
        {
            if (Pressed != null)
            {
                Pressed(buttonState);
            }
        }

        /// <summary>
        /// Tints only the background; when Selectable is false the colour stays as it is and an
        /// error is logged.
        /// </summary>
        public void SetSelectedState(bool selectedState)
        {
            if (Selectable)
            {
                Background.color = selectedState ? SelectedColor : _unselectedColor;
            } else
            {
                Logger.LogError(Logger.LogComponents.Errors, "Set Selectable property");
            }
        }

        /// <summary>
        /// Also writes the chosen colour into the button's default, pressed and hover colours so
        /// NGUI's state transitions keep showing it. Does nothing, without logging, when Selectable
        /// is false.
        /// </summary>
        public void SetColorsSelectedState(bool selectedState)
        {
            if (Selectable)
            {
                SetSelectedState(selectedState);
                defaultColor = pressed = hover = selectedState ? SelectedColor : _unselectedColor;
            }
        }

        protected virtual void StartInternal()
        {

        }

        public void ResetAndUpdateAnchors()
        {
            if (Background != null)
            {
                Background.ResetAndUpdateAnchors();
            }

            if (Label != null)
            {
                Label.ResetAndUpdateAnchors();
            }
        }

        public UIAnchor Anchor
        {
            // Looked up on first use and cached; the setter replaces the cached value.
            get { return _anchor ?? (_anchor = GetComponent<UIAnchor>()); }
            set { _anchor = value; }
        }

        public UISprite Background
        {
            // Falls back to the UISprite on this GameObject and stores it in BackgroundSprite.
            get { return BackgroundSprite ?? (BackgroundSprite = GetComponent<UISprite>()); }
        }

        public BoxCollider Collider
        {
            get
            {
                if (_collider != null)
                {
                    return _collider;
                }

                // The explicit cast throws if the collider is not a BoxCollider.
                _collider = (BoxCollider)collider;

                return _collider;
            }
        }

        public bool Enabled
        {
            // Reads activeSelf, so it ignores whether parents are active.
            get { return gameObject.activeSelf; }
            set { gameObject.SetActive(value); }
        }

        public UILabel Label
        {
            get
            {
                if (_label != null)
                {
                    return _label;
                }

                // Searches this object and its children, inactive ones included, and caches the
                // first label found. It stays null when there is none, and Text needs a label to
                // exist.
                var labels = GetComponentsInChildren<UILabel>(true);

                if (labels.Length > 0)
                {
                    _label = labels[0];
                }

                return _label;
            }

            set { _label = value; }
        }

        public Vector2 Position
        {
            get { return transform.localPosition; }
            // Assigning a Vector2 sets z to 0.
            set { transform.localPosition = value; }
        }

        public Vector2 Scale
        {
            get { return Background.GetVector2Scale(false); }
        }

        public string Text
        {
            get { return Label.text; }
            set { Label.text = value; }
        }

        public Vector2 TopLeftPos
        {
            // Moves localPosition left and up by half the background size. Position (0, 0) with
            // scale (100, 40) gives (-50, 20), the top-left corner when the widget is centred on
            // its transform.
            get { return new Vector2(transform.localPosition.x - Scale.x*0.5f, transform.localPosition.y + Scale.y*0.5f); }
        }

        public event System.Action Clicked;

        public event System.Action Dragged;

        public event System.Action<bool> Pressed;
    }
}
