/*
 * Runs the crafting window. It keeps the recipe list for the current crafting mode and answers
 * group and recipe selections by building view models through the view-model factory. When the
 * craft button is pressed, it crafts through the recipes service. Show picks the recipe set for
 * the given mode, opens the window and resets the list to the Block group. The last recipe picked
 * in the list is remembered so UpdateView can rebuild the craft button and the list after
 * inventory changes. Release unsubscribes from the view, destroys its object and returns it
 * together with the base releasables.
 */
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.View.Factory;
using Uniject;
using Uniject.Interface;
using Planet.View;
using Planet.Model.View;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.View.Game.Toolbox.CraftWindow;
using Planet.Enums.Thread;
using Planet.View.Shared.ToolButton;

namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    public class CraftWindowController : ToolboxWindowController, ICraftWindowController
    {
        private readonly ICraftRecipesService _craftRecipesService;
        private readonly IPlayerController _playerController;
        private readonly IToolButtonFactory _toolButtonFactory;
        /// <summary>
        /// Not readonly because Release sets it to null; any use after Release would hit null.
        /// </summary>
        private ICraftWindowView _view;
        private readonly IViewModelFactory _viewModelFactory;
        
        /// <summary>
        /// Starts as the simple recipes and is replaced by SetRecipe on each Show.
        /// </summary>
        private List<IRecipe> _recipes;
        private IRecipe _currentRecipe;

        private CraftRecipeType _craftRecipeType;

        public CraftWindowController(ICraftWindowView view,
            IViewStack viewStack, 
            ICraftRecipesService craftRecipesService,
            IViewModelFactory viewModelFactory,
            IPlayerController playerController,
            IToolButtonFactory toolButtonFactory,
            IAdsToolsController adsToolsController
            ) : base(view, viewStack, adsToolsController)
        {
            _view = view;
            _craftRecipesService = craftRecipesService;
            _viewModelFactory = viewModelFactory;
            _playerController = playerController;
            _toolButtonFactory = toolButtonFactory;

            this._view.CraftButtonClicked += this.ViewOnCraftButtonClicked;
            this._view.CraftTypeButtonClicked += this.ViewOnCraftTypeButtonClicked;
            this._view.RecipeListItemClicked += this.ViewOnRecipeListItemClicked;

            this._recipes = craftRecipesService.SimpleRecipes;
        }

        private void ViewOnCraftButtonClicked(IRecipe recipe)
        {
            // Whether the recipe can be crafted is checked against the player's inventory at click
            // time. On success, both the craft button and the recipe list for the crafted recipe's
            // group are rebuilt, so availability reflects the items just used. On failure,
            // UpdateView(true) refreshes from the remembered recipe and re-enables the button.
            if (recipe.CanBeCrafted(this._playerController.InventoryController))
            {
                this._craftRecipesService.Craft(recipe);

                var cbvm = _viewModelFactory.CreateCraftButtonModel(recipe);
                var vm = _viewModelFactory.CreateCraftRecipesListViewModel(_recipes, recipe.CraftGroup);
                _view.UpdateView(cbvm, vm);
            }
            else
                UpdateView(true);
        }

        protected virtual void ViewOnCraftTypeButtonClicked(CraftGroup craftGroup)
        {
            var vm = _viewModelFactory.CreateCraftRecipesListViewModel(_recipes, craftGroup);
            _view.InitializeRecipesList(vm);
        }

        protected virtual void ViewOnRecipeListItemClicked(IRecipe recipe)
        {
            // The selection is assigned first, so a null click clears the remembered recipe before
            // returning.
            if ((_currentRecipe = recipe) == null)
                return;

            var itemIdList = _viewModelFactory.CreateCraftButtonModel(recipe);
            _view.UpdateCraftButton(itemIdList);
        }

        /// <summary>
        /// Only the All recipe type counts as an open workbench; Simple and every other type report
        /// false.
        /// </summary>
        public bool WorkbenchIsOpen { get { return this._craftRecipeType == CraftRecipeType.All; } }

        public override void Initialize()
        {
            if (Initialized) 
                return;
            base.Initialize();

            // Four placeholder buttons, named "0" to "3" and bound to inventory slots 0–3, are
            // built once and handed to the view together with the Block group's list.
            var tempToolButtonModels = new IToolButton[4];
            for (int i = 0; i < 4; i++)
            {
                tempToolButtonModels[ i ] = this._toolButtonFactory.CreateToolButton<IToolButton> ( null, i.ToString (), new InventorySlot ( i ) , null, 0, 1f, false );
            }

            IList<ICraftRecipesListViewModel> viewModels = _viewModelFactory.CreateCraftRecipesListViewModel(_recipes, CraftGroup.Block);
            _view.Initialize ( viewModels, tempToolButtonModels );
        }


        public void Show(CraftRecipeType craftRecipeType)
        {
            SetRecipe(craftRecipeType);

            ShowView(true);

            var viewModel = _viewModelFactory.CreateCraftRecipesListViewModel(_recipes, CraftGroup.Block);
            _view.SetRecipesList(viewModel);
            _view.EnableCraftButton();
            // The armor craft button is hidden only for the Simple recipe type.
            _view.ShowArmorCraftButton(craftRecipeType != CraftRecipeType.Simple);
        }

        public void UpdateView(bool enableCraftButton = false)
        {
            if (_currentRecipe != null)
            {
                var itemIdList = _viewModelFactory.CreateCraftButtonModel(_currentRecipe);
                // The list is rebuilt for whichever group the view currently has selected, not for
                // the remembered recipe's group.
                var viewModel = _viewModelFactory.CreateCraftRecipesListViewModel(_recipes, _view.SelectedCraftGroup);
                _view.UpdateView(itemIdList, viewModel);
            }

            if (enableCraftButton)
                _view.EnableCraftButton();
        }

        private void SetRecipe(CraftRecipeType craftRecipeType)
        {
            this._craftRecipeType = craftRecipeType;
            _recipes = _craftRecipesService.GetRecipes(craftRecipeType);
        }

        public override IList<IReleasable> Release()
        {
            // Handlers are removed before the view is destroyed and nulled, so no view event
            // reaches this controller afterwards.
            this._view.CraftButtonClicked-= this.ViewOnCraftButtonClicked;
            this._view.CraftTypeButtonClicked-= this.ViewOnCraftTypeButtonClicked;
            this._view.RecipeListItemClicked-= this.ViewOnRecipeListItemClicked;

            var releasables = base.Release();
            releasables.Add(this._view);
            this._view.Obj.Destroy();
            this._view = null;
            return releasables;
        }
    }
}
