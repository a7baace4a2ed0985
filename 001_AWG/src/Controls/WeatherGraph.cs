/*
 * An editable chart of session weather. The user picks a curve with the tool buttons, then presses
 * and drags over the picture to set the sample nearest the pointer to the pointer's height;
 * releasing raises GraphUpdated. Painting draws a gradient, a grid, the air temperature and
 * conditions curves (the selected one in full colour with a filled area, the other faint) and then
 * the axis labels. The smoothen, sharpen and noise buttons replace the selected curve's values
 * with a new array. Weather must be set before any drag or tool button, since those read it
 * without a check; painting alone copes with it being null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using AWG.Properties;

namespace AWG.Controls
{
    internal class WeatherGraph : UserControl
    {
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton toolStripButtonAirTemperature;
        private ToolStripButton toolStripButtonTrackWetness;
        private ToolStripButton toolStripButtonHumidity;
        private Picture picture;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip2;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButtonSmoothen;
        private ToolStripButton toolStripButtonSharpen;
        private ToolStripButton toolStripButtonNoise;

        /// <summary>
        /// True between a press and a release on the picture; mouse moves edit the curve only while
        /// it is set.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// Selects which curve is dragged, labelled and modified; always assign it through
        /// CurrentWeatherTool so the button check marks and the picture follow.
        /// </summary>
        private WeatherAspect currentWeatherTool;

        private readonly Color airTemperatureColor = Color.DarkOrange;
        private readonly Color rainStrengthColor = Color.RoyalBlue;
        private readonly Color trackWetnessColor = Color.Magenta;

        public WeatherGraph()
        {
            InitializeComponent();

            picture.Paint += new PaintEventHandler(picture_Paint);
            picture.MouseMove += new MouseEventHandler(picture_MouseMove);
            picture.MouseDown += new MouseEventHandler(picture_MouseDown);
            picture.MouseUp += new MouseEventHandler(picture_MouseUp);

            // Going through the property checks the Humidity button and paints once; Weather is
            // still null here, so only the background is drawn.
            CurrentWeatherTool = WeatherAspect.Conditions;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripContainer1 = new ToolStripContainer();
            this.toolStrip2 = new ToolStrip();
            this.toolStripLabel2 = new ToolStripLabel();
            this.picture = new Picture();
            this.toolStripButtonAirTemperature = new ToolStripButton();
            this.toolStripButtonTrackWetness = new ToolStripButton();
            this.toolStripButtonHumidity = new ToolStripButton();
            this.toolStripButtonSmoothen = new ToolStripButton();
            this.toolStripButtonSharpen = new ToolStripButton();
            this.toolStripButtonNoise = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((ISupportInitialize)(this.picture)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripLabel1,
                this.toolStripButtonAirTemperature,
                this.toolStripButtonTrackWetness,
                this.toolStripButtonHumidity});
            this.toolStrip1.Location = new Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(261, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(80, 22);
            this.toolStripLabel1.Text = "Drawing tools";
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.picture);
            this.toolStripContainer1.ContentPanel.Size = new Size(808, 471);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.toolStripContainer1.Location = new Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new Size(808, 496);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // Mono puts the two tool strips on separate rows but sizes the panel for one row
            // when the graph is wide, hiding the second; its fixed rows set the height instead.
            this.toolStripContainer1.TopToolStripPanel.AutoSize = false;
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip2);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = DockStyle.None;
            this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            // Its own row on every tab: Mono otherwise puts both strips on one row on a tab that
            // is hidden when made, and then sets them back over each other.
            this.toolStrip2.Stretch = true;
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
                this.toolStripLabel2,
                this.toolStripButtonSmoothen,
                this.toolStripButtonSharpen,
                this.toolStripButtonNoise});
            this.toolStrip2.Location = new Point(273, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(370, 25);
            this.toolStrip2.TabIndex = 1;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(104, 22);
            this.toolStripLabel2.Text = "Modification tools";
            // 
            // picture
            // 
            this.picture.BackColor = Color.White;
            this.picture.Cursor = Cursors.Cross;
            this.picture.Dock = DockStyle.Fill;
            this.picture.Location = new Point(0, 0);
            this.picture.Name = "picture";
            this.picture.Size = new Size(808, 471);
            this.picture.TabIndex = 1;
            this.picture.TabStop = false;
            // 
            // toolStripButtonAirTemperature
            // 
            this.toolStripButtonAirTemperature.Image = Resources.temperature_red;
            this.toolStripButtonAirTemperature.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonAirTemperature.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonAirTemperature.Name = "toolStripButtonAirTemperature";
            this.toolStripButtonAirTemperature.Size = new Size(101, 22);
            this.toolStripButtonAirTemperature.Text = "Air temperature";
            this.toolStripButtonAirTemperature.Click += new EventHandler(this.toolStripButtonAirTemperature_Click);
            // 
            // toolStripButtonTrackWetness
            // 
            this.toolStripButtonTrackWetness.Image = Resources.bullet_pink;
            this.toolStripButtonTrackWetness.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonTrackWetness.Name = "toolStripButtonTrackWetness";
            this.toolStripButtonTrackWetness.Size = new Size(101, 22);
            this.toolStripButtonTrackWetness.Text = "Track wetness";
            this.toolStripButtonTrackWetness.Visible = false;
            this.toolStripButtonTrackWetness.Click += new EventHandler(this.toolStripButtonTrackWetness_Click);
            // 
            // toolStripButtonHumidity
            // 
            this.toolStripButtonHumidity.Image = Resources.weather_rain;
            this.toolStripButtonHumidity.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButtonHumidity.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonHumidity.Name = "toolStripButtonHumidity";
            this.toolStripButtonHumidity.Size = new Size(77, 22);
            this.toolStripButtonHumidity.Text = "Humidity";
            this.toolStripButtonHumidity.Click += new EventHandler(this.toolStripButtonHumidity_Click);
            // 
            // toolStripButtonSmoothen
            // 
            this.toolStripButtonSmoothen.Image = Resources.graph_smoothen;
            this.toolStripButtonSmoothen.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonSmoothen.Name = "toolStripButtonSmoothen";
            this.toolStripButtonSmoothen.Size = new Size(82, 22);
            this.toolStripButtonSmoothen.Text = "Smoothen";
            this.toolStripButtonSmoothen.Click += new EventHandler(this.toolStripButtonSmoothen_Click);
            // 
            // toolStripButtonSharpen
            // 
            this.toolStripButtonSharpen.Image = Resources.graph_sharpen;
            this.toolStripButtonSharpen.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonSharpen.Name = "toolStripButtonSharpen";
            this.toolStripButtonSharpen.Size = new Size(70, 22);
            this.toolStripButtonSharpen.Text = "Sharpen";
            this.toolStripButtonSharpen.Click += new EventHandler(this.toolStripButtonSharpen_Click);
            // 
            // toolStripButtonNoise
            // 
            this.toolStripButtonNoise.Image = Resources.graph_noise;
            this.toolStripButtonNoise.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonNoise.Name = "toolStripButtonNoise";
            this.toolStripButtonNoise.Size = new Size(80, 22);
            this.toolStripButtonNoise.Text = "Add noise";
            this.toolStripButtonNoise.Click += new EventHandler(this.toolStripButtonNoise_Click);
            // 
            // WeatherGraph
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "WeatherGraph";
            this.Size = new Size(808, 496);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((ISupportInitialize)(this.picture)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Raised when the graph is updated (moused up)
        /// </summary>
        public event EventHandler GraphUpdated;

        /// <summary>
        /// Every release raises GraphUpdated, even after a plain click, and passes the mouse
        /// arguments on as the event arguments.
        /// </summary>
        private void picture_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            OnGraphUpdated(e);
        }

        /// <summary>
        /// Raises the GraphUpdated event
        /// </summary>
        /// <param name="e"></param>
        public void OnGraphUpdated(EventArgs e)
        {
            if (GraphUpdated != null)
                GraphUpdated(this, e);
        }

        /// <summary>
        /// Calling the move handler directly makes a single click set the sample under the pointer
        /// without any drag.
        /// </summary>
        private void picture_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            picture_MouseMove(sender, e);
        }

        public SessionWeather Weather { get; set; }

        /// <summary>
        /// Exactly one of the three buttons ends up checked, or none for an unknown value. The
        /// setter paints at once on a graphics made for the picture, so the new active curve shows
        /// without waiting for a paint message.
        /// </summary>
        private WeatherAspect CurrentWeatherTool
        {
            get
            {
                return currentWeatherTool;
            }
            set
            {
                currentWeatherTool = value;
                toolStripButtonAirTemperature.Checked = currentWeatherTool == WeatherAspect.AmbientTemp;
                toolStripButtonTrackWetness.Checked = currentWeatherTool == WeatherAspect.OnPathWetness;
                toolStripButtonHumidity.Checked = currentWeatherTool == WeatherAspect.Conditions;
                using (Graphics graphics = picture.CreateGraphics())
                    DoPaint(graphics);
            }
        }

        private void picture_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mouseDown)
                return;

            // Unlike GetCurrentGraph, this also lets the track wetness curve be edited.
            Graph relevantGraph;
            switch (currentWeatherTool)
            {
                case WeatherAspect.AmbientTemp:
                    relevantGraph = Weather.AmbientTemp;
                    break;
                case WeatherAspect.Conditions:
                    relevantGraph = Weather.Conditions;
                    break;
                case WeatherAspect.OnPathWetness:
                    relevantGraph = Weather.OnPathWetness;
                    break;
                default:
                    throw new Exception("Unknown weather tool ('" + currentWeatherTool
                         + "')");
            }

            // find closest index
            int index = (int)((double)e.X / picture.Width
                 * (relevantGraph.Length - 1) + 0.5);
            // The nearest sample is found by scaling X over Length - 1 intervals and rounding;
            // e.g. width 800, 61 samples, e.X 400 gives 400 / 800 * 60 + 0.5 = 30.5, so index 30.
            // The clamp handles a pointer dragged past either edge.
            if (index >= relevantGraph.Length)
                index = relevantGraph.Length - 1;
            else if (index < 0)
                index = 0;
            // The top of the picture maps to 1 and the bottom to 0. This is not clamped, so
            // dragging above or below the picture stores a value over 1 or under 0.
            double value = 1.0 - (double)e.Y / picture.Height;
            relevantGraph[index] = value;

            // Refresh repaints synchronously, so the curve follows the pointer during the drag.
            picture.Refresh();
        }

        /// <summary>
        /// The steps run in this order so that labels sit on top of the curves and the curves sit
        /// on top of the grid. The active curve is drawn first and the passive one over it. When
        /// the wetness tool is active, both shown curves are drawn faint and the wetness curve
        /// itself is never drawn.
        /// </summary>
        private void DoPaint(Graphics g)
        {
            // 1. paint bg
            g.SmoothingMode = SmoothingMode.HighQuality;

            // The brush spans only the clip rectangle, so a partial repaint fills just that area.
            using (LinearGradientBrush backgroundBrush = new LinearGradientBrush(g.ClipBounds, Color.White, Color.WhiteSmoke, LinearGradientMode.ForwardDiagonal))
                g.FillRectangle(backgroundBrush, g.ClipBounds);

            if (Weather == null)
                return;

            // 2. paint grid
            DrawAxes(g); 

            if (CurrentWeatherTool == WeatherAspect.AmbientTemp)
            {
                // 3. draw the active graph
                GraphDrawingContex context = new GraphDrawingContex(Weather.AmbientTemp, airTemperatureColor, CurrentWeatherTool == WeatherAspect.AmbientTemp);
                DrawGraph(g, context);

                // 4. now draw passive graphs
                context = new GraphDrawingContex(Weather.Conditions, rainStrengthColor, CurrentWeatherTool == WeatherAspect.Conditions);
                DrawGraph(g, context);
            }
            else
            {
                GraphDrawingContex context = new GraphDrawingContex(Weather.Conditions, rainStrengthColor, CurrentWeatherTool == WeatherAspect.Conditions);
                DrawGraph(g, context);

                context = new GraphDrawingContex(Weather.AmbientTemp, airTemperatureColor, CurrentWeatherTool == WeatherAspect.AmbientTemp);
                DrawGraph(g, context);
            }
            DrawLabels(g);
        }

        /// <summary>
        /// Draws one vertical line per sample, with every tenth one darker, and eleven horizontal
        /// lines, with every other one darker. For example, width 801 and 61 samples put sample 30
        /// at Ceiling(30 * 800 / 60) = 400.
        /// </summary>
        private void DrawAxes(Graphics g)
        {
            // axes
            Pen light = new Pen(Color.LightGray);
            light.Width = LineWidth;

            Pen dark = new Pen(Color.Gray);
            dark.Width = LineWidth;
            
            int maxIndex = Weather.AmbientTemp.Length - 1;
            for (int i = 0; i <= maxIndex; i++)
            {
                float x = (float)Math.Ceiling((float)(i * (picture.Width - 1)) / maxIndex);
                if (i % 10 == 0)
                {
                    g.DrawLine(dark, x, 0, x, picture.Height - 1);
                }
                else
                {
                    g.DrawLine(light, x, 0, x, picture.Height - 1);
                }
            }

            for (int i = 0; i <= 10; i++)
            {
                float y = (float)Math.Ceiling(i * (picture.Height - 1) / 10.0f);
                if (i % 2 == 0)
                {
                    g.DrawLine(dark, 0, y, picture.Width - 1, y);
                }
                else
                {
                    g.DrawLine(light, 0, y, picture.Width - 1, y);
                }
            }
            light.Dispose();
            dark.Dispose();
        }

        /// <summary>
        /// DrawLabels passes a sample index here, so the labels read each sample as one minute;
        /// e.g. 45 gives "45'" and 75 gives "1h 15'".
        /// </summary>
        private string GetTimeLabel(int minutes)
        {
            if (minutes < 60)
            {
                return string.Format("{0}'", minutes);
            }
            else
            {
                int hours = minutes / 60;
                minutes %= 60;
                return string.Format("{0}h {1}'", hours, minutes);
            }
        }

        /// <summary>
        /// On the X axis, every tenth sample is labelled. With at least 30 intervals every fifth is
        /// labelled too, and below 30 every sample is. The Y axis gets eleven labels from 100 down
        /// to 0, drawn at both the left and right edges in a font the size of the control's.
        /// </summary>
        private void DrawLabels(Graphics g)
        {
            Font font = new Font("Arial Narrow", Font.Size);
            Brush brush = new SolidBrush(Color.Black);
            int maxIndex = Weather.AmbientTemp.Length - 1;

            // axis X
            for (int i = 0; i <= maxIndex; i++)
            {
                float x = (float)Math.Ceiling((float)(i * (picture.Width - 1)) / maxIndex);
                if (i % 10 == 0)
                {
                    g.DrawString(GetTimeLabel(i), font, brush, x, picture.Height - 17);
                }
                else if (maxIndex >= 30 && i % 5 == 0)
                {
                    g.DrawString(GetTimeLabel(i), font, brush, x, picture.Height - 17);
                }
                else if (maxIndex < 30)
                {
                    g.DrawString(GetTimeLabel(i), font, brush, x, picture.Height - 17);
                }
            }

            // axis Y
            for (int i = 0; i <= 10; i++)
            {
                float y = (float)Math.Ceiling(i * (picture.Height - 1) / 10.0f);
                string label = "";
                switch (currentWeatherTool)
                {
                    case WeatherAspect.AmbientTemp:
                        // Temperature uses the same 100-to-0 steps as the percentages, so a stored
                        // 0.25 is read off as 25°C. The wetness tool gets empty labels.
                        label = string.Format("{0}°C", 100 - i * 10);
                        break;
                    case WeatherAspect.Conditions:
                        label = string.Format("{0}%", 100 - i * 10);
                        break;
                }

                // The measured width right-aligns the second copy 2 pixels in from the right edge.
                SizeF size = g.MeasureString(label, font);
                DrawLabel(g, font, brush, label, 2, y);
                DrawLabel(g, font, brush, label, picture.Width - 2 - size.Width, y);
            }
            font.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Four white copies offset around the text, then the text itself in the given brush, form
        /// a halo that keeps labels readable over grid lines and curves.
        /// </summary>
        private void DrawLabel(Graphics g, Font font, Brush brush, string s, float x, float y)
        {
            SolidBrush whiteBrush = new SolidBrush( Color.White );
            g.DrawString(s, font, whiteBrush, x - 1, y - 1);
            g.DrawString(s, font, whiteBrush, x - 1, y + 2);
            g.DrawString(s, font, whiteBrush, x + 1, y - 1);
            g.DrawString(s, font, whiteBrush, x + 1, y + 2);
            g.DrawString(s, font, brush, x, y);
            whiteBrush.Dispose();
        }

        private void picture_Paint(object sender, PaintEventArgs e)
        {
            DoPaint(e.Graphics);
        }

        /// <summary>
        /// Sample i sits at i / (Length - 1) of the width. The value is measured up from the
        /// bottom, e.g. 0.25 on a 400-pixel picture gives y = 300. Passive curves use alpha 50, and
        /// only the active one gets a fill of alpha 20.
        /// </summary>
        private void DrawGraph(Graphics g, GraphDrawingContex context)
        {
            int picHeight = picture.Height;
            int picWidth = picture.Width;

            PointF[] points = new PointF[context.Graph.Length];
            for (int i = 0; i < context.Graph.Length; i++)
                points[i] = new PointF((float)i / (context.Graph.Length - 1) * picWidth, picHeight - (float)context.Graph[i] * picHeight);

            Color graphColor = context.Active ? context.Color : Color.FromArgb(50, context.Color);
            Pen pen = new Pen(graphColor, LineWidth);
            g.DrawLines(pen, points);
            pen.Dispose();

            if (context.Active)
            {
                // fill area under graph
                PointF[] fillpoints = new PointF[context.Graph.Length + 2];
                Array.Copy(points, fillpoints, context.Graph.Length);
                // The two bottom corners close the polygon so the fill covers the area between the
                // curve and the bottom edge.
                fillpoints[fillpoints.Length - 2] = new PointF(picWidth - 1, picHeight - 1);
                fillpoints[fillpoints.Length - 1] = new PointF( 0, picHeight - 1 );
                SolidBrush fillBrush = new SolidBrush(Color.FromArgb(20, context.Color));
                g.FillPolygon(fillBrush, fillpoints);
                fillBrush.Dispose();
            }

            for (int i = 0; i < context.Graph.Length; i++)
            {
                float x = (float)i / (context.Graph.Length - 1) * picWidth;
                float y = picHeight - (float)context.Graph[i] * picHeight;
                Image marker;
                double value = context.Graph[i];
                
                // This compares references, so only the conditions curve gets weather icons. For
                // example, 0.65 is at least 0.6 and under 0.7, so it shows the clouds icon; from
                // 0.9 on it shows lightning. Every other curve shows the temperature icon.
                if (context.Graph == Weather.Conditions)
                {
                    if (value < 0.2)
                        marker = Resources.weather_sun;
                    else if (value < 0.6)
                        marker = Resources.weather_cloudy;
                    else if (value < 0.7)
                        marker = Resources.weather_clouds;
                    else if (value < 0.9)
                        marker = Resources.weather_rain;
                    else
                        marker = Resources.weather_lightning;
                }
                else
                {
                    marker = Resources.temperature_red;
                }

                // The icon is centred on the sample point by subtracting half its size.
                g.DrawImageUnscaled(marker, (int) x - marker.Width / 2, (int) y - marker.Height / 2);
                // Each Resources property returns a new image.
                marker.Dispose();
            }
        }

        private void toolStripButtonAirTemperature_Click(object sender, EventArgs e)
        {
            CurrentWeatherTool = WeatherAspect.AmbientTemp;
        }

        private void toolStripButtonTrackWetness_Click(object sender, EventArgs e)
        {
            CurrentWeatherTool = WeatherAspect.OnPathWetness;
        }

        private void toolStripButtonHumidity_Click(object sender, EventArgs e)
        {
            CurrentWeatherTool = WeatherAspect.Conditions;
        }

        private void toolStripButtonSmoothen_Click(object sender, EventArgs e)
        {
            SmoothenGraph();
        }

        /// <summary>
        /// Each inner point moves away from the mean of itself and its two neighbours, read from
        /// the unmodified values. For example, neighbours 0.4, 0.5 and 0.9 give a mean of 0.6, so 2
        /// * 0.5 - 0.6 = 0.4. Results are clamped to 0..1, and the first and last samples stay as
        /// they are. None of the modification tools raises GraphUpdated.
        /// </summary>
        private void SharpenGraph()
        {
            Graph graph = GetCurrentGraph();
            // GetCurrentGraph returns null for the wetness tool, so the modification tools do
            // nothing then.
            if (graph == null)
                return;

            double[] values = (double[])graph.Values.Clone();
            for (int i = 1; i < graph.Values.Length - 1; i++)
            {
                double average = (graph.Values[i - 1] + graph.Values[i] + graph.Values[i + 1]) / 3;
                values[i] = 2 * graph.Values[i] - average;

                // truncate
                if (values[i] < 0)
                    values[i] = 0;
                else if (values[i] > 1)
                    values[i] = 1;
            }
            graph.Values = values;
            picture.Invalidate();
        }

        private void AddNoiseToGraph()
        {
            Graph graph = GetCurrentGraph();
            if (graph == null)
                return;

            Random rand = new Random();
            double[] values = (double[])graph.Values.Clone();
            for (int i = 1; i < graph.Values.Length - 1; i++)
            {
                // Each inner sample shifts by a random amount in [-0.05, 0.05), and the end
                // samples are left fixed.
                values[i] = values[i] + (rand.NextDouble() - 0.5) / 10 ;

                // truncate
                if (values[i] < 0)
                    values[i] = 0;
                else if (values[i] > 1)
                    values[i] = 1;
            }
            graph.Values = values;
            picture.Invalidate();
        }

        /// <summary>
        /// A three-point moving average over the original values, with the ends kept. For example,
        /// 0.2, 0.8, 0.2 gives a middle value of 0.4, while a straight run such as 0.2, 0.5, 0.8 is
        /// unchanged.
        /// </summary>
        private void SmoothenGraph()
        {
            Graph graph = GetCurrentGraph();
            if (graph == null)
                return;

            double[] values = (double[])graph.Values.Clone();
            for (int i = 1; i < graph.Values.Length - 1; i++)
            {
                double average = (graph.Values[i - 1] + graph.Values[i] + graph.Values[i + 1]) / 3;
                values[i] = average;
            }
            graph.Values = values;
            picture.Invalidate();
        }

        /// <summary>
        /// Only conditions and air temperature can be modified; any other tool gives null.
        /// </summary>
        private Graph GetCurrentGraph()
        {
            switch (CurrentWeatherTool)
            {
                case WeatherAspect.Conditions:
                    return Weather.Conditions;
                case WeatherAspect.AmbientTemp:
                    return Weather.AmbientTemp;
                default:
                    return null;
            }
        }

        private void toolStripButtonSharpen_Click(object sender, EventArgs e)
        {
            SharpenGraph();
        }

        private void toolStripButtonNoise_Click(object sender, EventArgs e)
        {
            AddNoiseToGraph();
        }

        private static readonly Color markerFillColor = Color.WhiteSmoke;
        /// <summary>
        /// Pen width for the grid lines and for every curve.
        /// </summary>
        private const float LineWidth = 1f;
        private const float MarkerRadius = 3.0f;
    }
}
