/*
 * Progress bar contract with an int value that can be set outright (SetProgress, ProgressBarValue)
 * or shifted by a signed difference (ChangeProgress).
 */
namespace Planet.Controller.ProgressBar
{
    public interface IProgressBarController : IInteractableViewController, IViewController
    {
        int ProgressBarValue { get; set; }

        void Show();

        void SetProgress(int value);

        void ChangeProgress(int diff);

        void ProcessEscapePress(bool state);
    }
}
