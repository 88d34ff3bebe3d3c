/*
 * Marker interface uniting IReleasable and IUserInputService; it declares no members of its own.
 */
using Uniject.Interface;

namespace Planet.Service.UserInput
{
    public interface ICreativeUserInputService : IReleasable, IUserInputService
    {
    }
}
