using System.Drawing;

namespace AWG.Controls
{
    /// <summary>
    /// What WeatherGraph.DrawGraph needs to draw one curve: the graph, its colour and whether it is
    /// the one being edited.
    /// </summary>
    internal class GraphDrawingContex
    {
        public GraphDrawingContex(Graph graph, Color color, bool active) {
            Graph = graph;
            Color = color;
            Active = active;
        }

        public Graph Graph { get; private set; }
        public Color Color { get; private set; }
        public bool Active { get; private set; }
    }
}
