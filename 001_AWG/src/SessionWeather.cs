using System;

namespace AWG
{
    /// <summary>
    /// The weather curves of one session, all of the same length.
    /// </summary>
    [Serializable]
    public class SessionWeather
    {
        public Graph AmbientTemp;
        public Graph Conditions;
        public Graph OnPathWetness;

        public SessionWeather() : this(0) {
        }

        public SessionWeather(int length) {
            AmbientTemp = new Graph(length);
            Conditions = new Graph(length);
            OnPathWetness = new Graph(length);
        }
    }
}
