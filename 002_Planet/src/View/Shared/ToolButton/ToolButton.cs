/*
 * Inventory slot button that draws an item either as a flat icon or as a fake 3D cube or stairs
 * built from shaded textured quads. It also shows a stack count and a durability bar, and reports
 * clicks, press progress and long presses. Initialize places the button under a parent, links or
 * removes drag scrolling, then draws the slot; Reinitialize and Update redraw it with new data.
 * With press handling on, pressing a filled slot raises Clicked at once and starts a 50 ms timer.
 * Its ticks run on the main thread, grow a progress bar and raise LongPress after two seconds;
 * releasing raises Pressed with the progress reached.
 */
using System;
using Planet.Controller;
using Planet.Controller.Audio;
using Planet.Enums;
using Planet.Model.Inventory;
using Planet.Model.Atlas;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using Object = UnityEngine.Object;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

namespace Planet.View.Shared.ToolButton
{
    public class ToolButton : RuntimeInstantiatedItem, IToolButton
    {
        #region Constants

        public const int Size = 62;
        public const float Padding = 3.4f;
        /// <summary>
        /// Seconds a press must last before LongPress fires. Progress is elapsed press time divided
        /// by this value.
        /// </summary>
        private const float LongPressTimeout = 2.0f;

        #endregion

        #region Fields

        public event Action<IToolButton> Clicked;
        public event Action<IToolButton> LongPress;
        public event Action<IToolButton, float> Pressed;
        
        [Specify("BackgroundSprite")] 
        private UISprite _backgroundSprite;
        [Specify("CountLabel")]
        private UILabel _countLabel;
        /// <summary>
        /// The drag-scroll component sits on the same object as the background sprite, so drags
        /// that start on the button can scroll a list.
        /// </summary>
        [Specify("BackgroundSprite")]
        private UIDragScrollView _dragScrollView;
        [Specify("DurabilitySprite")] 
        private UISprite _durabilitySprite;
        [Specify("IconContainer/FlatIconSprite")] 
        private UITexture _flatIconSprite;
        [Specify("FrameSprite")]
        private UISprite _frameSprite;
        [Specify("IconContainer/IconLeftSprite")] 
        private UITexture _iconLeftSprite;
        [Specify("IconContainer/IconRightSprite")] 
        private UITexture _iconRightSprite;
        [Specify("IconContainer/IconTopLeftSprite")] 
        private UITexture _iconTopLeftSprite;
        [Specify("IconContainer/IconTopRightSprite")] 
        private UITexture _iconTopRightSprite;
        [Specify("IconContainer/IconTopSprite")] 
        private UITexture _iconTopSprite;
        [Specify("IconContainer/IconTopTopSprite")] 
        private UITexture _iconTopTopSprite;
        [Specify("ProgressSprite")] 
        private UISprite _progressSprite;

        private readonly IAudioController _audioController;
        private readonly IBlockSet _blockSet;
        private readonly IDelayedStartLauncher _delayedStartLauncher;
        /// <summary>
        /// These values are captured from the prefab at construction. Every redraw scales and moves
        /// the quads and bars from this original layout, not from the result of the previous
        /// redraw.
        /// </summary>
        private readonly int _initialDurabilitySpriteWidth;
        private readonly int _initialProgressSpriteHeight;
        private readonly Vector3 _leftLocalPosition;
        private readonly Vector3 _rightLocalPosition;
        private readonly int _scaleY;
        private readonly IThreadController _threadController;
        private readonly Vector3 _topLocalPosition;
        /// <summary>
        /// Fires every 50 ms on a thread-pool thread. TimerOnElapsed therefore only queues work for
        /// the main thread.
        /// </summary>
        private readonly System.Timers.Timer _timer = new System.Timers.Timer(50);
        /// <summary>
        /// Keeps the last non-null atlas, so Reinitialize and Update can pass null and still draw.
        /// </summary>
        private IAtlas _atlas;
        /// <summary>
        /// Press progress from 0 to 1, reported by Pressed when the button is released.
        /// </summary>
        private float _currentPressedTime;
        private InventorySlot _inventorySlot;
        /// <summary>
        /// Scaled game time when the press began. A value of 0 means no press is being timed.
        /// </summary>
        private float _pressStartedTime;
        private bool _processPressedEvent;

        #endregion

        #region .ctor

        public ToolButton([Resource("Prefabs/View/Shared/ToolButton")] TestableGameObject obj, IBlockSet blockSet,
                          IDelayedStartLauncher delayedStartLauncher, IAudioController audioController, IThreadController threadController) : base(obj)
        {
            _blockSet               = blockSet;
            _delayedStartLauncher   = delayedStartLauncher;
            _audioController        = audioController;
            _threadController       = threadController;

            _scaleY                         = _iconLeftSprite.height;
            _leftLocalPosition              = _iconLeftSprite.transform.localPosition;
            _rightLocalPosition             = _iconRightSprite.transform.localPosition;
            _topLocalPosition               = _iconTopSprite.transform.localPosition;

            _initialProgressSpriteHeight    = _progressSprite.height;
            _initialDurabilitySpriteWidth   = _durabilitySprite.width;

            // Events
            UIEventListener.Get(_backgroundSprite.gameObject).onClick += ButtonOnClick;
            UIEventListener.Get(_backgroundSprite.gameObject).onPress += ButtonOnPress;

            _timer.Elapsed += TimerOnElapsed;
            _backgroundSprite.onChange += BackgroundSpriteOnChange;
        }

        #endregion

        #region Properties

        public UnityEngine.Transform BackgroundsTransform
        {
            get { return _backgroundSprite.transform; }
        }

        /// <summary>
        /// Index and ItemStack read through the slot, so they throw until Initialize has set
        /// _inventorySlot.
        /// </summary>
        public int Index
        {
            get { return _inventorySlot.Index; }
        }

        public ItemStack ItemStack
        {
            get { return _inventorySlot.ItemStack; }
        }

        public Vector2 Scale
        {
            get { return _backgroundSprite.GetVector2Scale(); }
            // Scales the whole object by the target x over the background width; y is ignored. The
            // widget width does not change with transform scale, so each set multiplies the
            // current scale again. For example, setting (31, 31) on a width of 62 halves the
            // scale, and setting it a second time quarters it.
            set
            {
                float ratio = value.x / _backgroundSprite.width;
                Obj.Transform.LocalScale *= ratio;
            }
        }

        public bool Selected
        {
            get { return _frameSprite.enabled; }
            set { _frameSprite.enabled = value; }
        }

        #endregion

        #region Methods

        public void Blink()
        {
            // Stops pending actions on the launcher first, so an earlier blink cannot interleave
            // with this one. The background then goes transparent, toggles at delays of 100, 200
            // and 300, and ends opaque white.
            _delayedStartLauncher.StopAll();

            _backgroundSprite.color = new UnityEngine.Color(1f, 1f, 1f, 0f);
            _delayedStartLauncher.PerformAction(() => { _backgroundSprite.color = UnityEngine.Color.white; }, 100, true);
            _delayedStartLauncher.PerformAction(() => { _backgroundSprite.color = new UnityEngine.Color(1f, 1f, 1f, 0f); }, 200, true);
            _delayedStartLauncher.PerformAction(() => { _backgroundSprite.color = UnityEngine.Color.white; }, 300, true);
        }

        /// <summary>
        /// Hides the durability bar, the count (SetCount(0) disables the label) and every icon
        /// quad, and empties the bound slot. This needs _inventorySlot to be set already.
        /// </summary>
        public void Clear()
        {
            _durabilitySprite.gameObject.SetActive(false);
            SetCount(0);
            _inventorySlot.Clear();

            UITexture[] spritesToEnable =
            {
                _flatIconSprite,
                _iconLeftSprite,
                _iconTopSprite,
                _iconRightSprite,
                _iconTopLeftSprite,
                _iconTopRightSprite,
                _iconTopTopSprite
            };

            foreach (UITexture texture in spritesToEnable)
            {
                texture.enabled = false;
            }
        }

        public void DisableBackground()
        {
            _backgroundSprite.enabled = false;
            _progressSprite.gameObject.SetActive(false);
            _durabilitySprite.gameObject.SetActive(false);
        }

        public void Initialize(ITransform parent, string name, InventorySlot inventorySlot, IAtlas atlas, byte count = 0,
                               float alpha = 1, UIScrollView uiScrollView = null, bool processPressedEvent = false)
        {
            _processPressedEvent = processPressedEvent;

            // The base Initialize reparents, resets the transform, renames and activates the
            // object before the slot is drawn.
            Initialize(parent, name);

            // Without a scroll view, the drag-scroll component is destroyed. With one, drags on
            // the button scroll that view.
            if (uiScrollView == null)
            {
                Object.Destroy(_dragScrollView);
            }
            else
            {
                _dragScrollView.scrollView = uiScrollView;
            }

            // The stack size is the count shown. An empty slot passes 0, which SetCount hides, and
            // the draw step then clears the button.
            Initialize(inventorySlot, atlas, inventorySlot.ItemStack == null ? (byte)0 : inventorySlot.ItemStack.StackSize, alpha);
        }

        /// <summary>
        /// A null stack clears the button. Otherwise the stack goes into the current slot and is
        /// redrawn with the cached atlas, the given count and the given alpha.
        /// </summary>
        public void Reinitialize(ItemStack itemStack, byte count, float alpha = 1)
        {
            if (itemStack == null)
            {
                Clear();
            }
            else
            {
                _inventorySlot.SetItemStack(itemStack);
                Initialize(_inventorySlot, null, count, alpha);
            }
        }

        /// <summary>
        /// Same as the overload above, but the count comes from the stack itself and alpha is
        /// always fully opaque.
        /// </summary>
        public void Reinitialize(ItemStack itemStack)
        {
            if (itemStack == null)
            {
                Clear();
            }
            else
            {
                _inventorySlot.SetItemStack(itemStack);
                Initialize(_inventorySlot, null, itemStack.StackSize, 1f);
            }
        }

        /// <summary>
        /// Counts of 0 or 1 hide the label, so a single item shows no number. Values of 2 and above
        /// are shown as text.
        /// </summary>
        public void SetCount(int value)
        {
            if (value > 1)
            {
                SetCount(value.ToString());
            }
            else
            {
                _countLabel.enabled = false;
            }
        }

        /// <summary>
        /// Shows any text and turns the label back on if a count of 1 or less had hidden it.
        /// </summary>
        public void SetCount(string value)
        {
            _countLabel.text = value;

            if (!_countLabel.enabled)
            {
                _countLabel.enabled = true;
            }
        }

        public void SetIndex(int index)
        {
            _inventorySlot.SetIndex(index);
        }

        /// <summary>
        /// Redraws in place under the current parent with the cached atlas. A null scroll view is
        /// passed, so drag scrolling is removed.
        /// </summary>
        public void Update(string name, InventorySlot inventorySlot, byte count, float alpha, bool processingPressedEvent)
        {
            Initialize(Obj.Transform.Parent, name, inventorySlot, _atlas, count, alpha, null, processingPressedEvent);
        }

        public  void SetColor(UnityEngine.Color hudColor)
        {
            _frameSprite.color = hudColor;
        }

        /// <summary>
        /// Runs on the timer thread and queues its work on the main thread, since the work reads
        /// Unity time and changes sprites. A start time of zero means the press already ended or
        /// completed, so late ticks do nothing. For example, 1.5 s into a press, progress is 0.75
        /// and the bar is three quarters of its initial height. Past 2 s, progress becomes 1,
        /// Pressed(1) and then LongPress fire, the bar hides and the timer stops.
        /// </summary>
        private void TimerOnElapsed(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            _threadController.AddTaskToMainThread(() =>
            {
                if (UnityEngine.MathU.Approximately(_pressStartedTime, 0f, 0.000001f))
                {
                    return;
                }

                // Uses the same time formula as the press start in ButtonOnPress, so the
                // difference is the press duration.
                float pressTimeout = UnityEngine.Time.time * UnityEngine.Time.timeScale - _pressStartedTime;

                if (pressTimeout > LongPressTimeout)
                {
                    _pressStartedTime = 0f;
                    _currentPressedTime = 1f;
                    OnPressed(1f);
                    OnLongPress();

                    _progressSprite.cachedGameObject.SetActive(false);
                    _timer.Stop();
                }
                else
                {
                    _currentPressedTime = pressTimeout / LongPressTimeout;
                    _progressSprite.height = (int)(_initialProgressSpriteHeight * (pressTimeout / LongPressTimeout));
                }
            }, true, Enums.Thread.TaskType.Default);
        }

        /// <summary>
        /// Virtual so subclasses can change how long presses are reported. Copying the delegate to
        /// a local keeps a handler removed between the check and the call from causing a null call.
        /// </summary>
        protected virtual void OnLongPress()
        {
            var handler = LongPress;

            if (handler != null)
            {
                handler(this);
            }
        }

        protected virtual void OnPressed(float progress)
        {
            var handler = Pressed;

            if (handler != null)
            {
                handler(this, progress);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Any change to the background sprite hides the progress bar.
        /// </summary>
        private void BackgroundSpriteOnChange()
        {
            _progressSprite.gameObject.SetActive(false);
        }

        private void ButtonOnClick(UnityEngine.GameObject obj)
        {
            // The click sound plays on every click, including those whose Clicked was already
            // raised on press.
            _audioController.PlayButtonClick();
            // A filled slot that processes presses was already clicked on press.
            if (!_processPressedEvent || ItemStack == null)
                OnClicked();
        }

        /// <summary>
        /// Does nothing unless press handling is on. A press always records the start time, but
        /// only a filled slot raises Clicked, resets progress, starts the timer and shows an empty
        /// bar. A release stops the timer and reports the progress reached; after a completed long
        /// press this is 1, so Pressed(1) fires a second time.
        /// </summary>
        private void ButtonOnPress(UnityEngine.GameObject obj, bool isPressed)
        {
            if (!_processPressedEvent)
            {
                return;
            }

            if (isPressed)
            {
                _pressStartedTime = UnityEngine.Time.time * UnityEngine.Time.timeScale;

                if (ItemStack != null)
                {
                    _currentPressedTime = 0f;
                    OnClicked();
                    _timer.Start();
                    _progressSprite.height = 0;
                    _progressSprite.cachedGameObject.SetActive(true);
                }
            }
            else
            {
                _timer.Stop();
                OnPressed(_currentPressedTime);

                _progressSprite.cachedGameObject.SetActive(false);
            }
        }

        #endregion

        /// <summary>
        /// Caches a non-null atlas, caps the count at 99 (a count of 150 shows 99), binds the slot
        /// and sets the count. It then draws by block type: cubes and stairs as shaded quads,
        /// anything else as a flat icon. An empty stack clears the button and returns before
        /// anything is drawn or anchors change.
        /// </summary>
        private void Initialize(InventorySlot inventorySlot, IAtlas atlas, byte count, float alpha)
        {
            if (atlas != null)
            {
                _atlas = atlas;
            }

            if (_atlas == null)
            {
                Logger.LogError("Atlas shouldn't be null!");
            }

            if (count > 99)
            {
                count = 99;
            }

            _inventorySlot = inventorySlot;
            SetCount(count);

            if (ItemStack == null)
            {
                Clear();
                return;
            }

            switch (_inventorySlot.ItemStack.Item.BlockType)
            {
                case BlockType.Cube:
                    Initialize3D(_inventorySlot.ItemStack, _atlas, alpha);
                    break;
                case BlockType.Stairs:
                    InitializeStairs(_inventorySlot.ItemStack, _atlas, alpha);
                    break;
                default:
                    InitializePlane(_inventorySlot.ItemStack, _atlas, alpha);
                    break;
            }

            // Clearing the anchors on both bars keeps the heights and widths set in code from
            // being recomputed from anchors.
            _progressSprite.SetAnchor(null);
            _durabilitySprite.SetAnchor(null);

            RefreshDurability();
        }

        /// <summary>
        /// Draws a cube from three quads, all with the given alpha. The front face goes on the left
        /// quad at 78% brightness, the left face on the right quad at 63%, and the top at full
        /// brightness. IconLocalYScale shortens the side quads and moves all three from their
        /// captured positions. For example, with _scaleY 40 and scale 0.5, the sides become 20 high
        /// and move 10 against their up axes, and the top moves 20 along its forward axis. Because
        /// magnitude is taken, the offsets point the same way for scales above or below 1.
        /// </summary>
        private void Initialize3D(ItemStack itemStack, IAtlas atlas, float alpha)
        {
            _flatIconSprite.enabled = false;
            _iconTopLeftSprite.enabled = false;
            _iconTopRightSprite.enabled = false;
            _iconTopTopSprite.enabled = false;

            byte itemDamage = (byte)itemStack.ItemDamage;

            _iconLeftSprite.enabled = true;
            _iconLeftSprite.material = atlas.Material;
            _iconLeftSprite.uvRect = itemStack.Item.GetPreviewFace(CubeFace.Front, itemDamage);
            _iconLeftSprite.color = new UnityEngine.Color(0.78f, 0.78f, 0.78f, alpha);

            _iconRightSprite.enabled = true;
            _iconRightSprite.material = atlas.Material;
            _iconRightSprite.uvRect = itemStack.Item.GetPreviewFace(CubeFace.Left, itemDamage);
            _iconRightSprite.color = new UnityEngine.Color(0.63f, 0.63f, 0.63f, alpha);

            _iconTopSprite.enabled = true;
            _iconTopSprite.material = atlas.Material;
            _iconTopSprite.uvRect = itemStack.Item.GetPreviewFace(CubeFace.Top, itemDamage);
            _iconTopSprite.color = new UnityEngine.Color(1f, 1f, 1f, alpha);

            // 3D scale
            float iconLocalYScale = _blockSet[(int)itemStack.Item.Id].IconLocalYScale;
            _iconLeftSprite.transform.localPosition = _leftLocalPosition - new Vector3(0f, -(1 - iconLocalYScale) * _scaleY / 2f, 0f).magnitude * _iconLeftSprite.transform.up;
            _iconRightSprite.transform.localPosition = _rightLocalPosition - new Vector3(0f, (1 - iconLocalYScale) * _scaleY / 2f, 0f).magnitude * _iconRightSprite.transform.up;
            _iconTopSprite.transform.localPosition = _topLocalPosition + new Vector3(0f, (1 - iconLocalYScale) * _scaleY, 0f).magnitude * _iconTopSprite.transform.forward;

            _iconLeftSprite.height = (int)(_scaleY * iconLocalYScale);
            _iconRightSprite.height = (int)(_scaleY * iconLocalYScale);
        }

        /// <summary>
        /// Flat items use only the front preview face on the flat texture; every cube quad is
        /// hidden.
        /// </summary>
        private void InitializePlane(ItemStack itemStack, IAtlas atlas, float alpha)
        {
            _iconLeftSprite.enabled = false;
            _iconRightSprite.enabled = false;
            _iconTopSprite.enabled = false;
            _iconTopLeftSprite.enabled = false;
            _iconTopRightSprite.enabled = false;
            _iconTopTopSprite.enabled = false;

            _flatIconSprite.enabled = true;
            _flatIconSprite.material = atlas.Material;
            _flatIconSprite.uvRect = itemStack.Item.GetPreviewFace(CubeFace.Front, (byte)itemStack.ItemDamage);
            _flatIconSprite.alpha = alpha;
        }

        /// <summary>
        /// Stairs use the same shading as cubes but draw each face twice. The top and top-top quads
        /// share the top face rect, the left and top-left quads share the front face, and the right
        /// and top-right quads share the left face. Only the three base quads are resized and moved
        /// by IconLocalYScale; the extra quads keep their prefab layout.
        /// </summary>
        private void InitializeStairs(ItemStack itemStack, IAtlas atlas, float alpha)
        {
            _flatIconSprite.enabled = false;

            byte itemDamage = (byte)itemStack.ItemDamage;

            // Top
            var rect = itemStack.Item.GetPreviewFace(CubeFace.Top, itemDamage);
            var color = new UnityEngine.Color(1f, 1f, 1f, alpha);

            _iconTopSprite.enabled = true;
            _iconTopSprite.material = atlas.Material;
            _iconTopSprite.uvRect = rect;
            _iconTopSprite.color = color;

            _iconTopTopSprite.enabled = true;
            _iconTopTopSprite.material = atlas.Material;
            _iconTopTopSprite.uvRect = rect;
            _iconTopTopSprite.color = color;

            ////////////// Left
            rect = itemStack.Item.GetPreviewFace(CubeFace.Front, itemDamage);
            color = new UnityEngine.Color(0.78f, 0.78f, 0.78f, alpha);

            _iconLeftSprite.enabled = true;
            _iconLeftSprite.material = atlas.Material;
            _iconLeftSprite.uvRect = rect;
            _iconLeftSprite.color = color;

            _iconTopLeftSprite.enabled = true;
            _iconTopLeftSprite.material = atlas.Material;
            _iconTopLeftSprite.uvRect = rect;
            _iconTopLeftSprite.color = color;

            ////////////// Right
            rect = itemStack.Item.GetPreviewFace(CubeFace.Left, itemDamage);
            color = new UnityEngine.Color(0.63f, 0.63f, 0.63f, alpha);

            _iconRightSprite.enabled = true;
            _iconRightSprite.material = atlas.Material;
            _iconRightSprite.uvRect = rect;
            _iconRightSprite.color = color;

            _iconTopRightSprite.enabled = true;
            _iconTopRightSprite.material = atlas.Material;
            _iconTopRightSprite.uvRect = rect;
            _iconTopRightSprite.color = color;

            // 3D scale
            float iconLocalYScale = _blockSet[(int)itemStack.Item.Id].IconLocalYScale;
            _iconLeftSprite.transform.localPosition = _leftLocalPosition - new Vector3(0f, -(1 - iconLocalYScale) * _scaleY / 2f, 0f).magnitude * _iconLeftSprite.transform.up;
            _iconRightSprite.transform.localPosition = _rightLocalPosition - new Vector3(0f, (1 - iconLocalYScale) * _scaleY / 2f, 0f).magnitude * _iconRightSprite.transform.up;
            _iconTopSprite.transform.localPosition = _topLocalPosition + new Vector3(0f, (1 - iconLocalYScale) * _scaleY, 0f).magnitude * _iconTopSprite.transform.forward;

            _iconLeftSprite.height = (int)(_scaleY * iconLocalYScale);
            _iconRightSprite.height = (int)(_scaleY * iconLocalYScale);
        }

        private void OnClicked()
        {
            if (Clicked != null)
            {
                Clicked(this);
            }
        }

        /// <summary>
        /// Shows the bar only for damaged items. Its width is the remaining durability fraction of
        /// the initial width, red below 20%, yellow below 50% and green otherwise. For example, max
        /// durability 100 and damage 60 give 0.4: 40% of the width, in yellow.
        /// </summary>
        private void RefreshDurability()
        {
            if (ItemStack == null)
            {
                return;
            }

            if (ItemStack.IsItemDamaged)
            {
                if (!_durabilitySprite.gameObject.activeSelf)
                {
                    _durabilitySprite.gameObject.SetActive(true);
                }

                var durabilityScale = (float)(ItemStack.MaxDurability - ItemStack.ItemDamage) / ItemStack.MaxDurability;
                _durabilitySprite.SetVector2Scale(_initialDurabilitySpriteWidth * durabilityScale, _durabilitySprite.height);
                _durabilitySprite.color = durabilityScale < 0.2 ? UnityEngine.Color.red : (durabilityScale < 0.5 ? UnityEngine.Color.yellow : UnityEngine.Color.green);
            }
            else
            {
                _durabilitySprite.gameObject.SetActive(false);
            }
        }
    }
}
