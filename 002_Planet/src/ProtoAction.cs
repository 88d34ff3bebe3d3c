/*
 * Abstract base for the action classes: each one must state the GameState it needs, and Logging is
 * false unless overridden.
 */
using Planet.Enums;

public abstract class ProtoAction : Planet.Model.Network.Protobuf.Message
{

    public abstract GameState RequiredGameState { get; }

    public virtual bool Logging
    {
        get { return false; }
    }
}
