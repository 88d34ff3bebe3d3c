/*
 * Armor toolbox window contract: the shared toolbox window members, an ArmorChanged event carrying
 * an int, and UpdateWeapon.
 */
namespace Planet.Controller.Game.Toolbox.ArmorWindow
{
    using System;
    using Planet.Controller.Game.Toolbox.CraftWindow;
    using Uniject.Interface;

    public interface IArmorWindowController : IReleasable, IToolboxWindowController, IInteractableViewController, IViewController
    {
        event Action<int> ArmorChanged;

        void UpdateWeapon();
    }
}
