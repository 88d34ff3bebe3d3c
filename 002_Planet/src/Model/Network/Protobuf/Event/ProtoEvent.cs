/*
 * Defines the common contract for server events. Create makes a blank instance, SetProtoEvent
 * loads a pMessage after CheckMessageType, and ProcessEvent dispatches to an IProcessEventService.
 * Subclasses may override the priority, logging and task type defaults.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public abstract class ProtoEvent
    {
        public abstract ProtoEvent Create();
        public abstract pMessage.Type GetEventType();
        public abstract void ProcessEvent(IProcessEventService processEventService);
        public abstract void SetProtoEvent(pMessage message);

        public virtual Priority EventPriority { get { return Priority.Normal; } }
        public virtual bool Logging { get { return false; } }
	    public virtual TaskType TaskType { get { return TaskType.Default; } }

	    protected void CheckMessageType(pMessage message)
        {
            // For example, a CHAT_EVENT given to a PING_EVENT instance throws with "set message
            // CHAT_EVENT is not PING_EVENT type".
            if (message.type != GetEventType())
            {
                throw new IllegalActionException(
                    string.Format("set message {0} is not {1} type", message.type, GetEventType()));
            }
        }
    }
}
