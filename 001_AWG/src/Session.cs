using System;

namespace AWG
{
    /// <summary>
    /// One session of the weekend, such as "Race", with its length in minutes and its weather.
    /// </summary>
    [Serializable]
    public class Session
    {
        public string Name;
        public int Duration;
        public SessionWeather Weather;

        public Session() {
        }

        /// <summary>
        /// The graphs get a sample at minute 0 and one per sample period after it, e.g. 61 samples
        /// for 60 minutes at one sample a minute.
        /// </summary>
        public Session(string name, int duration, int samplesPerMinute) {
            Name = name;
            Duration = duration;
            Weather = new SessionWeather(duration * samplesPerMinute + 1);
        }
    }
}
