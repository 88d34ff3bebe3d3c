/*
 * A mesh-building buffer of vertices, UVs and colors with index lists per atlas. It can be
 * rotated, translated and prepared, then copied into a Unity Mesh and MeshRenderer.
 */
using System;
using Planet.Model.Atlas;
using UnityEngine;
using System.Collections.Generic;
using Planet.Enums;

namespace Planet.Model.Map {
    public interface IMeshData {
        event Action<IMeshData> Disposing;
        List<Vector3> Vertices { get; }
        List<Vector2> Uv { get; }
        List<Color32> Colors { get; }

        List<int> GetIndices(IAtlas atlas);
        bool ToMesh(Mesh mesh, MeshRenderer renderer);
        /// <summary>
        /// Same copy as the other ToMesh, but also returns an AtlasType through out.
        /// </summary>
        bool ToMesh(Mesh sharedMesh, MeshRenderer _renderer, out AtlasType atlasTypes);
        void Rotate(Quaternion rotation);
        void Translate(Vector3 translate);
        void Prepare();
        void Dispose();

        /// <summary>
        /// Takes the atlas resources, which offer GetGrayscaledMaterialsByAtlasType.
        /// </summary>
        void SetGrayscaledMaterials(IAtlasResources atlasResources);
    }
}
