using System;

namespace AWG
{
    /// <summary>
    /// One weather curve: a sample a minute, each a fraction from 0 to 1.
    /// </summary>
    [Serializable]
    public class Graph
    {
        private double[] values;

        public Graph() : this(0) {
        }

        public Graph(int length) {
            values = new double[length];
        }

        public double[] Values {
            get { return values; }
            set { values = value; }
        }

        /// <summary>
        /// A value set outside 0..1, such as one drawn past the picture's edge, is clamped.
        /// </summary>
        public double this[int index] {
            get { return values[index]; }
            set { values[index] = Math.Max(0.0, Math.Min(1.0, value)); }
        }

        public int Length {
            get { return values.Length; }
        }
    }
}
