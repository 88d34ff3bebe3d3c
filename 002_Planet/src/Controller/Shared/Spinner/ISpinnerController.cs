namespace Planet.Controller.Shared.Spinner
{
    using System;
    using Planet.Enums;
    using Planet.Tools.Map;
    using UnityEngine;

    /// <summary>
    /// Responsible for collecting user's inputs from the generic waiting spinner
    /// </summary>
    public interface ISpinnerController : IInteractableViewController, IViewController
    {
        /// <summary>
        /// Raised with the type of waiting that the user interrupted.
        /// </summary>
        event Action<WaitingType> Interrupted;

        /// <summary>
        /// Shows the spinner
        /// </summary>
        /// <param name="waitingType">waiting type interruptable by the user</param>
        /// <param name="waitingSeconds">Amount of seconds before the user can interrupt the waiting</param>
        void Show(WaitingType waitingType = WaitingType.None, long waitingSeconds = 3);
    }
}
