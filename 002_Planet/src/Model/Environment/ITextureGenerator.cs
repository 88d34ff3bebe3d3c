/*
 * Generates a jagged byte grid from a size and density, then renders such a grid into mesh data
 * with an atlas.
 */
using Planet.Model.Atlas;
using Planet.Model.Map;

namespace Planet.Model.Environment {
    public interface ITextureGenerator {
        byte[][] GenerateTexture(int size, float density);
        IMeshData RenderTexture(byte[][] texture, IAtlas material);
    }
}
