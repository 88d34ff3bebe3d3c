/*
 * Builds sky objects: clouds get a procedurally generated mesh, and stars come straight from the
 * Ninject kernel.
 */
namespace Planet.Model.Environment
{
    using Ninject;
    using Planet.Model.Atlas;
    using Planet.View.Environment;

    public class EnvironmentGameObjectFactory : IEnvironmentGameObjectFactory
    {
        private readonly IKernel _kernel;
        private readonly ITextureGenerator _textureGenerator;
        private readonly IAtlasResources _atlasResources;

        public EnvironmentGameObjectFactory(IKernel kernel, ITextureGenerator textureGenerator, IAtlasResources atlasResources)
        {
            _kernel = kernel;
            _textureGenerator = textureGenerator;
            _atlasResources = atlasResources;
        }

        public ICloudGameObject GetCloud(int cloudSize, float density)
        {
            // The generator marks a cell when its noise value is below density and emits one quad
            // per marked cell. A cloud with no marked cells has no vertices, so GetCloud returns
            // null and callers must handle that.
            var meshData = _textureGenerator.RenderTexture(_textureGenerator.GenerateTexture(cloudSize, density), _atlasResources.CloudsAtlas);

            if (meshData.Vertices.Count > 0)
            {
                var cloud = _kernel.Get<ICloudGameObject>();

                meshData.ToMesh(cloud.MeshFilter.mesh, cloud.Renderer);
                // Fills the uv array with one zero vector per vertex, so every vertex samples
                // texture coordinate (0, 0).
                cloud.MeshFilter.mesh.uv = new UnityEngine.Vector2[cloud.MeshFilter.mesh.vertices.Length];

                return cloud;
            }
            return null;
        }

        public IStarGameObject GetStar()
        {
            return _kernel.Get<IStarGameObject>();
        }
    }
}
