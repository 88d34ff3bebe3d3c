/*
 * Declares the creative entity pool service type, which adds nothing to IEntityPoolService.
 */
namespace Planet.Service.EntityPool
{
    public interface ICreativeEntityPoolService : IEntityPoolService
    {
    }
}
