/*
 * Overrides Send so that tutorial actions go to a local Sent event for observers instead of the
 * base send path.
 */
using Planet.Controller;
using Planet.Model.Network.Protobuf.Action;
using Planet.Service.Network;
using System;

namespace Planet.Service.Tutorial
{
    public class TutorialProcessActionService : ProcessActionService, ITutorialProcessActionService
    {
        public TutorialProcessActionService(IActionFactory actionFactory, IThreadController threadController) : base(actionFactory, threadController) { }

        public event Action<ProtoAction> Sent;

        void OnSent(ProtoAction protoAction)
        {
            var handler = Sent;
            if (handler != null) handler(protoAction);
        }

        /// <summary>
        /// Null actions are dropped; ignoreGameState has no effect here, and the base Send is not
        /// called.
        /// </summary>
        protected override void Send(ProtoAction protoAction, bool ignoreGameState = false)
        {
            if (protoAction == null) return;
            OnSent(protoAction);
        }
    }
}
