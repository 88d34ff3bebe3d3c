/*
 * Marks a distinct kind of IParticle without adding any members to it.
 */
namespace Planet.View.Particle
{
    public interface ITorchParticle : IParticle
    {
    }
}
