/*
 * Joins ITestableComponent and IReleasable into one type without adding any members.
 */
using Uniject;
using Uniject.Interface;

namespace Planet.View.Game.Shared
{
    public interface IRuntimeInstantiatedItem : ITestableComponent, IReleasable
    {
    }
}
