/*
 * Builds the view models for the craft window and for the players and rented-chunks list windows.
 * A recipe list with a craft group, or a single recipe, each yields a list of models. The players
 * window needs the entity pool plus the player's id, name and skin, and the rented-chunks window
 * needs the list of rented chunks.
 */
using System.Collections.Generic;

using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.Map;
using Planet.Model.Network;
using Planet.Model.Options;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow;
using Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Service.EntityPool;
using Planet.View.Entity;
using Planet.Tools.Map;

namespace Planet.Model.View
{
    public interface IViewModelFactory
    {
        IList<ICraftRecipesListViewModel> CreateCraftRecipesListViewModel(IList<IRecipe> list, CraftGroup craftGroup);

        IList<ICraftButtonViewModel> CreateCraftButtonModel(IRecipe recipe);

        IPlayersListWindowViewModel CreatePlayersListWindowViewModel(IEntityPoolService entityPoolService, long playerId, string playerName, int skin);

        IRentedChunksListWindowViewModel CreateRentedChunksListWindowViewModel(List<IRentedChunk> rentedChunks);
    }
}
