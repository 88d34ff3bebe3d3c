/*
 * Connection service contract: Connect, the disconnect variants and Stop drive the connection, and
 * IsConnected reports its state. Events announce success, interruption, network errors,
 * reconnecting, required client updates and sent actions.
 */
namespace Planet.Controller.Network
{
    using System;
    using Planet.Enums;

    using protocol;

    public interface IConnectionService
    {
        event Action<bool> ConnectingInterrupted;

        event Action<bool> ConnectionSuccessful;

        event Action NetworkErrorHappened;

        event Action PerformQuit;

        event Action Reconnecting;

        /// <summary>
        /// The urgency is one of the two ClientUpdateUrgency values and is paired with a string.
        /// </summary>
        event Action<ClientUpdateUrgency, string> UpdateNeeded;

        event Action ConnectionLostDialogShown;

        /// <summary>
        /// Occurred after successfull send (but not receive) of previously queued action
        /// </summary>
        event Action<ProtoAction> ActionSent;

        bool GameWithFocus { get; set; }

        bool IsConnected { get; }

        /// <summary>
        /// connectingToTheOtherServer defaults to false.
        /// </summary>
        void Stop(bool connectingToTheOtherServer = false);

        void Connect();

        void Disconnect();

        void GracefulDisconnect();

        void ProcessSpinnerInterrupt(bool process);

        void ForceDisconnect();

        void UserActivity();
    }
}
