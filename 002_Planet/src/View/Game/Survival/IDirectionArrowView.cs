/*
 * Arrow view that can be shown or closed, rotated, and tied to the player's head transform.
 */
using Uniject;
using UnityEngine;


namespace Planet.View.Game.Survival
{
    public interface IDirectionArrowView : ITestableComponent
    {
        void Show();
        void Close();
        void SetRotation( Vector3 initialRotate );
        bool IsShown { get; }
        void SetPlayerTransform( ITransform head );
    }
}
