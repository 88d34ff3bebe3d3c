/*
 * Lays out the HUD's top row of buttons (chat, chat toggle with its drop-down, teleport, store,
 * menu) and reports when all of them have a settled layout. Subclasses choose which buttons take
 * part through AllReadyFlags; the constructor wires clicks only for those and disables the rest.
 * Each taking part has its background fire onChange once, which sets its bit in _readyFlags and
 * calls OnReady. OnReady raises Ready and builds DeadAreas only when those bits equal
 * AllReadyFlags. SetOffset shifts the chat and menu buttons down: called before readiness it is
 * deferred and applied from OnReady, and called afterwards it clears readiness so the buttons
 * report again.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.DropDown;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.HUD.TopButtons
{
	public abstract class TopButtonsView : View, ITopButtonsView
	{
		[Specify("MenuButton")]
		private UIButtonAdv _menuButton;

		[Specify("MenuButton/Frame")]
		private UISprite _menuButtonFrame;

		[Specify("ChatButton")]
		private UIButtonAdv _chatButton;

		[Specify("ChatButton/Frame")]
		private UISprite _chatButtonFrame;

		[Specify("ToggleChatButton")]
		private UIButtonAdv _toggleChatButton;

		[Specify("ToggleChatButton/Frame")]
		private UISprite _toggleChatButtonFrame;

		[Specify("ToggleChatButton")]
		private UISprite _toggleChatButtonSprite;
		
		[Specify("StoreButton")]
		private UIButtonAdv _storeButton;

		[Specify("StoreButton/Frame")]
		private UISprite _storeButtonFrame;

		[Specify("PlayerTeleport")]
		private UIButtonAdv _teleportButton;

		[Specify("PlayerTeleport/Frame")]
		private UISprite _teleportButtonFrame;

		[Specify("ToggleChatButton", CreateIfMissing = true)]
		private DropDown<ChatButtonType> _dropDown;

		[Specify("ToggleChatButton/Items/Background")]
		private UISprite _backgroundItems;

		/// <summary>
		/// Chat and menu background anchors as captured at the end of the constructor. SetOffset
		/// always shifts from these, so repeated offsets replace each other instead of adding up.
		/// </summary>
		private readonly AnchorAbsolute _originalChatButtonAnchors;

		private readonly AnchorAbsolute _originalMenuButtonAnchors;


		/// <summary>
		/// Bits of the buttons whose backgrounds have reported a layout since construction or since
		/// the last applied SetOffset.
		/// </summary>
		private ReadyFlags _readyFlags;
		/// <summary>
		/// Offset requested before every button was ready; OnReady applies it and then resets it to
		/// zero, so zero means nothing is pending.
		/// </summary>
		private int _offset;

		protected TopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons", ScenePath = "UI Root/Game/HUD")]TestableGameObject obj, IUIRootInheritor uiRootInheritor)
			: base(obj)
		{
			_dropDown.Clicked += DropDownOnClicked;
			_dropDown.DropDownStateChanged += DropDownOnDropDownStateChanged;
			DropDownTransform = _dropDown.ItemsTransform;
			
			// The chat and menu background handlers are hooked even when their flag is not in
			// AllReadyFlags; in that case the handler only disables the button.
			_chatButton.Background.SetAnchor(uiRootInheritor.Transform);
			_chatButton.Background.onChange += ChatButtonBackgroundOnChange;
			if (CheckFlags(ReadyFlags.Chat))
			{
				_chatButton.Clicked += () => OnButtonClick(TopButtonsButtonType.Chat);
			}

			if (CheckFlags(ReadyFlags.Toggle))
			{
				_toggleChatButton.Background.onChange += ToggleChatButtonBackgroundOnChange;
				_toggleChatButton.Clicked += () => OnButtonClick(TopButtonsButtonType.ToggleChat);
			}
			else
			{
				_toggleChatButton.Enabled = false;
			}
			
			if (CheckFlags(ReadyFlags.Teleport))
			{
				_teleportButton.Background.onChange += TeleportButtonBackgroundOnChange;
				_teleportButton.Clicked += () => OnButtonClick(TopButtonsButtonType.TeleportToPlayer);
			}
			else
			{
				_teleportButton.Enabled = false;
			}
			
			if (CheckFlags(ReadyFlags.Store))
			{
				_storeButton.Background.onChange += StoreButtonBackgroundOnChange;
				_storeButton.Clicked += () => OnButtonClick(TopButtonsButtonType.Store);
			}
			else
			{
				_storeButton.Enabled = false;
			}
			
			_menuButton.Background.SetAnchor(uiRootInheritor.Transform);
			_menuButton.Background.onChange += MenuButtonBackgroundOnChange;
			if (CheckFlags(ReadyFlags.Menu))
			{
				_menuButton.Clicked += () => OnButtonClick(TopButtonsButtonType.Menu);
			}
			
			// Where the platform has no store, the store button keeps its slot but shows the
			// "Gear" icon.
			if (!PlatformDependentConstants.StoreEnabled)
			{
				_storeButton.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = "Gear";
			}
			
			// Captured after the anchoring above, so later offsets are measured from the anchored
			// layout.
			_originalChatButtonAnchors = _chatButton.Background.GetAnchorsAbsolute();
			_originalMenuButtonAnchors = _menuButton.Background.GetAnchorsAbsolute();
		}

		protected abstract ReadyFlags AllReadyFlags { get; }

		/// <summary>
		/// Screen rects covered by the buttons, in the order chat, teleport, store, menu, toggle,
		/// then one slot for the open drop-down list. Null until ready, and null again after
		/// SetOffset resets readiness.
		/// </summary>
		public List<Rect> DeadAreas { get; private set; }

		public event Action<TopButtonsButtonType> ButtonClick;

		public event Action<ChatButtonType> DropDownItemClicked;

		public event Action<bool> DropDownStateChange;

		public event Action Ready;

		public UISprite ChatButtonsBackground { get { return _chatButton.Background; } }

		public ITransform DropDownTransform { get; private set; }
		
		public Transform ToggleChatButtonsWidgetTransform { get { return _toggleChatButton.transform; } }
		
		public override void Close()
		{
			base.Close();
			_dropDown.Close();
		}
		
		/// <summary>
		/// Destroys the game object and returns null rather than any list of releasables.
		/// </summary>
		public IList<IReleasable> Release()
		{
			Obj.Destroy();
			return null;
		}

		public void SetDropDownListItems(List<IDropDownItem<ChatButtonType>> list)
		{
			// The items open below the toggle button, and the toggle sprite is then anchored to
			// the chat button's game object.
			_dropDown.Initialize(list, UIPopupList.Position.Below);
			_toggleChatButtonSprite.SetAnchor(_chatButton.gameObject);
		}

		public void SetOffset(int offset)
		{
			// Until every button has reported, the offset is only stored for OnReady to apply
			// later; a second call before that overwrites the first.
			if (_readyFlags != AllReadyFlags)
			{
				_offset = offset;
				return;
			}
			
			Logger.Log(Logger.LogComponents.GUI, string.Format("Set offset: {0} | {1} | {2} | {3}", offset, _readyFlags == AllReadyFlags, _readyFlags, _originalChatButtonAnchors));
			
			
			// Moving the buttons makes the old rects stale, so readiness starts again from nothing
			// and DeadAreas stays null until every button reports again.
			_readyFlags = ReadyFlags.None;

			DeadAreas = null;

			// Converts to the view's local units, rounding up: an offset of 30 at scale 2 becomes
			// 15, and 25 at scale 2 becomes 13 (12.5 rounded up).
			offset = MathU.CeilToInt(offset/Obj.Transform.LocalScale.x);
			
//			ChatButton
			_chatButton.Background.SetUnifiedAnchor(_originalChatButtonAnchors.Target,
				_originalChatButtonAnchors.LeftAbsolute,
				_originalChatButtonAnchors.RightAbsolute,
				_originalChatButtonAnchors.BottomAbsolute - offset,
				_originalChatButtonAnchors.TopAbsolute - offset);

//			MenuButton
			_menuButton.Background.SetUnifiedAnchor(_originalMenuButtonAnchors.Target, 
				_originalMenuButtonAnchors.LeftAbsolute, 
				_originalMenuButtonAnchors.RightAbsolute, 
				_originalMenuButtonAnchors.BottomAbsolute - offset, 
				_originalMenuButtonAnchors.TopAbsolute - offset);

			// When the moved chat button reports, the toggle and teleport backgrounds are
			// re-anchored and their one-shot handlers hooked again, so they set their cleared bits
			// anew.
			_chatButton.Background.onChange += () =>
			{
				ChatButtonBackgroundOnChange();
				_toggleChatButton.Background.ResetAndUpdateAnchors();
				_teleportButton.Background.ResetAndUpdateAnchors();
				_toggleChatButton.Background.onChange += ToggleChatButtonBackgroundOnChange;
				_teleportButton.Background.onChange += TeleportButtonBackgroundOnChange;
			};

			// The same happens for the menu button and the store background it re-anchors.
			_menuButton.Background.onChange += () =>
			{
				MenuButtonBackgroundOnChange();
				_storeButton.Background.ResetAndUpdateAnchors();
				_storeButton.Background.onChange += StoreButtonBackgroundOnChange;
			};
		}

		public void UpdateHudColors(Color color)
		{
			_chatButtonFrame.color = color;
			_menuButtonFrame.color = color;
			_teleportButtonFrame.color = color;
			_storeButtonFrame.color = color;
			_toggleChatButtonFrame.color = color;
		}

		protected void DropDownOnDropDownStateChanged(bool state)
		{
			if (DeadAreas != null)
			{
				// The last entry is the placeholder that OnReady appends after the toggle rect.
				// Opening puts the items background rect there; closing empties it.
				DeadAreas[DeadAreas.Count - 1] = state?_backgroundItems.GetWidgetRect(Obj.Transform.LocalScale.x): new Rect();
			}
			
			OnDropDownStateChanged(state);
		} 

		private void ChatButtonBackgroundOnChange()
		{
			if (CheckFlags(ReadyFlags.Chat))
			{
				_readyFlags |= ReadyFlags.Chat;
				// Clearing onChange makes this report one-shot; SetOffset hooks a handler again.
				_chatButton.Background.onChange = null;
				OnReady();
			}
			else
			{
				_chatButton.Enabled = false;
			}
		}

		private bool CheckFlags(ReadyFlags flag)
		{
			// Tests whether the flag's bit is part of AllReadyFlags; it checks membership, not
			// readiness.
			return (AllReadyFlags & flag) != 0;
		}

		private void MenuButtonBackgroundOnChange()
		{
			if (CheckFlags(ReadyFlags.Menu))
			{
				_readyFlags |= ReadyFlags.Menu;
				_menuButton.Background.onChange = null;
				OnReady();
			}
			else
			{
				_menuButton.Enabled = false;
			}
		}

		private void OnDropDownStateChanged(bool state)
		{
			if (DropDownStateChange != null)
			{
				DropDownStateChange(state);
			}
		}

		private void OnReady()
		{
			// Waits until the set bits match AllReadyFlags exactly; any earlier report simply
			// returns.
			if (AllReadyFlags != _readyFlags)
			{
				return;
			}

			// A deferred offset moves the buttons and clears readiness inside SetOffset, so Ready
			// is raised only after the buttons report again.
			if (_offset != 0)
			{
				SetOffset(_offset);
				_offset = 0;
				return;
			}

			var scaleFactor = Obj.Transform.LocalScale.x;

			// Rects are taken at the view's x scale, in a fixed order that
			// DropDownOnDropDownStateChanged relies on for the last slot.
			DeadAreas = new List<Rect>();

			if (CheckFlags(ReadyFlags.Chat))
			{
				DeadAreas.Add(_chatButton.Background.GetWidgetRect(scaleFactor));
			}
			if (CheckFlags(ReadyFlags.Teleport))
			{
				DeadAreas.Add(_teleportButton.Background.GetWidgetRect(scaleFactor));
			}
			if (CheckFlags(ReadyFlags.Store))
			{
				DeadAreas.Add(_storeButton.Background.GetWidgetRect(scaleFactor));
			}
			if (CheckFlags(ReadyFlags.Menu))
			{
				DeadAreas.Add(_menuButton.Background.GetWidgetRect(scaleFactor));
			}
			if (CheckFlags(ReadyFlags.Toggle))
			{
				DeadAreas.Add(_toggleChatButton.Background.GetWidgetRect(scaleFactor));
				// Empty placeholder for the drop-down list, filled in while the list is open.
				DeadAreas.Add(new Rect());
			}
			
			if (Ready != null)
			{
				Ready();
			}
		}

		/// <summary>
		/// Unlike the chat and menu handlers, this one and the two below set their bit without
		/// checking AllReadyFlags.
		/// </summary>
		private void StoreButtonBackgroundOnChange()
		{
			_readyFlags |= ReadyFlags.Store;
			_storeButton.Background.onChange = null;
			OnReady();
		}

		private void TeleportButtonBackgroundOnChange()
		{
			_readyFlags |= ReadyFlags.Teleport;
			_teleportButton.Background.onChange = null;
			OnReady();
		}

		private void ToggleChatButtonBackgroundOnChange()
		{
			_readyFlags |= ReadyFlags.Toggle;
			_toggleChatButton.Background.onChange = null;
			OnReady();
		}

		protected virtual void OnButtonClick(TopButtonsButtonType buttonType)
		{
			if (ButtonClick != null)
			{
				ButtonClick(buttonType);
			}
		}

		private void DropDownOnClicked(ChatButtonType buttonType)
		{
			if (DropDownItemClicked != null)
			{
				DropDownItemClicked(buttonType);
			}
			// The list closes after every item click, whether or not anyone listens.
			_dropDown.Close();
		}

		/// <summary>
		/// Each button has its own power-of-two bit, so bits combine with |; None is the empty set.
		/// </summary>
		[Flags]
		protected enum ReadyFlags
		{
			None = 0,
			Chat = 1,
			Toggle = 2,
			Teleport = 4,
			Store = 8,
			Menu = 16
		}
	}
}
