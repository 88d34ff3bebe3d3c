/*
 * Contract that turns data read from a Stream into one ProtoEvent.
 */
using System.IO;
using Planet.Model.Network.Protobuf.Event;

namespace Planet.Model.Network.Protobuf
{
    public interface IProtoEventParser
    {
        ProtoEvent Parse(Stream stream);
    }
}
