/*
 * The crafting window: group tabs on the right, a craft button with a description section below
 * it, and a scrolling recipe list between them, with user clicks passed out through three events.
 * Layout waits for the first Background change and then runs through the delayed launcher. It
 * measures every recipe name with a dummy row to size the list, places the tabs, craft button and
 * description, and builds rows through the list item factory. Row clicks set _selectedRecipe and
 * the craft button reads it. After a rebuild the first row is auto-selected, or selection is
 * cleared when there are no rows. Initialize(model, ...) must supply _model before the deferred
 * layout runs, because layout iterates over it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller;
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory.CraftListItemFactory;
using Planet.View.Game.HotbarView;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Game.Toolbox.CraftWindow.Components;
using Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Interface;
using UnityEngine;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.CraftWindow
{
    public class CraftWindowView : ToolboxWindowView, ICraftWindowView, IReleasable
    {
        public event Action<IRecipe> CraftButtonClicked;

        public event Action<CraftGroup> CraftTypeButtonClicked;

        public event Action<IRecipe> RecipeListItemClicked;

        [Specify("BackgroundInner/CraftButton", CreateIfMissing = true)]
        private CraftButton _craftButton;

        [Specify("BackgroundInner/CraftDescriptionSection", CreateIfMissing = true)]
        private CraftDescriptionSection _craftDescriptionSection;

        [Specify("BackgroundInner/CraftRecipesList", CreateIfMissing = true)]
        private CraftRecipesList _craftRecipesList;

        /// <summary>
        /// Maps each group to its tab for highlighting and for GetCraftGroupButton, which throws
        /// for a group that is not in the map.
        /// </summary>
        private readonly Dictionary<CraftGroup, UIButtonAdv> _buttons;

        [Specify("BackgroundInner/CraftTypeButtons/Armor")]
        private UIButtonAdv _armorCraftButton;

        [Specify("BackgroundInner/CraftTypeButtons/Blocks")]
        private UIButtonAdv _blockCraftButton;

        [Specify("BackgroundInner/CraftTypeButtons/Other")]
        private UIButtonAdv _otherCraftButton;

        [Specify("BackgroundInner/CraftTypeButtons/Weapon")]
        private UIButtonAdv _weaponCraftButton;

        private ICraftListItemFactory _craftListItemFactory;

        private readonly ITransform _craftRecipeListTable;
        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private Vector2 _freeSpaceForList;
        /// <summary>
        /// The latest list model; the deferred layout reads recipe names from it.
        /// </summary>
        private IList<ICraftRecipesListViewModel> _model;
        /// <summary>
        /// The recipe the craft button will craft; it is null when the list is empty.
        /// </summary>
        private IRecipe _selectedRecipe;

        [Specify("BackgroundInner/CraftTypeButtons/Armor")]
        private GameObject _armorCraftButtonGameObject;

        protected IRecipe CurrentRecipe;

        /// <summary>
        /// Holds the rows from the latest InitializeRecipesList, in model order.
        /// </summary>
        protected readonly List<ICraftListItem> RecipesListItems = new List<ICraftListItem>();

        /// <summary>
        /// The constructor highlights the Block tab but does not assign this property;
        /// SetRecipesList and tab clicks do.
        /// </summary>
        public CraftGroup SelectedCraftGroup { get; private set; }

        public ITransform CraftButton
        {
            get { return new UnityTransform(_craftButton.Background.transform.gameObject); }
        }

        public CraftWindowView([Resource("Prefabs/View/Game/Toolbox/Craft/CraftWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView, IDelayedStartLauncher delayedStartLauncher, ICraftListItemFactory craftListItemFactory) : base(obj, uiRoot, hotbarView)
        {
            _craftListItemFactory = craftListItemFactory;
            _delayedStartLauncher = delayedStartLauncher;
            // Caches the items transform, which is the parent of every row.
            _craftRecipeListTable = _craftRecipesList.Items;

            _buttons = new Dictionary<CraftGroup, UIButtonAdv>
            {
                { CraftGroup.Armor, _armorCraftButton },
                { CraftGroup.Block, _blockCraftButton },
                { CraftGroup.Item, _otherCraftButton },
                { CraftGroup.Tool, _weaponCraftButton }
            };

            foreach (var button in _buttons)
            {
                // Copying the pair into a local means each handler captures its own group, however
                // the foreach variable is scoped.
                var currentButton = button;
                currentButton.Value.Clicked += () => CraftTypeButtonOnClick(currentButton.Key);
                currentButton.Value.SetSelectedState(currentButton.Key == CraftGroup.Block);
            }

            _craftButton.Clicked += CraftButtonOnClicked;

            // Layout is deferred until the background first changes.
            Background.onChange += BackgroundOnChange;
        }

        public ITransform GetCraftGroupButton(CraftGroup craftGroup)
        {
            return new UnityTransform(_buttons[craftGroup].transform.gameObject);
        }

        public void Initialize(IList<ICraftRecipesListViewModel> model, IToolButton[] toolButtons)
        {
            _model = model;
            _craftButton.Initialize(toolButtons);
        }

        public void ShowArmorCraftButton(bool isShow)
        {
            _armorCraftButtonGameObject.SetActive(isShow);
        }

        /// <summary>
        /// Rebuilds the rows from scratch. It clears both the local list and the factory, then
        /// creates one row per view model and uses SetAfter to stack each row under the previous
        /// one. Row names are the index padded to four digits; for example, index 7 gives "0007".
        /// </summary>
        public virtual void InitializeRecipesList(IList<ICraftRecipesListViewModel> craftRecipesListViewModels)       
        {
            var i = 0;
            RecipesListItems.Clear();
            _craftListItemFactory.ClearItems();
            ICraftListItem previousListItem = null;
            for (var j = 0; j < craftRecipesListViewModels.Count; j++)
            {
                var craftRecipesListViewModel = craftRecipesListViewModels[j];
                var recipe = craftRecipesListViewModel.Recipe;
                var count = craftRecipesListViewModel.Count;

                // The width is _freeSpaceForList.x, which stays zero until the deferred layout has
                // run.
                var craftListItem = _craftListItemFactory.CreateCraftListItem(_craftRecipeListTable, i++.ToString("0000"),
                    count, recipe, craftRecipesListViewModel.CanBeCrafted, _freeSpaceForList.x, _craftRecipesList.UIScrollView);
                craftListItem.Clicked += RecipeListItemOnClick;
                craftListItem.SetAfter(previousListItem);
                RecipesListItems.Add(craftListItem);
                previousListItem = craftListItem;
            }
            FinishInitializeRecipesList();
        }

        protected virtual void FinishInitializeRecipesList()
        {
            // The factory is enumerable; this is the first row it created.
            var firstListItem = _craftListItemFactory.FirstOrDefault();
            if (firstListItem != null)
            {
                RecipeListItemOnClick(firstListItem);
            }
            else
            {
                // With no rows, the selection, description and craft button are cleared, and
                // RecipeListItemClicked is raised with null.
                _selectedRecipe = null;
                _craftDescriptionSection.Text = string.Empty;
                _craftButton.Clear();
                ClearRecipeItems();
            }
            // Scrolls back to the top after every rebuild.
            _craftRecipesList.ResetDraggablePanel();
        }

        public void SetRecipesList(IList<ICraftRecipesListViewModel> model)
        {
            _model = model;
            // Setting a new list resets the group to Block without raising CraftTypeButtonClicked.
            SelectedCraftGroup = CraftGroup.Block;
            SetSelectedCraftTypeButton(CraftGroup.Block);
            InitializeRecipesList(model);
        }

        public void UpdateCraftButton(IList<ICraftButtonViewModel> craftButtonModel)
        {
            _craftButton.SetRecipe(craftButtonModel);
        }

        public void EnableCraftButton()
        {
            // Reverses the collider disable done in CraftButtonOnClicked.
            _craftButton.Collider.enabled = true;
        }

        /// <summary>
        /// Updates the rows in place rather than rebuilding them, so the current selection is kept.
        /// </summary>
        public void UpdateView(IList<ICraftButtonViewModel> craftButtonModel, IList<ICraftRecipesListViewModel> craftRecipesListViewModel)
        {
            ReinitializeRecipesList(craftRecipesListViewModel);
            UpdateCraftButton(craftButtonModel);
        }

        private void BackgroundOnChange()
        {
            // Nulling the delegate makes the layout run only once; it also drops any other
            // onChange handlers.
            Background.onChange = null;
            _delayedStartLauncher.PerformAction(Initialize, 10);
        }

        private void CraftButtonOnClicked()
        {
            if (_selectedRecipe != null)
            {
                // Turning off the collider blocks further craft clicks until EnableCraftButton is
                // called.
                _craftButton.Collider.enabled = false;
                OnCraftButtonClicked(_selectedRecipe);
            }
        }

        private void CraftTypeButtonOnClick(CraftGroup craftGroup)
        {
            // Clicking the active tab does nothing and raises no event.
            if (SelectedCraftGroup == craftGroup)
            {
                return;
            }
            SelectedCraftGroup = craftGroup;
            SetSelectedCraftTypeButton(craftGroup);
            OnCraftTypeButtonClicked(craftGroup);
        }

        private void OnCraftTypeButtonClicked(CraftGroup obj)
        {
            var handler = CraftTypeButtonClicked;
            if (handler != null) handler(obj);
        }

        private void ClearRecipeItems()
        {
            OnRecipeListItemClicked(null);
        }

        private void RecipeListItemOnClick(IListItem listItem)
        {
            // The cast expects every clicked item to be an ICraftListItem. GetValue reads the
            // recipe that was passed to the row's base Initialize.
            var clickedListItem = (ICraftListItem) listItem;
            _selectedRecipe = clickedListItem.GetValue<Recipe>();
            _craftDescriptionSection.Text = _selectedRecipe.Description;
            // Clears the highlight on every row before highlighting the clicked one, so a single
            // row stays selected.
            foreach (var craftListItem in _craftListItemFactory)
            {
                craftListItem.Selected = false;
            }
            clickedListItem.Selected = true;

            OnRecipeListItemClicked(_selectedRecipe);
        }

        private void OnCraftButtonClicked(IRecipe recipe)
        {
            if (CraftButtonClicked != null)
            {
                CraftButtonClicked(recipe);
            }
        }

        private void OnRecipeListItemClicked(IRecipe obj)
        {
            var handler = RecipeListItemClicked;
            if (handler != null) handler(obj);
        }

        private void Initialize()
        {
            Vector3 craftTypeButtons = BackgroundInner.GetVector2Scale();
            Vector3 craftTypeButtonsBackgrounds = _blockCraftButton.Background.GetVector2Scale();
            var dummy = _craftListItemFactory.CreateDummy(_craftRecipeListTable);
            float maximumWidth = 0;
            for (int i = 0; i < _model.Count; i++)
            {
                var recipeName = _model[i].Recipe.CraftingResult.Item.Name;

                // The dummy row measures every recipe name and keeps the widest.
                float printedSize = dummy.CalculatePrintedSize(recipeName);
                if (printedSize > maximumWidth)
                {
                    maximumWidth = printedSize;
                }
            }
            float fullSizeOfCraftButtonListItem = dummy.CalculateResultWidth(maximumWidth);
            // The minimum row width is half of what remains after the tab width, five small
            // margins and the scroll bar. For example, an inner width of 1000, tab 100, margin 10
            // and bar 20 give (1000-170)*0.5=415.
            float minimumFreeSpaceForList = (craftTypeButtons.x - (craftTypeButtonsBackgrounds.x + Tools.Tools.SmallMargin * 5 + _craftRecipesList.ScrollBarScale.x)) * 0.5f;
            if (fullSizeOfCraftButtonListItem < minimumFreeSpaceForList)
            {
                fullSizeOfCraftButtonListItem = minimumFreeSpaceForList;
            }

            // Throws away the dummy row once measuring is done.
            _craftListItemFactory.ClearItems();

            var topStripScale = TopStrip.GetVector2Scale();
            var topStripPosition = TopStrip.cachedTransform.localPosition;

            var topLeftCorner = new Vector2(topStripPosition.x - topStripScale.x * 0.5f + Tools.Tools.SmallMargin, topStripPosition.y - topStripScale.y * 0.5f - Tools.Tools.SmallMargin);
            _craftButton.SetLocalPosition(topLeftCorner);

            // The gap between the four stacked tabs is the leftover height split over three gaps.
            // If it exceeds 0.8 of a tab height it becomes BigMargin; for example,
            // (600-50-240-20)/3≈96.7 is more than 48, so 20 is used.
            float margin = (craftTypeButtons.y - topStripScale.y - craftTypeButtonsBackgrounds.y * 4 - Tools.Tools.BigMargin) / 3f;
            if (margin > craftTypeButtonsBackgrounds.y * 0.8f)
            {
                margin = Tools.Tools.BigMargin;
            }
            // The Block tab goes at the top-right, and Weapon, Other and Armor are chained below
            // it in that order.
            var topRightPosition = new Vector2(topStripPosition.x + topStripScale.x * 0.5f - Tools.Tools.SmallMargin - craftTypeButtonsBackgrounds.x * 0.5f,
                topStripPosition.y - topStripScale.y * 0.5f - Tools.Tools.SmallMargin - craftTypeButtonsBackgrounds.y * 0.5f);
            _blockCraftButton.SetLocalPosition(topRightPosition);
            var localAfterPosition = new Vector2(0, -(craftTypeButtonsBackgrounds.y + margin));
            _weaponCraftButton.SetAfter(_blockCraftButton, localAfterPosition);
            _otherCraftButton.SetAfter(_weaponCraftButton, localAfterPosition);
            _armorCraftButton.SetAfter(_otherCraftButton, localAfterPosition);

            // The list width is what remains after the craft button, the tabs, six small margins
            // and the scroll bar. The height is everything below the top strip, minus two margins.
            _freeSpaceForList = new Vector2(craftTypeButtons.x - (_craftButton.Scale.x + craftTypeButtonsBackgrounds.x + Tools.Tools.SmallMargin * 6 + _craftRecipesList.ScrollBarScale.x),
                craftTypeButtons.y - topStripScale.y - Tools.Tools.SmallMargin * 2);

            // If rows need less width than is available, the list shrinks to the row width and the
            // craft button widens to fill the rest.
            if (fullSizeOfCraftButtonListItem < _freeSpaceForList.x)
            {
                _freeSpaceForList = new Vector2(fullSizeOfCraftButtonListItem, _freeSpaceForList.y);

                _craftButton.Scale = new Vector2(craftTypeButtons.x - (fullSizeOfCraftButtonListItem + craftTypeButtonsBackgrounds.x + Tools.Tools.SmallMargin * 6 + _craftRecipesList.ScrollBarScale.x), _craftButton.Scale.y);
            }
            else
            {
                // Assigning the same value still runs the Scale setter.
                _craftButton.Scale = _craftButton.Scale;
            }

            // The description section takes the craft button's width and the height left below it,
            // and sits SmallMargin below the button's bottom-left corner.
            var craftDescriptionSectionSize = new Vector3(_craftButton.Background.width, craftTypeButtons.y - topStripScale.y - _craftButton.Scale.y - Tools.Tools.SmallMargin * 3);
            _craftDescriptionSection.Initialize(craftDescriptionSectionSize, new Vector2(_craftButton.BottomLeftCorner.x, _craftButton.BottomLeftCorner.y - Tools.Tools.SmallMargin));

            // Rows are built before the list's clip region is set, because CraftRecipesList.Center
            // reads the first row's height.
            InitializeRecipesList(_model);
            _craftButton.Reposition();

            _craftRecipesList.Initialize(_freeSpaceForList, _craftButton.TopRightCorner);

        }

        private void ReinitializeRecipesList(IList<ICraftRecipesListViewModel> craftRecipesListViewModel)
        {
            // Indexes the model with the factory's row index, so the model needs at least as many
            // entries as there are rows, in the same order.
            for (int i = 0; i < _craftListItemFactory.Length; i++)
            {
                var craftListItem = _craftListItemFactory[i];
                var viewModel = craftRecipesListViewModel[i];
                craftListItem.Update(viewModel);
            }
        }

        private void SetSelectedCraftTypeButton(CraftGroup craftGroup)
        {
            foreach (var pair in _buttons)
            {
                pair.Value.SetSelectedState(pair.Key == craftGroup);
            }
           
        }

        protected override void UpdateLocalization()
        {
            Label.text = LangResources.Survival.Craft;
        }

        public IList<IReleasable> Release()
        {
            // Hands the factory over for release; after this the view holds no reference to it.
            var releasables = new List<IReleasable> { (IReleasable) _craftListItemFactory };
            _craftListItemFactory = null;
            return releasables;
        }
       
    }
}
