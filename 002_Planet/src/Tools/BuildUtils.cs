using System.Collections.Generic;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Mesh helpers of the block builders. A face is a quad of four vertices; call AddFaceIndices
    /// before AddVertices, with the vertex count from before the quad.
    /// </summary>
    public static class BuildUtils
    {
        public static void AddVertices(List<Vector3> destination, Vector3[] vertices, Vector3 offset)
        {
            for (int i = 0; i < vertices.Length; i++)
            {
                destination.Add(vertices[i] + offset);
            }
        }

        /// <summary>
        /// Two triangles (0, 2, 1) and (0, 3, 2): the builders list corners anticlockwise seen
        /// from outside, and Unity draws clockwise triangles.
        /// </summary>
        public static void AddFaceIndices(int vertexCount, List<int> indices)
        {
            indices.Add(vertexCount);
            indices.Add(vertexCount + 2);
            indices.Add(vertexCount + 1);
            indices.Add(vertexCount);
            indices.Add(vertexCount + 3);
            indices.Add(vertexCount + 2);
        }

        /// <summary>
        /// Corners in the builders' order: bottom-left, top-left, top-right, bottom-right.
        /// </summary>
        public static void AddFaceUV(Rect rect, List<Vector2> uv)
        {
            uv.Add(new Vector2(rect.xMin, rect.yMin));
            uv.Add(new Vector2(rect.xMin, rect.yMax));
            uv.Add(new Vector2(rect.xMax, rect.yMax));
            uv.Add(new Vector2(rect.xMax, rect.yMin));
        }

        public static void AddFaceUV(List<Vector2> uvs, List<Vector2> uv)
        {
            uv.AddRange(uvs);
        }
    }
}
