/*
 * A crafting list row: an NGUI list item that shows the recipe result and its count on a tool
 * button, with a label beside it. SetToolButton has to run before Initialize, Update or
 * CalculateResultWidth, because each of those reads _toolButton. Initialize anchors the label to
 * the button, sizes the background and hands the rest to the base ListItem. CalculatePrintedSize
 * and CalculateResultWidth let a caller measure text on a dummy row so the list can be sized.
 * Update refreshes an existing row from a view model without rebuilding it.
 */
using System.Linq;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Craft;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.Tools.Pool;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Shared.ToolButton;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem
{
    public class CraftListItem : ListItem, ICraftListItem
    {
        /// <summary>
        /// SetToolButton applies these to the button, and CalculateResultWidth later reads the
        /// resulting x position back through LocalPosition.x.
        /// </summary>
        private const float ToolButtonScale = 0.67f;
        private const int ToolButtonXPosition = 32;

        [Specify]
        private UISprite _background;

        [Specify("RBackground")]
        private UISprite _rBackground; 
        private IToolButton _toolButton;

        public bool CanBeCrafted
        {
            // White marks a recipe that can be crafted and gray one that cannot; only the label
            // colour changes.
            set { Label.color = value ? Color.white : Color.gray; }
        }

        public bool Selected
        {
            set { Button.SetColorsSelectedState(value); }
        }

        public Transform Background
        {
            get { return _background.transform; }
        }

        public IToolButton ToolButton
        {
            get { return _toolButton; }
        }

        public CraftListItem([Resource("Prefabs/View/Game/Toolbox/Craft/CraftListItem")] TestableGameObject obj, [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont) : base(obj, unityFont, nguiFont)
        {
        }

        /// <summary>
        /// This overwrites the label text, so it suits a measuring row rather than a visible one.
        /// </summary>
        public float CalculatePrintedSize(string text)
        {
            Label.text = text;
            return Label.printedSize.x;
        }

        public float CalculateResultWidth(float labelWidth)
        {
            // Sums the row's horizontal parts: the button's right edge (position plus half its
            // scale), the label's left inset, the text width, the right inset and the right
            // background. For example, x=32, scale 40, insets 5 and 5, text 100 and background 20
            // give 32+20+5+100+5+20=182.
            return _toolButton.Obj.Transform.LocalPosition.x + _toolButton.Scale.x * 0.5f + Label.leftAnchor.absolute + labelWidth + Label.rightAnchor.absolute + _rBackground.width;
        }

        public void Initialize(IRecipe recipe, IAtlas atlas, float size, int count, bool canBeCrafted, ITransform parent, string name, UIScrollView uiScrollView)
        {
            // Anchoring the label's left edge to the button backgrounds keeps the text to the
            // right of the icon.
            Label.leftAnchor.target = _toolButton.BackgroundsTransform;
            _background.SetVector2Scale(size, _background.height);
            // The count is narrowed to a byte, so values above 255 wrap around.
            _toolButton.Reinitialize(recipe.CraftingResult, ((byte) count));
            CanBeCrafted = canBeCrafted;
            Initialize(parent, name, recipe.CraftingResult.DisplayItemName, recipe, FontType.NGUI, uiScrollView);
            // The collider is resized last, after the background and base initialization have set
            // the final size, so the click area matches it.
            _background.ResizeCollider();
        }

        public void SetToolButton(IToolButton toolButton)
        {
            _toolButton = toolButton;
            _toolButton.SetLocalScale(ToolButtonScale);
            _toolButton.DisableBackground();
            _toolButton.SetLocalPosition(new Vector2(ToolButtonXPosition, 0));
        }

        public void Update(ICraftRecipesListViewModel model)
        {
            CanBeCrafted = model.CanBeCrafted;
            // The same byte narrowing as in Initialize applies here.
            _toolButton.Reinitialize(model.Recipe.CraftingResult, ((byte)model.Count));
        }
    }
}
