using System.Windows.Forms;

namespace AWG.Controls
{
    /// <summary>
    /// WeatherGraph's drawing surface. The curves are scaled to its size, so it is repainted whole
    /// when resized.
    /// </summary>
    internal class Picture : PictureBox
    {
        public Picture() {
            ResizeRedraw = true;
        }
    }
}
