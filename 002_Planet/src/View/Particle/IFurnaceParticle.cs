/*
 * One of three empty IParticle subtypes, distinguished from the others only by type.
 */
namespace Planet.View.Particle
{
    public interface IFurnaceParticle : IParticle
    {
    }
}
