/*
 * Holds extension methods that walk a Transform hierarchy depth-first. They find the first or all
 * descendants by name or tag, set a layer on the whole tree, and gather or destroy components of a
 * type under a transform. Every search starts at the children, so the parent itself is never
 * matched or searched for components. Each child is checked before its own subtree and before the
 * next sibling, which sets the order of results.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Some helping things for Transforms
/// </summary>
public static class TransformExtensions
{
    /// <summary>
    /// Find the child in the transform recursively
    /// </summary>
    /// <param name="parent">Parent.</param>
    /// <param name="name">Name of Child to find.</param>
    public static Transform FindChildRecursively(this Transform parent, string name)
    {
        if (parent == null)
        {
            throw new ArgumentNullException("parent");
        }

        for (var i = 0; i < parent.childCount; i++)
        {
            // Pre-order: a match deep inside child 0 wins over a direct child 1 with the same
            // name.
            if (parent.GetChild(i).name == name)
            {
                return parent.GetChild(i);
            }

            var result = parent.GetChild(i).FindChildRecursively(name);
            if (result != null)
            {
                return result;
            }
        }

        // Null when no descendant matches; the parent's own name is never compared.
        return null;
    }

    public static Transform FindChildTagRecursively(this Transform parent, string tag)
    {
        if (parent == null)
        {
            throw new ArgumentNullException("parent");
        }

        for (var i = 0; i < parent.childCount; i++)
        {
            if (parent.GetChild(i).CompareTag(tag))
            {
                return parent.GetChild(i);
            }

            var result = parent.GetChild(i).FindChildTagRecursively(tag);
            if (result != null)
            {
                return result;
            }
        }

        return null;
    }

    public static Transform[] FindChildrenRecursively(this Transform parent, string name)
    {
        if (parent == null)
        {
            throw new ArgumentNullException("parent");
        }

        // Empty array when nothing matches; matches appear in pre-order.
        var children = new List<Transform>();

        for (var i = 0; i < parent.childCount; i++)
        {
            if (parent.GetChild(i).name == name)
            {
                children.Add(parent.GetChild(i));
            }

            // The worker keeps the same check-then-descend order for deeper levels, without the
            // null check.
            FindChildrenRecursivelyWorker(parent.GetChild(i), name, children);
        }

        return children.ToArray();
    }

    private static void FindChildrenRecursivelyWorker(Transform parent, string name,
        ICollection<Transform> result)
    {
        for (var i = 0; i < parent.childCount; i++)
        {
            if (parent.GetChild(i).name == name)
            {
                result.Add(parent.GetChild(i));
            }

            FindChildrenRecursivelyWorker(parent.GetChild(i), name, result);
        }
    }

    /// <summary>
    /// This method changes the layers for the whole hierarchy recursively
    /// </summary>
    /// <param name="parent">Parent.</param>
    /// <param name="name">Layer name</param>
    public static void ChangeLayersRecursively(this Transform parent, string name)
    {
        var layer = LayerMask.NameToLayer(name);
        parent.ChangeLayersRecursively(layer);
    }

    public static void ChangeLayersRecursively(this Transform parent, int layer)
    {
        // The parent's own layer is set as well, unlike the searches that skip the parent.
        parent.gameObject.layer = layer;

        foreach (Transform child in parent)
        {
            // Set here and again at the start of the recursive call; either one covers the child.
            child.gameObject.layer = layer;
            child.ChangeLayersRecursively(layer);
        }
    }

    public static T[] GetComponentsInChildrenRecursively<T>(this Transform parent) where T : Component
    {
        if (parent == null)
        {
            throw new ArgumentNullException("parent");
        }

        var result = new List<T>();

        for (var i = 0; i < parent.childCount; i++)
        {
            // The walk goes through transforms, so inactive children are included, and the
            // parent's own components are left out.
            result.AddRange(parent.GetChild(i).GetComponents<T>());
            GetComponentsInChildrenRecursivelyWorker(parent.GetChild(i), result);
        }

        return result.ToArray();
    }

    private static void GetComponentsInChildrenRecursivelyWorker<T>(Transform parent, List<T> result)
        where T : Component
    {
        for (var i = 0; i < parent.childCount; i++)
        {
            result.AddRange(parent.GetChild(i).GetComponents<T>());
            GetComponentsInChildrenRecursivelyWorker(parent.GetChild(i), result);
        }
    }

    public static void DestroyComponentRecursively<T>(this Transform trans)
        where T : Component
    {
        // Only components on descendants are destroyed; those on trans itself stay. Object.Destroy
        // takes effect at the end of the frame.
        var comps = trans.GetComponentsInChildrenRecursively<T>();
        for (var i = 0; i < comps.Length; i++)
        {
            UnityEngine.Object.Destroy(comps[i]);
        }
    }
}
