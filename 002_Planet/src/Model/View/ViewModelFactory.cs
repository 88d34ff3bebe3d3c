/*
 * Builds view models for the craft window and the list windows. Craft models are resolved from the
 * Ninject kernel, filled with the player's current inventory counts through InitModel, and
 * returned as new lists. The players and rented-chunk models are created directly. After creation,
 * the players model still needs Reset, and the rented-chunk model needs SetReferencePoint or
 * UpdateItemList, before their Items hold entries.
 */
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow;
using Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Service.EntityPool;
using Ninject;

namespace Planet.Model.View
{
    public class ViewModelFactory : IViewModelFactory
    {
        private readonly IKernel _kernel;
        private readonly IPlayerController _playerController;

        public ViewModelFactory(IKernel kernel, IPlayerController playerController)
        {
            _kernel = kernel;
            _playerController = playerController;
        }

        public IList<ICraftButtonViewModel> CreateCraftButtonModel(IRecipe recipe)
        {
            var result = new List<ICraftButtonViewModel>();
            foreach (ItemStack itemStack in recipe.Components)
            {
                // Counts the player's items matching the component's id and damage, passing the
                // recipe's CheckMetadata setting on to the inventory lookup.
                int count = _playerController.InventoryController.GetItemCount(itemStack.Item.Id,
                                                                               itemStack.ItemDamage,
                                                                               recipe.CheckMetadata);
                // Each model is taken from the kernel and initialised at once; the kernel bindings
                // decide whether it is a new instance.
                var model = _kernel.Get<ICraftButtonViewModel>();
                model.InitModel(itemStack, count);
                result.Add(model);
            }
            return result;
        }

        public IList<ICraftRecipesListViewModel> CreateCraftRecipesListViewModel(IList<IRecipe> list, CraftGroup craftGroup)
        {
            var result = new List<ICraftRecipesListViewModel>();
            foreach (IRecipe recipe in list)
            {
                // Recipes from other craft groups are skipped, so the result can be empty even
                // when the list is not.
                if (recipe.CraftGroup != craftGroup)
                {
                    continue;
                }
                // Counts the crafted result already held, with the metadata check always on.
                int count = _playerController.InventoryController.GetItemCount(recipe.CraftingResult.Item.Id,
                                                                               recipe.CraftingResult.ItemDamage, true);
                var model = _kernel.Get<ICraftRecipesListViewModel>();
                model.InitModel(recipe, recipe.CanBeCrafted(_playerController.InventoryController), count);
                result.Add(model);
            }
            return result;
        }
        
        public IPlayersListWindowViewModel CreatePlayersListWindowViewModel(IEntityPoolService entityPoolService, long playerId, string playerName, int skin)
        {
            // The model receives EnemyPool itself, so later changes to the pool appear the next
            // time Reset runs.
            var model = new PlayersListWindowViewModel(entityPoolService.EnemyPool);
            model.InitializeModel(playerId,playerName,skin);
            return model;
        }

        public IRentedChunksListWindowViewModel CreateRentedChunksListWindowViewModel(List<IRentedChunk> rentedChunks)
        {
            // UpdateItemList is not called here, so Items stays empty until the reference point is
            // set or UpdateItemList is called.
            var model = new RentedChunksListWindowViewModel(rentedChunks);
            return model;
        }
    }
}
