/*
 * A survival inventory window that adds armor and craft buttons to the palette-based inventory
 * view and reports both through a single ButtonClicked event carrying the button type. It tracks
 * one selected slot in _slot: it deselects the old button before selecting the new one, and it
 * applies that selection again whenever the background changes.
 */
using System;
using Planet.Enums.View;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Model.Map.Item;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.UIRootInheritor;
using Uniject;
using UnityEngine;
using Planet.Enums;
using Planet.Model.Inventory;

namespace Planet.View.Game.Toolbox.SurvivalInventoryWindowView
{
	using Assets.Scripts.Tools.NGUIExtensions;
    using Planet.View.Shared.ToolButton;
    class SurvivalInventoryWindowView : Planet.Game.Toolbox.InventoryWindowView.InventoryWindowView, ISurvivalInventoryWindowView
	{
		[Specify("BackgroundInner/Buttons/ArmorButton")]
		private UIButtonAdv _armorButton;

		/// <summary>
		/// This is the same object as the armor button; turning its collider on or off decides
		/// whether the button can be hit.
		/// </summary>
		[Specify("BackgroundInner/Buttons/ArmorButton")]
		private BoxCollider _armorButtonCollider;
		
        [Specify("BackgroundInner/Buttons/CraftButton")]
		private UIButtonAdv _craftButton;

        /// <summary>
        /// Holds the index of the selected slot, which is 0 until SelectSlot is first called.
        /// </summary>
        private int _slot;

        public SurvivalInventoryWindowView([Resource("Prefabs/View/Game/Toolbox/SurvivalInventoryWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView, IToolButtonFactory toolButtonFactory)
			: base(obj, uiRoot, hotbarView, toolButtonFactory) 
        {
            // Replaces the base filter so that every stack passes, null included.
            Condition = item => true;
			_armorButton.Clicked += ArmorButtonOnClicked;
            _craftButton.Clicked += CraftButtonOnClicked;
        	ChangeableInventorySlots = true;
        }

        public event Action<SurvivalInventoryWindowButtonType> ButtonClicked;

		public Transform CraftButton
        {
            get { return _craftButton.transform; }
        }

        public void EnableArmorButton(bool value)
        {
            _armorButtonCollider.collider.enabled = value;
        }

        public override void SelectSlot(int slot)
        {
            // Deselecting first means that a repeated call with the same slot still leaves that
            // slot selected.
            Palette.SelectButton(_slot, false);
            Palette.SelectButton(slot, true);
        	_slot = slot;
        }

        protected override void BackgroundOnChange()
        {
            base.BackgroundOnChange();
            SelectSlot(_slot);
        }

		public void UpdateInventorySlot(int slot, ItemStack itemStack)
		{
            // Slot indices of 36 and above are ignored here and never reach the palette.
            if (slot < 36)
				Palette.UpdateSlot(slot, itemStack);
		}

		private void ArmorButtonOnClicked()
		{
			OnButtonClicked(SurvivalInventoryWindowButtonType.Armor);
		}

		private void CraftButtonOnClicked()
		{
			OnButtonClicked(SurvivalInventoryWindowButtonType.Craft);
		}

		protected virtual void OnButtonClicked(SurvivalInventoryWindowButtonType obj)
		{
			if (ButtonClicked != null)
				ButtonClicked(obj);
		}

		protected override void UpdateLocalization()
		{
			_armorButton.Label.text = LangResources.Survival.Armor;
			_craftButton.Label.text = LangResources.Survival.Craft;

			// This class sets its button labels before the base class updates its own text.
			base.UpdateLocalization();
		}
	}
}
