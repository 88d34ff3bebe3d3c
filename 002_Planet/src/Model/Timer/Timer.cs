namespace Planet.Model.Timer
{
    /// <summary>
    /// The game's timer: a System.Timers.Timer.
    /// </summary>
    public class Timer : System.Timers.Timer
    {
    }
}
