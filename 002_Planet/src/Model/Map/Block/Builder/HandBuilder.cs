/*
 * Builds the hand mesh: a tall box, 0.5 by 2 by 0.5 units, tilted by a fixed rotation and textured
 * from the current skin. BuildTool runs in a fixed order. SetFace first turns the skin's offset
 * into six texture rectangles. Then the hand atlas material gets the skin texture, each face adds
 * its indices, rotated vertices and UVs, and last come the per-vertex colours. The rectangles sit
 * in static fields, so SetFace must run before BuildFace reads them, and every instance sees the
 * latest values.
 */
using System;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public class HandBuilder : IHandBuilder
    {
        public HandBuilder(IAtlasResources atlasResources, IOptions options, IMeshDataFactory meshDataFactory,
            ISkinService skinService)
        {
            _options = options;
            _meshDataFactory = meshDataFactory;
            _skinService = skinService;
            _atlasResources = atlasResources;
        }

        /// <summary>
        /// The loop in BuildTool follows this order. Each face's numeric value also indexes
        /// Vertices, _baseFaceLight and TexCoords.
        /// </summary>
        protected readonly CubeFace[] Faces = new[]
        {
            CubeFace.Front,
            CubeFace.Back,
            CubeFace.Right,
            CubeFace.Left,
            CubeFace.Top,
            CubeFace.Bottom
        };

        /// <summary>
        /// SetFace writes these and GetFace reads them. They are static, so one instance's SetFace
        /// replaces the rectangles for all instances. Until SetFace first runs they stay
        /// zero-sized.
        /// </summary>
        private static Rect _forward = new Rect(0f, 0f, 0f, 0f);
        private static Rect _back = new Rect(0f, 0f, 0f, 0f);
        private static Rect _right = new Rect(0f, 0f, 0f, 0f);
        private static Rect _left = new Rect(0f, 0f, 0f, 0f);
        private static Rect _up = new Rect(0f, 0f, 0f, 0f);
        private static Rect _down = new Rect(0f, 0f, 0f, 0f);

        /// <summary>
        /// Grey level for each face, read by BuildSimpleFaceLight at index (int)face. It has six
        /// entries, so face values outside 0 to 5 would go out of range.
        /// </summary>
        private readonly byte[] _baseFaceLight = new byte[] {230, 230, 205, 205, 255, 205};

        /// <summary>
        /// Holds two entries per face: x at index face*2 and y at face*2+1. ConvertCoords adds the
        /// scaled skin offset to them and divides by 64.
        /// </summary>
        private static readonly byte[] TexCoords = new byte[]
        {
            13, 5
            , 10, 5
            , 11, 5
            , 12, 5
            , 11, 4
            , 12, 4
        };

        /// <summary>
        /// The getter allocates a new jagged array on every access, including each read inside
        /// BuildFace's loop. Rows are indexed by (int)face, so their order must follow the enum's
        /// numeric values. Each row has four corners of one side of a box spanning x and z from
        /// -0.25 to 0.25 and y from -1 to 1.
        /// </summary>
        private Vector3[][] Vertices
        {
            get
            {
                return new[]
                {
                    new[]
                    {
                        new Vector3(-0.25f, -1f, 0.25f), new Vector3(-0.25f, 1f, 0.25f), new Vector3(0.25f, 1f, 0.25f),
                        new Vector3(0.25f, -1f, 0.25f)
                    },
                    new[]
                    {
                        new Vector3(0.25f, -1f, -0.25f), new Vector3(0.25f, 1f, -0.25f), new Vector3(-0.25f, 1f, -0.25f),
                        new Vector3(-0.25f, -1f, -0.25f)
                    },
                    new[]
                    {
                        new Vector3(0.25f, -1f, 0.25f), new Vector3(0.25f, 1f, 0.25f), new Vector3(0.25f, 1f, -0.25f),
                        new Vector3(0.25f, -1f, -0.25f)
                    },
                    new[]
                    {
                        new Vector3(-0.25f, -1f, -0.25f), new Vector3(-0.25f, 1f, -0.25f), new Vector3(-0.25f, 1f, 0.25f),
                        new Vector3(-0.25f, -1f, 0.25f)
                    },
                    new[]
                    {
                        new Vector3(0.25f, 1f, -0.25f), new Vector3(0.25f, 1f, 0.25f), new Vector3(-0.25f, 1f, 0.25f),
                        new Vector3(-0.25f, 1f, -0.25f)
                    },
                    new[]
                    {
                        new Vector3(-0.25f, -1f, -0.25f), new Vector3(-0.25f, -1f, 0.25f), new Vector3(0.25f, -1f, 0.25f),
                        new Vector3(0.25f, -1f, -0.25f)
                    }
                };
            }
        }

        public IMeshData BuildTool()
        {
            // Must come before BuildFace, because GetFace returns the rectangles this call stores.
            SetFace();
            var mesh = _meshDataFactory.Create();
            // The texture is looked up through the key of the skin pack that owns the skin id
            // stored in the options.
            _atlasResources.HandAtlas.Material.mainTexture =
                _atlasResources.GetSkinTextureByName(_skinService.GetSkinPackBySkinId(_options.Skin).Key);

            for (var i = 0; i < 6; i++)
            {
                var face = Faces[i];
                BuildFace(face, mesh, Vector3.zero);
            }


            // Each call adds four colours, because every Vertices row has four corners. Six calls
            // give 24 colours, one for each of the 24 vertices added above. The face argument only
            // picks the grey level.
            BuildSimpleFaceLight(CubeFace.Top, mesh, Vertices[0].Length);
            BuildSimpleFaceLight(CubeFace.Front, mesh, Vertices[1].Length);
            BuildSimpleFaceLight(CubeFace.Top, mesh, Vertices[2].Length);
            BuildSimpleFaceLight(CubeFace.Top, mesh, Vertices[3].Length);
            BuildSimpleFaceLight(CubeFace.Front, mesh, Vertices[4].Length);
            BuildSimpleFaceLight(CubeFace.Front, mesh, Vertices[5].Length);


            return mesh;
        }

        protected void BuildSimpleFaceLight(CubeFace face, IMeshData mesh, int vertexCount = 4)
        {
            // The colour is opaque grey, with the same byte in the red, green and blue channels.
            var light = _baseFaceLight[(int) face];
            var color = new Color32(light, light, light, 255);

            for (var i = 0; i < vertexCount; i++)
            {
                mesh.Colors.Add(color);
            }
        }

        private readonly IMeshDataFactory _meshDataFactory;
        private readonly ISkinService _skinService;
        private readonly IAtlasResources _atlasResources;

        private void BuildFace(CubeFace face, IMeshData mesh, Vector3 position)
        {
            // Indices are added before the vertices, so their base is the vertex count before this
            // face. Swapping the two calls would point the indices past this face's corners.
            var indices = mesh.GetIndices(_atlasResources.HandAtlas);

            BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
            var uv = GetFace(face);

            var faceInt = (int) face;
            var vert = new Vector3[4];
            // Every corner is turned by the same fixed rotation about the origin. Position is zero
            // here, so no translation follows.
            var rot = Quaternion.Euler(26.3f, 342f, 146f);
            for (var i = 0; i < vert.Length; i++)
            {
                var vertex = Vertices[faceInt][i];
                vert[i] = rot * vertex;
            }
            BuildUtils.AddVertices(mesh.Vertices, vert, position);
            BuildUtils.AddFaceUV(uv, mesh.Uv);
        }

        private readonly IOptions _options;

        private void SetFace()
        {
            // Worked example: a skin offset of (0.25, 0.5) becomes (0.25, 0.5) after the y flip,
            // and (16, 32) after multiplying by 64.
            var coord = CorrectOffset(_skinService.GetSkinPackAndOffsetBySkinId(_options.Skin).Second)*64f;

            foreach (var face in Enum.GetValues(typeof (CubeFace)))
            {
                // Side faces get a rectangle one unit wide and three tall. Cases 4 and 5 recompute
                // it at one by one. With the offset (16, 32) above, the rectangle starts at
                // (TexCoords x + 16, TexCoords y + 32) before the divide by 64.
                var rect = ConvertCoords(TexCoords[(int) face*2], TexCoords[(int) face*2 + 1],
                    coord, 1f, 3f);

                switch ((int) face)
                {
                    case 0:
                        _forward = rect;
                        break;
                    case 1:
                        _back = rect;
                        break;
                    case 2:
                        _right = rect;
                        break;
                    case 3:
                        _left = rect;
                        break;
                    case 4:
                        rect = ConvertCoords(TexCoords[(int) face*2], TexCoords[(int) face*2 + 1], 
                            coord, 1f, 1f);
                        _up = rect;
                        break;
                    case 5:
                        rect = ConvertCoords(TexCoords[(int) face*2], TexCoords[(int) face*2 + 1],
                            coord, 1f, 1f);
                        _down = rect;
                        break;
                }
            }
        }

        /// <summary>
        /// Flips only y, as 1 - y: 0.25 becomes 0.75, while x is unchanged.
        /// </summary>
        private Vector2 CorrectOffset(Vector2 coord)
        {
            return new Vector2(coord.x, (1f - coord.y));
        }

        private Rect GetFace(CubeFace face)
        {
            switch (face)
            {
                case CubeFace.Front:
                    return _forward;
                case CubeFace.Back:
                    return _back;
                case CubeFace.Right:
                    return _right;
                case CubeFace.Left:
                    return _left;
                case CubeFace.Top:
                    return _up;
                case CubeFace.Bottom:
                    return _down;
            }

            // Fallback for any value outside the six named faces: a zero-sized rectangle, so UVs
            // all collapse to the origin.
            return new Rect(0f, 0f, 0f, 0f);
        }

        private Rect ConvertCoords(short x, short y, Vector2 offset, float scaleX = 1, float scaleY = 1)
        {
            // Builds a rectangle in 64-unit grid space and hands it to NGUIMath with a 64 by 64
            // size, which turns it into normalised texture coordinates.
            return NGUIMath.ConvertToTexCoords(new Rect(x + offset.x, y + offset.y, scaleX, scaleY), 64, 64);
        }
    }
}
