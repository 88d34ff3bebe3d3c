/*
 * Factory with one method, which creates a keyboard input service.
 */
namespace Planet.Service.UserInput
{
    public interface IInputServiceFactory
    {
        IKeyboardInputService CreateKeyboardInputService();
    }
}
