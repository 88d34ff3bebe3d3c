using System;
using System.IO;
using ProtoBuf;
using protocol;
using Xunit;

public class ProtocolTests
{
    private static readonly LorleTix Model = new LorleTix();

    private static byte[] Frame(pMessage message)
    {
        var stream = new MemoryStream();
        Model.SerializeWithLengthPrefix(stream, message, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);
        return stream.ToArray();
    }

    private static pMessage Unframe(byte[] bytes)
    {
        return (pMessage)Model.DeserializeWithLengthPrefix(new MemoryStream(bytes), null, typeof(pMessage), PrefixStyle.Fixed32BigEndian, 0);
    }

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

    [Fact]
    public void ActionAndEventGoThroughTheFramingAndComeBackEqual()
    {
        var login = new pMessage
        {
            type = pMessage.Type.LOGIN_ACTION,
            login_action = new pLoginAction { type = pCredentialsType.GUEST, guest_login_credentials = new pGuestLoginCredentials { id = 42, auth_key = "key", device_id = "device" } }
        };
        var bytes = Frame(login);
        Assert.Equal(bytes.Length - 4, (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3]);
        var back = Unframe(bytes);
        Assert.Equal(pMessage.Type.LOGIN_ACTION, back.type);
        Assert.Equal(pCredentialsType.GUEST, back.login_action.type);
        Assert.Equal("device", back.login_action.guest_login_credentials.device_id);
        Assert.Equal(42, back.login_action.guest_login_credentials.id);
        Assert.Equal(bytes, Frame(back));

        var joined = Unframe(Frame(JoinMapSucceeded())).join_map_succeeded_event;
        Assert.Equal(1234567890123, joined.tick);
        Assert.Equal(new[] { 4, 0, 17 }, joined.player_info.hotbar);
        Assert.Equal(-3, joined.player_info.position.chunk_position.x);
        Assert.Equal(-2.25f, joined.player_info.position.z);
        Assert.Equal(-90, joined.player_info.position.yaw);
    }

    private class DerivedMessage : pMessage { }

    [Fact]
    public void WriterRefusesSubtypesAndValuesOutsideTheEnums()
    {
        Assert.ThrowsAny<Exception>(() => Frame(new DerivedMessage { type = pMessage.Type.LOGOUT_ACTION, logout_action = new pLogoutAction() }));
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
        var bytes = Frame(new pMessage { type = pMessage.Type.LOGIN_FAILED_EVENT, login_failed_event = new pLoginFailedEvent { error_code = ActionError.DOUBLE_LOGIN } });
        // The error code is the last varint of the message: 0x08 then its value.
        Assert.Equal((byte)ActionError.DOUBLE_LOGIN, bytes[bytes.Length - 1]);
        bytes[bytes.Length - 1] = 50;
        Assert.ThrowsAny<Exception>(() => Unframe(bytes));
    }

    [Fact]
    public void RepeatedFieldsKeepOrderAndEmptyNestedMessagesSurvive()
    {
        var subscribe = new pSubscribeChunksAction();
        for (int i = -2; i <= 2; i++) subscribe.chunk_positions.Add(new pChunkPosition { x = i, z = -i * 1000 });
        var back = Unframe(Frame(new pMessage { type = pMessage.Type.SUBSCRIBE_CHUNKS_ACTION, subscribe_chunks_action = subscribe })).subscribe_chunks_action;
        Assert.Equal(5, back.chunk_positions.Count);
        Assert.Equal(-2000, back.chunk_positions[4].z);
        Assert.Equal(2, back.chunk_positions[4].x);

        var leave = Unframe(Frame(new pMessage { type = pMessage.Type.LEAVE_MAP_ACTION, leave_map_action = new pLeaveMapAction() }));
        Assert.NotNull(leave.leave_map_action);
        Assert.Null(leave.login_action);
    }
}
