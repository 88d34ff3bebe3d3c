/*
 * One chunk button in the rent view: Initialize places it inside a container at a position and
 * size, and a click reports its rent status.
 */
using System;
using Planet.Enums.View;
using Uniject;
using Vector3 = UnityEngine.Vector3;

namespace Planet.View.RentChunkView
{
    public interface IChunkButton : ITestableComponent
    {
        event Action<ChunkRentStatus> Clicked;

        ChunkRentStatus Rentability { get; set; }
        bool Selected { get; set; }
        void Initialize(ITransform buttonsContainer, Vector3 position, float size);
    }

}
