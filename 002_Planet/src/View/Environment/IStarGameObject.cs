/*
 * Star object that exposes its mesh filter, transform and local scale and can destroy itself.
 */
using Uniject;
using UnityEngine;

namespace Planet.View.Environment
{
    public interface IStarGameObject
    {
        MeshFilter MeshFilter { get; }
        
        void Destroy();
        ITransform Transform { get; }
        Vector3 LocalScale { get; set; }    
    }
}
