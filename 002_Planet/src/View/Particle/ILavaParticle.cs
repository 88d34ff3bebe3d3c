/*
 * Empty IParticle subtype; it has no members beyond those IParticle declares.
 */
namespace Planet.View.Particle
{
    public interface ILavaParticle : IParticle
    {
    }
}
