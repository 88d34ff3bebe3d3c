/*
 * Turns an item's atlas rectangle into a thin slab. It has a front quad and a back quad, 1/16
 * apart, plus strips along every texel row and column on both sides, so the edges show the
 * sprite's colours. Every quad goes through AddVertexWithUV, which shares the item atlas index
 * list and centres the geometry. After all quads, one white colour per vertex is added, then the
 * mesh is rotated and translated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject.Modules;
using UnityEngine;
using Planet.Model.Atlas;
using Planet.Model.Map.Item;
using Planet.Tools;

namespace Planet.Model.Map.Block.Builder
{
    class ItemBuilder : IItemBuilder
    {
        private const float Thickness = 1f / 16f;
        private const float MinusThickness = -1f / 16f;
        /// <summary>
        /// These scale the rectangle's UV span into a strip count: one strip per 1/512 of the span.
        /// </summary>
        private const int Width = 512;
        private const int Height = 512;
        private readonly IAtlasResources _atlasResources;
        private readonly IMeshDataFactory _meshDataFactory;

        public ItemBuilder(IAtlasResources atlasResources, IMeshDataFactory meshDataFactory)
        {
            _atlasResources = atlasResources;
            _meshDataFactory = meshDataFactory;
        }

        public IMeshData BuildItem(Item.Item item, Vector3 offset, Vector3 rotation)
        {
            var mesh = _meshDataFactory.Create();
            
            var face = item.GetFace();
            var rX = face.xMin;
            var uX = face.xMax;
            var rY = face.yMin;
            var uY = face.yMax;

            var uvs = new List<Vector2>();

            Vector3[] vertices;
            // Example: a span of 0.03125 gives 16 strips. The loops compare an int with these
            // floats, so a fractional count rounds up by one strip, and a zero span gives no
            // strips, only the two flat quads.
            var coordWidth = Width * (uX - rX);
            var coordHeight = Height * (uY - rY);

            for (var i = 0; i < coordHeight; i++)
            {
                // Float division, because coordHeight is a float. uvY runs from uY toward rY, and
                // the 1/1024 subtraction moves the sample slightly off the row boundary.
                var persentX = i / coordHeight;
                var uvY = uY + (rY - uY) * persentX - 1f / 1024f;

                var oneHalfY = (persentX + 1f / coordHeight);

                // A horizontal strip at the top edge of row i, spanning x from 0 to 1 and z from 0
                // to -1/16.
                vertices = new[]
                {
                    new Vector3(0f, oneHalfY, 0f),
                    new Vector3(1f, oneHalfY, 0f),
                    new Vector3(1f, oneHalfY, MinusThickness),
                    new Vector3(0f, oneHalfY, MinusThickness)
                };

                uvs.Add(new Vector2(uX, uvY));
                uvs.Add(new Vector2(rX, uvY));
                uvs.Add(new Vector2(rX, uvY));
                uvs.Add(new Vector2(uX, uvY));

                AddVertexWithUV(mesh, vertices, uvs);
                uvs.Clear();
            }

            // The same rows again, placed at each row's bottom edge with the corner order
            // reversed, so these strips face the other way.
            for (var i = 0; i < coordHeight; i++)
            {
                var persentX = i / coordHeight;
                var uvY = uY + (rY - uY) * persentX - 1f / 1024f;

                vertices = new[]
                {
                    new Vector3(1f, persentX, 0f),
                    new Vector3(0f, persentX, 0f),
                    new Vector3(0f, persentX, MinusThickness),
                    new Vector3(1f, persentX, MinusThickness)
                };

                uvs.Add(new Vector2(rX, uvY));
                uvs.Add(new Vector2(uX, uvY));
                uvs.Add(new Vector2(uX, uvY));
                uvs.Add(new Vector2(rX, uvY));

                AddVertexWithUV(mesh, vertices, uvs);
                uvs.Clear();
            }

            // The column strips: vertical planes at the right edge of column i. uvX walks from uX
            // toward rX in the same way uvY walks the rows.
            for (var i = 0; i < coordWidth; i++)
            {
                var persentY = i / coordWidth;
                var uvX = uX + (rX - uX) * persentY - 1f / 1024f;

                var oneHalfY = (persentY + 1f / coordWidth);

                vertices = new[]
                {
                    new Vector3(oneHalfY, 1f, MinusThickness),
                    new Vector3(oneHalfY, 1f, 0f),
                    new Vector3(oneHalfY, 0f, 0f),
                    new Vector3(oneHalfY, 0f, MinusThickness)
                };

                uvs.Add(new Vector2(uvX, rY));
                uvs.Add(new Vector2(uvX, rY));
                uvs.Add(new Vector2(uvX, uY));
                uvs.Add(new Vector2(uvX, uY));

                AddVertexWithUV(mesh, vertices, uvs);
                uvs.Clear();
            }

            // Column strips at each column's left edge, with reversed order and swapped UV ends.
            for (var i = 0; i < coordWidth; i++)
            {
                var persentY = i / coordWidth;
                var uvX = uX + (rX - uX) * persentY - 1f / 1024f;

                vertices = new[]
                {
                    new Vector3(persentY, 0f, MinusThickness),
                    new Vector3(persentY, 0f, 0f),
                    new Vector3(persentY, 1f, 0f),
                    new Vector3(persentY, 1f, MinusThickness)
                };

                uvs.Add(new Vector2(uvX, uY));
                uvs.Add(new Vector2(uvX, uY));
                uvs.Add(new Vector2(uvX, rY));
                uvs.Add(new Vector2(uvX, rY));

                AddVertexWithUV(mesh, vertices, uvs);
                uvs.Clear();
            }

            // Back quad at z = -1/16. Like the strips, it maps x = 0 to uX and y = 0 to uY, so the
            // faces and edges line up.
            vertices = new[]
            {
                new Vector3(0f, 1f, MinusThickness),
                new Vector3(1f, 1f, MinusThickness),
                new Vector3(1f, 0f, MinusThickness),
                new Vector3(0f, 0f, MinusThickness)
            };

            uvs.Add(new Vector2(uX, rY));
            uvs.Add(new Vector2(rX, rY));
            uvs.Add(new Vector2(rX, uY));
            uvs.Add(new Vector2(uX, uY));

            AddVertexWithUV(mesh, vertices, uvs);
            uvs.Clear();

            // Front quad at z = 0, with the corner order reversed from the back quad.
            vertices = new[]
            {
                new Vector3(0f, 0f, 0f),
                new Vector3(1f, 0f, 0f),
                new Vector3(1f, 1f, 0f),
                new Vector3(0f, 1f, 0f),
            };

            uvs.Add(new Vector2(uX, uY));
            uvs.Add(new Vector2(rX, uY));
            uvs.Add(new Vector2(rX, rY));
            uvs.Add(new Vector2(uX, rY));

            AddVertexWithUV(mesh, vertices, uvs);
            uvs.Clear();

            // Adds a colour for every vertex in the mesh, so it must run after the last quad is
            // added. Rotate is applied before Translate.
            BuildSimpleFaceLight(mesh);
            mesh.Rotate(Quaternion.Euler(rotation));
            mesh.Translate(offset);
            return mesh;
        }



        private void AddVertexWithUV(IMeshData meshData, Vector3[] vertices, List<Vector2> uvCoord)
        {
            var indices = meshData.GetIndices(_atlasResources.ItemAtlas);
            BuildUtils.AddFaceIndices(meshData.Vertices.Count, indices);
            // The fixed offset centres the slab on the origin. x and y move from 0..1 to
            // -0.5..0.5, and z moves from -1/16..0 to -1/32..1/32, so the later rotation pivots
            // about the middle.
            BuildUtils.AddVertices(meshData.Vertices, vertices, new Vector3(-0.5f, -0.5f, 1f / 32f));
            BuildUtils.AddFaceUV(uvCoord, meshData.Uv);
        }

        protected void BuildSimpleFaceLight(IMeshData mesh)
        {
            // Pure white, so the item's texture colours pass through unchanged for every vertex.
            var color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);

            for (int i = 0; i < mesh.Vertices.Count; i++)
            {
                mesh.Colors.Add(color);
            }
        }
    }
}
