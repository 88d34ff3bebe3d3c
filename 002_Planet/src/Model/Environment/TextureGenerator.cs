namespace Planet.Model.Environment
{
    using Planet.Model.Atlas;
    using Planet.Model.Map;
    using Planet.Tools;
    using Planet.Tools.Map;
    using UnityEngine;

    /// <summary>
    /// Generates procedural infinite texture via inverted noise function and render it into single mesh
    /// Generated texture hase a white color (1), over black transparent background (0)
    /// </summary>
    public class TextureGenerator : ITextureGenerator
    {
        private readonly IMeshDataFactory _meshDataFactory;

        public TextureGenerator(IMeshDataFactory meshDataFactory)
        {
            _meshDataFactory = meshDataFactory;
        }

        // Texture cell vertices
        private static readonly Vector3[] TextureCellVertices = new[]
            {
                new Vector3( -0.5f, -0.5f, -0.5f ),
                new Vector3( -0.5f, -0.5f, 0.5f ),
                new Vector3( 0.5f, -0.5f, 0.5f ),
                new Vector3( 0.5f, -0.5f, -0.5f ),
            };

        /// <summary>
        /// Generates procedural infinite texture via inverted noise function
        /// Generated texture hase a white color (1), over black transparent background (0)
        /// </summary>
        public byte[][] GenerateTexture(int size, float density)
        {
            const float scale = 5F;
            const int maxRange = 10000;

            var texture = new byte[size][];
            // A random offset into the noise field gives a different cloud on each call.
            var offset = Random.Range(-maxRange, maxRange);
            var halfSize = size / 2;

            var pointVector = new Vector2i(halfSize, halfSize);
            var r2 = halfSize * halfSize;

            for (var x = 0; x < size; x++)
            {
                texture[x] = new byte[size];

                var ofx = x + offset;

                for (var y = 0; y < size; y++)
                {
                    var value = PerlinSimplexNoise.noise(ofx / scale, (y + offset) / scale);
                    // straighten the edges
                    value = (value * (Vector2i.DistanceSquared(pointVector, new Vector2i(x, y)) / (float)r2) * 2F).Clamp01();
                    // A higher density marks more cells; 0 or less marks none.
                    if (value < density)
                    {
                        texture[x][y] = 1;
                    }
                }
            }

            return texture;
        }

        /// <summary>
        /// Generates mesh from generated texture
        /// </summary>
        public IMeshData RenderTexture(byte[][] texture, IAtlas material)
        {
            var meshData = _meshDataFactory.Create();
            var indices = meshData.GetIndices(material);

            for (var x = 0; x < texture.GetLength(0); x++)
            {
                for (int y = 0; y < texture[x].Length; y++)
                {
                    if (texture[x][y] != 0)
                    {
                        // Indices are added before the vertices so that they use the vertex count
                        // from before this cell.
                        BuildUtils.AddFaceIndices(meshData.Vertices.Count, indices);
                        BuildUtils.AddVertices(meshData.Vertices, TextureCellVertices, new Vector3(x, 0, y));
                    }
                }
            }

            return meshData;
        }
    }
}
