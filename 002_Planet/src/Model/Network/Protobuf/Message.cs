/*
 * Base for outgoing messages. The constructor stamps the subclass's ProtoActionType into a lazily
 * made pMessage envelope. Both Serialize overloads write that envelope, behind a 4-byte big-endian
 * length, through one static serializer shared by every message.
 */
using System.IO;
using protocol;
using ProtoBuf;

namespace Planet.Model.Network.Protobuf
{
    public abstract class Message
    {
        /// <summary>
        /// ProtoActionType is read here, before the subclass constructor body runs, so an override
        /// must not rely on fields that constructor sets.
        /// </summary>
        protected Message()
        {
            Msg.type = ProtoActionType;
        }

        private static readonly LorleTix Serializer = new LorleTix();
        private pMessage _msg;
        public pMessage Msg => _msg ?? (_msg = new pMessage());

        public abstract pMessage.Type ProtoActionType { get; }
        protected abstract IExtensible ProtoMessage { get; }
        public virtual bool IsHumanAction => true;

        public void Serialize(BinaryWriter ms)
        {
            // Msg is written, not ProtoMessage, so a subclass must place its payload inside Msg
            // for it to be sent; ProtoMessage only feeds ToString.
            Serializer.SerializeWithLengthPrefix(ms.BaseStream, Msg, Msg.GetType(), PrefixStyle.Fixed32BigEndian, 0);
        }

        public void Serialize(Stream ms)
        {
            Serializer.SerializeWithLengthPrefix(ms, Msg, Msg.GetType(), PrefixStyle.Fixed32BigEndian, 0);
        }

        public override string ToString()
        {
            return $"{GetType().Name}{{pMessage={ProtoMessage}}} {base.ToString()}";
        }
    }
}
