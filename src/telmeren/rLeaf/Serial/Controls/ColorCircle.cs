/*
 * Draws a round WinForms gauge with three parts: an outer disc coloured by a target value, an
 * inner disc and a spinning stripe coloured by the current value, and the target shown as a
 * percentage in the middle. Both values are ints clamped to the ValueMin–ValueMax range and turned
 * into colours by a blue–white–red scale built once in the constructor. Setting ValueTarget away
 * from Value starts a 20 ms timer whose ticks force repaints, and each paint turns the stripe 10
 * degrees. The timer stops once Value is set equal to the target. Dragging vertically or turning
 * the wheel over the control changes the target and raises ValueTargetChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace telmeren.rLeaf.Serial.Controls
{
    public class ColorCircle : UserControl
    {
        public delegate void ValueTargetChanged_EventHandler(object sender, EventArgs e);

        private telmeren.Drawing.ColorScale colorScale;
        /// <summary>
        /// Used when clamping and when painting the percentage; the colour scale keeps the bounds
        /// it saw in the constructor, so changing these fields later doesn't move its colours.
        /// </summary>
        public float ValueMin = 0;
        public float ValueMax = 1024;

        private int valueTarget = 0;
        private int value = 50;

        private Timer animationTimer = new Timer();
        private float rotation = 0;

        /// <summary>
        /// Static with a fixed seed, so the starting angles of successive instances follow the same
        /// sequence on every run.
        /// </summary>
        private static Random random = new Random(10);

        /// <summary>
        /// Set only in OnResize, and every shape in OnPaint is placed from it.
        /// </summary>
        private Rectangle circleBounds;

        private bool mouseOver = false;
        private bool dragging = false;
        private PointF lastMousePosition;

        public ColorCircle()
        {
            InitializeComponent();

            // At 20 ms per tick and 10 degrees per paint, a full turn of the stripe takes about 36
            // frames, roughly 0.72 s.
            animationTimer.Interval = 20;
            animationTimer.Tick += AnimationTimer_Tick;

            var cs = new System.Collections.Generic.List<telmeren.Drawing.ColorValuePair>();
            cs.Add(new telmeren.Drawing.ColorValuePair(System.Drawing.Color.Blue, ValueMin));
            // With the default range this puts white at 512, halfway between blue at 0 and red at
            // 1024.
            cs.Add(new telmeren.Drawing.ColorValuePair(System.Drawing.Color.White, (ValueMax - ValueMin) / 2));
            cs.Add(new telmeren.Drawing.ColorValuePair(System.Drawing.Color.Red, ValueMax));

            colorScale = new telmeren.Drawing.ColorScale(cs);

            rotation = random.Next(360);
        }

        #region components

        public event ValueTargetChanged_EventHandler ValueTargetChanged;

        protected void OnValueTargetChanged(EventArgs e)
        {
            if (ValueTargetChanged != null) ValueTargetChanged(this, e);
        }

        #endregion

        #region properties

        public int ValueTarget
        {
            get => valueTarget;
            // The timer keeps the stripe turning until Value reaches this target; a target equal
            // to Value stops it. An unchanged result does nothing, so no event or repaint follows.
            set
            {
                // Inside the setter, value is the incoming number, not the field: 1100 clamps to
                // 1024 and -5 to 0, and the float result is cast back to int.
                int clamped = (int)Math.Max(ValueMin, Math.Min(value, ValueMax));
                if (clamped != valueTarget)
                {
                    valueTarget = clamped;
                    animationTimer.Enabled = valueTarget != this.value;
                    OnValueTargetChanged(EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        public int Value
        {
            get => this.value;
            set
            {
                // Uses the same clamp as ValueTarget. The timer is only stopped here, never
                // started, so moving Value away from the target doesn't resume the spin.
                int clamped = (int)Math.Max(ValueMin, Math.Min(value, ValueMax));
                if (clamped != this.value)
                {
                    this.value = clamped;
                    if (Value == ValueTarget) animationTimer.Stop();
                    Invalidate();
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Refresh paints at once instead of queuing, so each tick gives one paint and one 10
        /// degree step.
        /// </summary>
        private void AnimationTimer_Tick(object sender, EventArgs e) => Refresh();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Advances on every paint, not only on timer ticks, so hover changes and value updates
            // also turn the stripe.
            rotation = (rotation + 10) % 360;

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            var outerBounds = circleBounds;
            using (var brush = new SolidBrush(colorScale.GetColor(ValueTarget))) e.Graphics.FillEllipse(brush, outerBounds);

            var innerBounds = circleBounds;
            // A negative inflate shrinks each side by a fifth of the control's size: at 209 px
            // that is 41 px a side, which leaves a 123 px inner disc inside the 205 px circle.
            innerBounds.Inflate(new Size((int)(-Width / 5.0f), (int)(-Height / 5.0f)));

            using (var brush = new SolidBrush(colorScale.GetColor(Value))) e.Graphics.FillEllipse(brush, innerBounds);

            var clipPath = new System.Drawing.Drawing2D.GraphicsPath();
            clipPath.AddEllipse(circleBounds);
            // The stripe is as wide as the control, so this clip keeps its ends inside the circle.
            // The clip also stays in force for the text. The Graphics keeps its own copy of it.
            using (var clip = new Region(clipPath)) e.Graphics.Clip = clip;
            clipPath.Dispose();

            // Integer division: a height of 209 px gives a 20 px stripe, which is also the unit
            // for the font size below.
            var barHeight = Height / 10;
            // Moves the origin to the centre so the stripe, which spans -Width/2 to Width/2,
            // pivots through the middle.
            e.Graphics.TranslateTransform(Width / 2.0f, Height / 2.0f);
            e.Graphics.RotateTransform(rotation);

            using (var brush = new SolidBrush(colorScale.GetColor(Value))) e.Graphics.FillRectangle(brush, new RectangleF(-Width / 2.0f, -(barHeight / 2), Width, barHeight));

            // Removes the rotation so the text is drawn upright in client coordinates.
            e.Graphics.ResetTransform();

            // Hovering doubles the size: with a 20 px stripe the font is 40 points normally and 80
            // on hover.
            var font = new Font("Segoe UI", mouseOver ? barHeight * 4 : barHeight * 2, FontStyle.Bold);
            // An int divided by a float gives a float: a target of 800 on the 0–1024 range shows
            // as 78.
            var text = (ValueTarget / (ValueMax - ValueMin) * 100).ToString("0");
            var textSize = e.Graphics.MeasureString(text, font);
            e.Graphics.DrawString(text, font, Brushes.Black, new PointF((Width - textSize.Width) / 2.0f, (Height - textSize.Height) / 2.0f));
            font.Dispose();
        }

        protected override void OnResize(EventArgs e)
        {
            // A 209 by 209 client area becomes a circle box at (1,1) sized 205 by 205, because
            // Inflate moves the corner in by 2 and the shift moves it back by 1.
            circleBounds = ClientRectangle;
            circleBounds.Inflate(new Size(-2, -2));
            circleBounds.Location = new System.Drawing.Point(circleBounds.Left - 1, circleBounds.Top - 1);
            Invalidate();
            base.OnResize(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragging = true;
            lastMousePosition = new System.Drawing.PointF(e.X, e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Screen Y grows downward, so dragging up raises the target by two units per pixel:
            // moving 10 px up adds 20. Each move counts only the distance since the previous
            // event.
            if (dragging) { ValueTarget -= (int)((e.Y - lastMousePosition.Y) * 2); lastMousePosition = new System.Drawing.PointF(e.X, e.Y); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // One standard wheel notch (Delta 120) changes the target by 12. Wheel messages go to
            // the focused control, and OnMouseEnter gives this control the focus.
            if (mouseOver) ValueTarget += e.Delta / 10;
            base.OnMouseWheel(e);
        }

        public void Reset()
        {
            // Goes through the setter, so the value is clamped, the spin restarts if Value
            // differs, and ValueTargetChanged is raised when 75 is a change.
            ValueTarget = 75;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Focus();
            mouseOver = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseOver = false;
            Invalidate();
        }

        #endregion

        #region component

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The animation timer isn't in the components container, so it has to be disposed here
            // separately.
            if (disposing) animationTimer.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.designerTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ColorCircle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "ColorCircle";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Timer designerTimer;

        #endregion
    }
}
