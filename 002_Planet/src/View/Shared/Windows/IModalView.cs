/*
 * Modal window contract that adds a settable Vector3 position.
 */
using Uniject;
using UnityEngine;

namespace Planet.View.Shared.Windows
{
    public interface IModalView : ITestableComponent, IInteractableView, IOffsettableView
    {
        Vector3 Position { get; set; }
    }
}
