/*
 * Checks the client's wire protocol: each message is a protobuf pMessage body preceded by a
 * four-byte big-endian length. Frame and Unframe wrap Model's length-prefixed serializer, and the
 * tests round-trip messages through them. Events are also fed to ProtoEventParser, and the
 * Recorder proxy captures which IProcessEventService method a parsed event calls. Recorder keeps
 * what it captures in static fields, so it holds only the most recent call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Action;
using Planet.Model.Network.Protobuf.Event;
using Planet.Service.Network;
using ProtoBuf;
using protocol;
using Xunit;

public class ProtocolTests
{
    private static readonly LorleTix Model = new LorleTix();

    private static byte[] Frame(pMessage message)
    {
        var stream = new MemoryStream();
        // The field number 0 matters only for Base128 prefixes; with Fixed32BigEndian the prefix
        // is just the body length.
        Model.SerializeWithLengthPrefix(stream, message, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);
        return stream.ToArray();
    }

    private static pMessage Unframe(byte[] bytes)
    {
        // Passing null as the instance makes the serializer create a fresh pMessage.
        return (pMessage)Model.DeserializeWithLengthPrefix(new MemoryStream(bytes), null, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);
    }

    /// <summary>
    /// Negative coordinates, fractional floats and a tick above int's 2147483647 make the round
    /// trip check sign, float and 64-bit handling.
    /// </summary>
    private static pMessage JoinMapSucceeded()
    {
        var info = new pPlayerInfo
        {
            health = 20,
            position = new pMapPosition { chunk_position = new pChunkPosition { x = -3, z = 7 }, x = 1.5f, y = 64f, z = -2.25f, yaw = -90, pitch = 10 }
        };
        info.hotbar.AddRange(new[] { 4, 0, 17 });
        return new pMessage { type = pMessage.Type.JOIN_MAP_SUCCEEDED_EVENT, join_map_succeeded_event = new pJoinMapSucceededEvent { tick = 1234567890123, player_info = info } };
    }

    /// <summary>
    /// Every call on a proxy made from this type records the method name and arguments and returns
    /// null, which suits void handler methods.
    /// </summary>
    private class Recorder : DispatchProxy
    {
        public static string Called;
        public static object[] Arguments;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            Called = method.Name;
            Arguments = args;
            return null;
        }
    }

    [Fact]
    public void ClientActionAndServerEventGoThroughTheGamesFraming()
    {
        var sent = new MemoryStream();
        new LoginAction(42, "key", "device").Serialize(sent);
        var bytes = sent.ToArray();
        // Rebuilds the big-endian prefix from the first four bytes; a 30-byte frame must read 26,
        // the body length.
        Assert.Equal(bytes.Length - 4, (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3]);
        var login = Unframe(bytes);
        Assert.Equal(pMessage.Type.LOGIN_ACTION, login.type);
        Assert.Equal(pCredentialsType.GUEST, login.login_action.type);
        Assert.Equal("device", login.login_action.guest_login_credentials.device_id);
        Assert.Equal(42, login.login_action.guest_login_credentials.id);
        // Reframing the parsed message must reproduce LoginAction's bytes exactly, so the client's
        // writer and this model agree byte for byte.
        Assert.Equal(bytes, Frame(login));

        var received = new ProtoEventParser().Parse(new MemoryStream(Frame(JoinMapSucceeded())));
        Assert.IsType<JoinMapSucceeded>(received);
        // ProcessEvent calls one handler on the service; the proxy records which one and with what
        // arguments.
        received.ProcessEvent(DispatchProxy.Create<IProcessEventService, Recorder>());
        Assert.Equal("ProcessJoinMapSucceeded", Recorder.Called);
        var info = (pPlayerInfo)Recorder.Arguments[0];
        // The boxed argument is compared as object, so this passes only if the tick arrives as a
        // long with the same value.
        Assert.Equal(1234567890123, Recorder.Arguments[1]);
        Assert.Equal(new[] { 4, 0, 17 }, info.hotbar);
        Assert.Equal(-3, info.position.chunk_position.x);
        Assert.Equal(-2.25f, info.position.z);
        Assert.Equal(-90, info.position.yaw);
    }

    [Fact]
    public void EveryParsedEventTypeHasTheHandlerOfThatType()
    {
        var parser = new ProtoEventParser();
        // Reads the private _eventsMapping field by reflection; if that field is renamed, GetField
        // returns null and this line throws.
        var mapping = (Dictionary<pMessage.Type, ProtoEvent>)typeof(ProtoEventParser)
            .GetField("_eventsMapping", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(parser);
        // The lower bound keeps an empty or shrunken mapping from passing the loop below without
        // checking anything.
        Assert.True(mapping.Count > 60);
        foreach (var pair in mapping)
        {
            Assert.Equal(pair.Key, pair.Value.GetEventType());
            // Create must return a new object of the same concrete handler type, not a shared base
            // type.
            Assert.Equal(pair.Value.GetType(), pair.Value.Create().GetType());
        }
    }

    /// <summary>
    /// A subtype the model was never told about, which the writer is expected to refuse.
    /// </summary>
    private class DerivedMessage : pMessage { }

    [Fact]
    public void WriterRefusesSubtypesAndValuesOutsideTheEnums()
    {
        Assert.ThrowsAny<Exception>(() => Frame(new DerivedMessage { type = pMessage.Type.LOGOUT_ACTION, logout_action = new pLogoutAction() }));
        // A message with neither a type nor a payload set.
        Assert.ThrowsAny<Exception>(() => Frame(new pMessage()));
        Assert.ThrowsAny<Exception>(() => Frame(new pMessage { type = (pMessage.Type)48 }));
        Assert.ThrowsAny<Exception>(() => Frame(new pMessage
        {
            type = pMessage.Type.LOGIN_FAILED_EVENT,
            login_failed_event = new pLoginFailedEvent { error_code = (ActionError)6 }
        }));
    }

    [Fact]
    public void ReaderRefusesAnUnknownEnumNumberOnTheWire()
    {
        // The single-byte check below holds only because DOUBLE_LOGIN's number fits in one varint
        // byte.
        var bytes = Frame(new pMessage { type = pMessage.Type.LOGIN_FAILED_EVENT, login_failed_event = new pLoginFailedEvent { error_code = ActionError.DOUBLE_LOGIN } });
        // The error code is the last varint of the message: 0x08 then its value.
        Assert.Equal((byte)ActionError.DOUBLE_LOGIN, bytes[bytes.Length - 1]);
        // Overwrites the value with a number the test expects the reader to reject.
        bytes[bytes.Length - 1] = 50;
        Assert.ThrowsAny<Exception>(() => Unframe(bytes));
    }

    [Fact]
    public void RepeatedFieldsKeepOrderAndEmptyNestedMessagesSurvive()
    {
        var subscribe = new pSubscribeChunksAction();
        // i runs from -2 to 2, giving x from -2 to 2 and z from 2000 to -2000, so index 4 is x 2,
        // z -2000.
        for (int i = -2; i <= 2; i++) subscribe.chunk_positions.Add(new pChunkPosition { x = i, z = -i * 1000 });
        var back = Unframe(Frame(new pMessage { type = pMessage.Type.SUBSCRIBE_CHUNKS_ACTION, subscribe_chunks_action = subscribe })).subscribe_chunks_action;
        Assert.Equal(5, back.chunk_positions.Count);
        Assert.Equal(-2000, back.chunk_positions[4].z);
        Assert.Equal(2, back.chunk_positions[4].x);

        // The leave action has no fields, yet it must come back non-null while unrelated payloads
        // such as login_action stay null.
        var leave = Unframe(Frame(new pMessage { type = pMessage.Type.LEAVE_MAP_ACTION, leave_map_action = new pLeaveMapAction() }));
        Assert.NotNull(leave.leave_map_action);
        Assert.Null(leave.login_action);
    }
}
