/*
 * Survival user input service plus release support and an explicit Stop call.
 */
using Uniject.Interface;

namespace Planet.Service.UserInput
{
    public interface ITutorialUserInputService : IReleasable, ISurvivalUserInputService, IUserInputService 
    {
        void Stop();
    }
}
