// Stand-in for the Uniject fork: the interfaces the game codes against.
using System.Collections.Generic;
using UnityEngine;

namespace Uniject
{
    public interface ITestableComponent
    {
        bool Enabled { get; set; }
        TestableGameObject Obj { get; }
    }

    public interface ITransform
    {
        Vector3 LocalPosition { get; set; }
        Quaternion LocalRotation { get; set; }
        Vector3 LocalScale { get; set; }
        Vector3 Position { get; set; }
        Quaternion Rotation { get; set; }
        ITransform Parent { get; set; }
        Transform Transform { get; }
        void LookAt(Vector3 worldPosition);
    }

    public interface IFactory<T>
    {
        T Create();
        T Create(string name);
        void Release(T item);
    }
}

namespace Uniject.Interface
{
    /// <summary>
    /// Unhooks itself and hands back the objects it owned, which the releaser releases in turn.
    /// </summary>
    public interface IReleasable
    {
        IList<IReleasable> Release();
    }
}
