/*
 * Pairs an integer interval with a display name; ToString returns the name, so controls that show
 * items through ToString display it.
 */
namespace Cylazo.Resources.Model
{
    public class CheckInterval
    {
        public CheckInterval(int interval, string name)
        {
            Interval = interval;
            Name = name;
        }
        public int Interval { get; set;}
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
