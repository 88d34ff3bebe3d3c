/*
 * Contract for one rented chunk: its position, its title and its time left, plus an Expiring event
 * that passes the chunk and a flag.
 */
using System;
using Planet.Tools.Map;

namespace Planet.Model.Options
{
    public interface IRentedChunk
    {
        event Action<IRentedChunk, bool> Expiring;

        Vector2i Position { get; }
        TimeSpan TimeLeft { get; }
        string Title { get; }
    }
}
