/*
 * Carries the time a dig countdown started and the delay before digging begins, sent with each Dig
 * event.
 */
namespace Planet.Controller.Input
{
    public class DigEventArgs
    {
        public DigEventArgs(float timeDigStart, float digTimeDelay)
        {
            TimeDigStart = timeDigStart;
            DigTimeDelay = digTimeDelay;
        }

        public float DigTimeDelay { get; set; }

        public float TimeDigStart { get; set; }
    }
}
