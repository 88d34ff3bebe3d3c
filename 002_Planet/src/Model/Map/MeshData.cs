/*
 * Collects geometry for one Unity mesh and uploads it in one step. Callers fill Vertices, Uv and
 * Colors, and add triangle indices per atlas through GetIndices; Rotate and Translate can then
 * adjust the vertices in place. Prepare copies everything into arrays sorted by atlas type, and
 * ToMesh applies those arrays to the mesh and renderer. Every ToMesh call ends in Dispose, which
 * wipes all data and raises Disposing, so an instance must be refilled before it is used again.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Atlas;
using Planet.Enums;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map
{
    public class MeshData : IMeshData
    {
        public static readonly IMeshData Empty = new MeshData();

        private Color32[] _colorsArray;
        private Vector3[] _verticesArray;
        private Vector2[] _uvArray;
        private int[][] _indicesArray;
        /// <summary>
        /// Set by Prepare and reset by Clear; while it is true, the cached arrays are used and
        /// later list edits are ignored.
        /// </summary>
        private bool _isPrepared;
        private Material[] _materialsArray;

        public List<Vector3> Vertices
        {
            get;
            private set;
        }

        public List<Vector2> Uv
        {
            get;
            private set;
        }

        public List<Color32> Colors
        {
            get;
            private set;
        }

        /// <summary>
        /// Holds one entry per atlas type, with its material and index list; each value repeats its
        /// AtlasType so Prepare can sort the values in key order.
        /// </summary>
        private readonly IndexedDictionary<AtlasType, MaterialIndices> _materialIndices = new IndexedDictionary<AtlasType, MaterialIndices>();

        /// <summary>
        /// The first request for an atlas type creates the entry and captures that atlas's
        /// material; later calls with the same type return the same list and ignore the new atlas's
        /// material.
        /// </summary>
        public List<int> GetIndices(IAtlas atlas)
        {
            if (!_materialIndices.ContainsKey(atlas.Type))
            {
                _materialIndices.Add(atlas.Type, new MaterialIndices
                {
                    AtlasType = atlas.Type,
                    Material = atlas.Material,
                    Indices = new List<int>()
                });
            }

            return _materialIndices[atlas.Type].Indices;
        }
        public event Action<IMeshData> Disposing;

        public MeshData()
        {
            Vertices = new List<Vector3>();
            Uv = new List<Vector2>();
            Colors = new List<Color32>();
        }

        private void Clear()
        {
            _isPrepared = false;
            _verticesArray = null;
            _uvArray = null;
            _colorsArray = null;
            _indicesArray = null;
            _materialsArray = null;

            Vertices.Clear();
            Uv.Clear();
            Colors.Clear();
            _materialIndices.Clear();
        }

        public bool ToMesh(Mesh mesh, MeshRenderer renderer)
        {
            if (mesh == null)
            {
                mesh = new Mesh();
            }

            // With no vertices this is a colour-only update: the colour count must equal the
            // mesh's current vertex count (e.g. 24 colours for 24 vertices), otherwise the data is
            // dropped and false is returned; with no colours either, the mesh is just cleared.
            if (Vertices.Count == 0)
            {
                if (Colors.Count > 0)
                {
                    if (Colors.Count == mesh.vertexCount)
                    {
                        mesh.colors32 = _colorsArray;
                    }
                    else
                    {
                        Logger.LogWarning(Logger.LogComponents.Map, "Mesh is invalid! meshData colors: " + Colors.Count + ", mesh vertices: " + mesh.vertexCount);
                        Dispose();
                        return false;
                    }
                }
                else
                {
                    mesh.Clear();
                }
            }
            else
            {
                // Clearing first drops the old triangles, so a vertex array of a different size
                // leaves no indices pointing past the new vertices.
                mesh.Clear();

                Prepare();

                mesh.vertices = _verticesArray;
                mesh.colors32 = _colorsArray;
                mesh.uv = _uvArray;
                // Set before SetTriangles; submesh i takes the indices of the i-th sorted atlas
                // type and pairs with material i on the renderer.
                mesh.subMeshCount = _materialIndices.Count;
                renderer.materials = _materialsArray;

                for (int i = 0; i < _materialIndices.Count; i++)
                {
                    mesh.SetTriangles(_indicesArray[i], i);
                }
            }

            Dispose();
            return true;
        }

        public bool ToMesh(Mesh mesh, MeshRenderer renderer, out AtlasType atlasType)
        {
            // The types are OR-ed before ToMesh runs, because ToMesh empties _materialIndices;
            // entries A and B give A | B, and no entries give None.
            atlasType = AtlasType.None;
            for (int i = 0; i < _materialIndices.Count; i++)
            {
                atlasType |= _materialIndices.Keys[i];
            }

            var res = ToMesh(mesh, renderer);

            return res;
        }

        /// <summary>
        /// Rotation is about the origin, so calling it before or after Translate gives different
        /// results.
        /// </summary>
        public void Rotate(Quaternion rotation)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                Vertices[i] = rotation * Vertices[i];
            }
        }
        
        public void Translate(Vector3 translate)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                Vertices[i] += translate;
            }
        }
        

        public void Prepare()
        {
            if (_isPrepared)
            {
                return;
            }

            _verticesArray = Vertices.ToArray();
            _colorsArray = Colors.ToArray();
            _uvArray = Uv.ToArray();
            _materialsArray = new Material[_materialIndices.Count];
            _indicesArray = new int[_materialIndices.Count][];

            // Keys and values are sorted separately by the same ordering, so Keys[i] and Values[i]
            // still describe the same entry.
            _materialIndices.Keys.Sort();
            _materialIndices.Values.Sort((a, b) => a.AtlasType.CompareTo(b.AtlasType));

            for (int i = 0; i < _materialIndices.Count; i++)
            {
                _materialsArray[i] = _materialIndices.Values[i].Material;
                _indicesArray[i] = _materialIndices.Values[i].Indices.ToArray();
            }

            _isPrepared = true;
        }
        
        public void Dispose()
        {
            Clear();
            OnDisposing();
        }

        private void OnDisposing()
        {
            if (Disposing != null)
            {
                Disposing(this);
            }
        }

        /// <summary>
        /// After Prepare this overwrites the sorted material array; before Prepare it changes each
        /// entry's material, which the next Prepare copies.
        /// </summary>
        public void SetGrayscaledMaterials(IAtlasResources atlasResources)
        {
            for (int i = 0; i < _materialIndices.Count; i++)
            {
                if (_isPrepared)
                {
                    _materialsArray[i] = atlasResources.GetGrayscaledMaterialsByAtlasType(_materialIndices.Keys[i]);
                }
                else
                {
                    _materialIndices.Values[i].Material = atlasResources.GetGrayscaledMaterialsByAtlasType(_materialIndices.Keys[i]);
                }

            }
        }

        private class MaterialIndices
        {
            public AtlasType AtlasType { get; set; }
            public Material Material { get; set; }
            public List<int> Indices { get; set; }
        }
    }
}
