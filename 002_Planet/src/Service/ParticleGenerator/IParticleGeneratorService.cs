/*
 * Activate and Deactivate particle generation; Dispose is declared here, not inherited from
 * IDisposable.
 */
namespace Planet.Service.ParticleGenerator
{
    public interface IParticleGeneratorService
    {
        void Activate();

        void Deactivate();

        void Dispose();
    }
}
