/*
 * Contract for a direction arrow that shows, closes, reports whether it is shown and takes an
 * initial rotation.
 */
using UnityEngine;

namespace Planet.Controller.Game.Survival
{
    public interface IDirectionArrowController
    {
        bool IsShown { get; }

        void Close();

        void SetInitialRotate(Vector3 rotation);

        void Show();
    }
}
