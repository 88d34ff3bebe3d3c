/*
 * Thin wrapper over the direction arrow view: the constructor gives the view the player's head
 * transform once, and later show, close, rotation and visibility calls go straight to the view.
 */
#region using
using Planet.Controller.Entity;
using Planet.View.Game.Survival;
using UnityEngine;
#endregion

namespace Planet.Controller.Game.Survival
{
    public class DirectionArrowController : IDirectionArrowController
    {
        private readonly IDirectionArrowView _view;

        public DirectionArrowController(IDirectionArrowView view, IPlayerController playerController)
        {
            _view = view;
            _view.SetPlayerTransform(playerController.Head);
        }
        public bool IsShown
        {
            get { return _view.IsShown; }
        }

        public void Close()
        {
            _view.Close();
        }

        public void SetInitialRotate(Vector3 rotation)
        {            
            _view.SetRotation(rotation);
        }

        public void Show()
        {
            _view.Show();
        }
    }
}
