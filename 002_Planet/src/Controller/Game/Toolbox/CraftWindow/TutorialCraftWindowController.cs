/*
 * Extends the craft window for a tutorial that steers the player to one target recipe. It does
 * this by placing pooled outline views on the group button and the recipe entry to press next.
 * SetCurrentRecipe chooses the target by item id and records its group. The overridden group and
 * recipe click handlers then add or return outlines, depending on whether the player's selection
 * matches that group and recipe and whether the target's workbench requirement matches the open
 * window. Outlines are taken from and returned to the outline factory, and Hide and
 * StopBlinkCraftGroup return any that are still shown.
 */
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Model.Craft;
using Planet.View.Factory;
using Uniject;
using Uniject.Interface;
using Planet.View;
using Planet.Model.View;
using Planet.View.Game.Toolbox.CraftWindow;
using Planet.View.Shared.Outline;

namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    public class TutorialCraftWindowController : CraftWindowController, ITutorialCraftWindowController
    {
        private readonly ICraftRecipesService _craftRecipesService;
        private IPoolableFactory<IOutlineView> _outlineViewFactory;
        private readonly IThreadController _threadController;
        private CraftGroup _craftGroup;
        private IOutlineView _groupButtonOutline;
        private IRecipe _recipe;
        private IOutlineView _recipeOutline;
        private CraftGroup _selectedCraftGroup;
        /// <summary>
        /// Holds the tutorial-typed view; the base class keeps its own reference to the same
        /// object.
        /// </summary>
        private ITutorialCraftWindowView _view;

        public TutorialCraftWindowController(ITutorialCraftWindowView view, IViewStack viewStack,
            ICraftRecipesService craftRecipesService, IViewModelFactory viewModelFactory,
            IPlayerController playerController, IToolButtonFactory toolButtonFactory,
            IPoolableFactory<IOutlineView> outlineViewFactory, IThreadController threadController, IAdsToolsController adsToolsController)
            : base(view, viewStack, craftRecipesService, viewModelFactory, playerController, toolButtonFactory, adsToolsController)
        {
            _view = view;
            _craftRecipesService = craftRecipesService;

            this._outlineViewFactory = outlineViewFactory;
            this._threadController = threadController;
            this._craftGroup = CraftGroup.None;
        }

        public ITransform CraftButton
        {
            get { return this._view.CraftButton; }
        }

        public override void ShowView(bool nonStackable)
        {
            // Opening always selects the Block group, which runs the outline logic in the group
            // handler against the target straight away.
            base.ShowView(nonStackable); ViewOnCraftTypeButtonClicked(CraftGroup.Block);
        }

        public override IList<IReleasable> Release()
        {
            var releasables = base.Release();
            // The outline pool is handed out for release after the base Release has already
            // destroyed the view.
            releasables.Add(this._outlineViewFactory);
            this._outlineViewFactory = null;
            _view = null;
            return releasables;
        }

        public void SetCurrentRecipe(int itemid)
        {
            this._recipe = this._craftRecipesService.GetRecipeByItemId ( itemid );
            this._view.SetCurrentRecipe(this._recipe);
            // An item id with no recipe leaves no target and sets the group to None, which makes
            // both click handlers return early.
            this._craftGroup = this._recipe != null ? this._recipe.CraftGroup : CraftGroup.None;
        }

        public void StopBlinkCraftGroup()
        {
            if (this._groupButtonOutline != null)
            {
                this._outlineViewFactory.Put ( this._groupButtonOutline );
                this._groupButtonOutline = null;
            }

            if (this._recipeOutline != null)
            {
                this._outlineViewFactory.Put ( this._recipeOutline );
                this._recipeOutline = null;
            }
        }

        public override void Hide()
        {
            base.Hide ();

            if (this._groupButtonOutline != null)
            {
                this._outlineViewFactory.Put ( this._groupButtonOutline );
                this._groupButtonOutline = null;
            }

            if (this._recipeOutline != null)
            {
                this._outlineViewFactory.Put ( this._recipeOutline );
                this._recipeOutline = null;
            }
        }

        protected override void ViewOnCraftTypeButtonClicked(CraftGroup craftGroup)
        {
            this._selectedCraftGroup = craftGroup;

            base.ViewOnCraftTypeButtonClicked(craftGroup);

            // No guidance applies when there is no target, or when the target's workbench
            // requirement differs from whether this window is a workbench. In that case the group
            // outline is returned and nothing else happens.
            if ( this._recipe == null || this._recipe.RequiresWorkbench != this.WorkbenchIsOpen )
            {
                if (this._groupButtonOutline != null)
                {
                    this._outlineViewFactory.Put(this._groupButtonOutline);
                    this._groupButtonOutline = null;
                }
                
                return;
            }

            // If the wrong group is selected, the target's group button gets an outline (created
            // once, and only when the target has a group). The recipe outline is dropped because
            // the target's entry isn't in the shown list. If the target group is selected, the
            // group outline is no longer needed.
            if ( craftGroup != this._craftGroup )
            {
                if ( this._groupButtonOutline == null && this._craftGroup != CraftGroup.None )
                {
                    this._groupButtonOutline = this._outlineViewFactory.Create ();
                    this._groupButtonOutline.SetAnchor ( this._view.GetCraftGroupButton ( this._craftGroup ) );
                }
                if ( this._recipeOutline == null )
                    return;
                
                this._outlineViewFactory.Put ( this._recipeOutline );
                this._recipeOutline = null;
            }
            else if ( this._groupButtonOutline != null )
            {
                this._outlineViewFactory.Put ( this._groupButtonOutline );
                this._groupButtonOutline = null;
            }
        }

        protected override void ViewOnRecipeListItemClicked(IRecipe recipe)
        {
            base.ViewOnRecipeListItemClicked(recipe);

            // Recipe guidance only applies while the target's group is selected and its workbench
            // requirement matches the open window.
            if (this._recipe == null || this._selectedCraftGroup != this._craftGroup || this._recipe.RequiresWorkbench != this.WorkbenchIsOpen)
                return;

            // Picking the target recipe removes the recipe outline; picking any other recipe adds
            // one unless one already exists.
            if (recipe.RecipeId == this._recipe.RecipeId)
            {
                if ( this._recipeOutline == null )
                    return;
                this._outlineViewFactory.Put ( this._recipeOutline );
                this._recipeOutline = null;
            }
            else
            {
                if ( this._recipeOutline != null ) 
                    return;
                this._recipeOutline = this._outlineViewFactory.Create ();
                // Anchoring is queued as a main-thread task rather than done at once, so
                // CurrentRecipeTransform is read when the task runs. The outline is stored before
                // the task runs, which stops a second click from creating another one.
                this._threadController.AddTask (
                    () => { this._recipeOutline.SetAnchor(this._view.CurrentRecipeTransform); }, Priority.MainThread, TaskType.Default, false );
            }
        }
    }
}
