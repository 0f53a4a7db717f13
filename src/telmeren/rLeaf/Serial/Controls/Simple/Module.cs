/*
 * Draws a vertical slider: a rounded bar between a '+' button at the top and a '-' button at the
 * bottom, with a rounded knob that shows the current byte value, kept within Min..Max. OnResize
 * derives the bar rectangle and the knob size from the control width. UpdateSliderRectPos converts
 * the value to the knob's vertical position, and the mouse handlers run the inverse conversion
 * from a pointer Y back to a value. Clicks, drags, the buttons, the mouse wheel and code all
 * change the value through the Value setter, which clamps it and decides whether ValueChanged
 * fires.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using telmeren.Winforms;

namespace telmeren.rLeaf.Serial.Controls.Simple
{
    public class Module : UserControl
    {
        #region private

        /// <summary>
        /// Bar rectangle in client coordinates. It stays empty until the first resize, so the knob
        /// position computed in the constructor is redone then.
        /// </summary>
        RectangleF rectBar;
        /// <summary>
        /// Knob rectangle, rebuilt by UpdateSliderRectPos whenever the value, the range or the knob
        /// size changes.
        /// </summary>
        RectangleF rectSlider;
        /// <summary>
        /// Drives the orange highlight. Mouse enter and focus enter set it, and mouse leave and
        /// focus leave clear it.
        /// </summary>
        bool mouseOverSlider;
        byte maxValue = 95;
        byte minValue = 5;
        float fOffset = 15;
        Color slideColor = Color.Red;
        Color barColor = Color.Gray;
        byte value = 50;
        float radiusBar = 5;
        float radiusSlider = 5;
        float heightSlider = 5;
        float widthSlider = 5;

        #endregion

        #region public

        /// <summary>
        /// Chooses when ValueChanged fires; the Value setter and OnMouseUp read it.
        /// </summary>
        public bool OnlyUpdateValueOnMouseUp;

        public Module()
        {
            InitializeComponent();
            // The first OnResize overwrites this with a radius derived from the width.
            RadiusBar = 20;

            barColor = Color.LightGray;
            slideColor = Color.Red;

            this.UpdateSliderRectPos();
        }

        /// <summary>
        /// Lowering Max below Value clamps it without raising ValueChanged. Min behaves the same
        /// way. Either moves the knob to match the new range.
        /// </summary>
        public byte Max
        {
            get { return maxValue; }
            set
            {
                maxValue = value;

                if (this.value > maxValue)
                {
                    this.value = maxValue;
                }
                this.UpdateSliderRectPos();
                this.Invalidate();
            }
        }
        public byte Min
        {
            get { return minValue; }
            set
            {
                minValue = value;

                if (this.value < minValue)
                {
                    this.value = minValue;
                }
                this.UpdateSliderRectPos();
                this.Invalidate();
            }
        }

        public delegate void ValueChangedEventHandler(object sender, EventArgs e);
        public event ValueChangedEventHandler ValueChanged;
        /// <summary>
        /// Passes e through as given; every caller in this class passes null.
        /// </summary>
        protected void OnValueChanged(EventArgs e)
        {
            if (!ReferenceEquals(ValueChanged, null))
                this.ValueChanged(this, e);
        }
       

        /// <summary>
        /// Margin around the bar in pixels. OnResize resets it to a quarter of the width and only
        /// OnResize reads it into rectBar, so a value set by code lasts only until the next resize.
        /// </summary>
        public float Offset
        {
            get { return fOffset; }
            set
            {
                fOffset = value;
                this.Invalidate();
            }
        }

        public Color ColorSlider
        {
            get { return slideColor; }
            set
            {
                slideColor = value;
                this.Invalidate();
            }
        }

        public Color ColorBar
        {
            get { return barColor; }
            set
            {
                barColor = value;
                this.Invalidate();
            }
        }

        public byte Value
        {
            get { return value; }
            set
            {
                if (this.value != value)
                {
                    this.value = value;

                    // Clamps after storing, so 200 with a Max of 95 stores 95.
                    if (this.value > this.maxValue)
                        this.value = this.maxValue;

                    if (this.value < this.minValue)
                        this.value = this.minValue;

                    this.UpdateSliderRectPos();

                    // dragging is true only during a mouse drag. With the flag false this fires
                    // only for drag changes; with it true, only for changes outside a drag, and
                    // OnMouseUp reports the drag itself. Handlers receive null as the event
                    // argument.
                    if (dragging != OnlyUpdateValueOnMouseUp)
                        OnValueChanged(null);
                }

                // Repaints even when the value did not change.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Corner radius of the bar. UpdateSliderRectPos and the mouse mapping reserve this much at
        /// each end, so the knob centre stays off the rounded caps.
        /// </summary>
        public float RadiusBar
        {
            get { return radiusBar; }
            set
            {
                radiusBar = value;
                this.Invalidate();
            }
        }

        public float RadiusSlider
        {
            get { return radiusSlider; }
            set
            {
                radiusSlider = value;
                UpdateSliderRectPos();
                this.Invalidate();
            }
        }
        public float HeightSlider
        {
            get { return heightSlider; }
            set
            {
                heightSlider = value;
                UpdateSliderRectPos();
                this.Invalidate();
            }
        }
        public float WidthSlider
        {
            get { return widthSlider; }
            set
            {
                widthSlider = value;
                UpdateSliderRectPos();
                this.Invalidate();
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Builds each rounded rectangle from four 90-degree corner arcs: top-left from 180,
        /// top-right from 270, bottom-right from 0 and bottom-left from 90. GraphicsPath joins
        /// consecutive arcs with straight edges. The bar's right and bottom arcs are pulled in by
        /// one pixel so the fill stays inside rectBar.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            #region Bar
            GraphicsPath gpBar = new GraphicsPath();

            gpBar.AddArc(rectBar.X, rectBar.Y, radiusBar * 2, radiusBar * 2, 180, 90);
            gpBar.AddArc(rectBar.X + rectBar.Width - radiusBar * 2 - 1, rectBar.Y, radiusBar * 2, radiusBar * 2, 270, 90);
            gpBar.AddArc(rectBar.X + rectBar.Width - radiusBar * 2 - 1, rectBar.Y + rectBar.Height - 2 * radiusBar - 1, radiusBar * 2, radiusBar * 2, 0, 90);
            gpBar.AddArc(rectBar.X, rectBar.Y + rectBar.Height - 2 * radiusBar - 1, radiusBar * 2, radiusBar * 2, 90, 90);

            using (SolidBrush brush = new SolidBrush(barColor)) g.FillPath(brush, gpBar);
            gpBar.Dispose();
            #endregion

            #region Slider
            GraphicsPath gpSlider = new GraphicsPath();

            float SXPos = rectSlider.X;
            float SYPos = rectSlider.Y;

            gpSlider.AddArc(SXPos, SYPos, radiusSlider * 2, radiusSlider * 2, 180, 90);
            gpSlider.AddArc(SXPos + widthSlider - 2 * radiusSlider, SYPos, radiusSlider * 2, radiusSlider * 2, 270, 90);
            gpSlider.AddArc(SXPos + widthSlider - 2 * radiusSlider, SYPos + heightSlider - 2 * radiusSlider, radiusSlider * 2, radiusSlider * 2, 0, 90);
            gpSlider.AddArc(SXPos, SYPos + heightSlider - 2 * radiusSlider, radiusSlider * 2, radiusSlider * 2, 90, 90);

            // The knob turns orange while the pointer is over the control or the control has
            // focus.
            using (SolidBrush brush = new SolidBrush(mouseOverSlider ? Color.Orange : slideColor)) g.FillPath(brush, gpSlider);
            gpSlider.Dispose();
            #endregion

            #region Content        

            // Centres the value text on the knob by moving to the knob centre and then back by
            // half the measured text size.
            SXPos += rectSlider.Width / 2;
            SYPos += rectSlider.Height / 2;

            string str = value.ToString();
            SizeF size = g.MeasureString(str, this.Font);

            SXPos -= size.Width / 2;
            SYPos -= size.Height / 2;

            g.DrawString(str, this.Font, Brushes.Black, SXPos, SYPos);

            #endregion
        }
        /// <summary>
        /// With a client width of 78, Offset is 19 by integer division, and the knob is 78 wide,
        /// 15.6 high and has a radius of 7.8. The bar radius is (78 - 38) / 2 = 20, half the bar
        /// width of 40, so the bar has semicircular ends. The knob setters run UpdateSliderRectPos
        /// against the old rectBar, so it runs again after rectBar is rebuilt.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            this.Offset = this.ClientRectangle.Width / 4;
            this.WidthSlider = this.ClientRectangle.Width;
            this.HeightSlider = this.WidthSlider / 5;
            this.RadiusSlider = this.HeightSlider / 2;

            // Floors the radius at 0.1 so it never reaches zero or goes negative on very narrow
            // controls.
            this.RadiusBar = Math.Max(0.1f, (this.Width - this.Offset * 2) / 2);

            // Fits the bar between the two buttons, inset by Offset on every side.
            this.rectBar = new RectangleF(fOffset, this.btn_Up.Height + fOffset, this.Width - fOffset * 2f, this.Height - this.btn_Up.Height - this.btn_Down.Height - fOffset * 2);

            this.UpdateSliderRectPos();

            Invalidate();
        }

        /// <summary>
        /// Maps the value linearly onto the bar's usable span (the height minus both caps and 2
        /// pixels), with Max at the top. Example: bar Y 40, height 200, radius 20, range 5..95,
        /// value 50 and knob height 16. The step is 158/90, and 45 steps give 79, so yPos = 40 + 79
        /// - 8 + 20 = 131 and the knob centre sits at 139. The knob is centred horizontally in the
        /// client area.
        /// </summary>
        private void UpdateSliderRectPos()
        {
            float yPos = (rectBar.Y + ((rectBar.Height - 2 - 2 * radiusBar) / (maxValue - minValue)) * (maxValue - value)) - (heightSlider / 2) + radiusBar;
            float xPos = (this.ClientRectangle.Width - 1f - this.WidthSlider) / 2;
            rectSlider = new RectangleF(xPos, yPos, widthSlider, heightSlider);
        }


        /// <summary>
        /// Set on mouse down and cleared on mouse up; the Value setter reads it to decide whether
        /// to raise ValueChanged.
        /// </summary>
        bool dragging = false;

        /// <summary>
        /// A press anywhere on the control's own surface, on the bar or not, jumps the value to the
        /// pointer and starts a drag. With the bar from the example above, e.Y 139 gives (139 - 40
        /// - 20) / 159 * 90 ≈ 44.7, and 95 - 44.7 = 50.3, which the byte cast truncates to 50.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragging = true;

            float y = (e.Y - rectBar.Y - radiusBar) / (rectBar.Height - 1 - 2 * radiusBar) * (maxValue - minValue);

            Value = (byte)Math.Max(minValue, Math.Min(maxValue, (maxValue - y)));
        }
        /// <summary>
        /// In the deferred mode this reports the whole drag once. Clearing dragging afterwards lets
        /// the setter report later changes made by code.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (OnlyUpdateValueOnMouseUp)
                OnValueChanged(null);

            dragging = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Only a drag updates the value; hovering alone changes nothing.
            if (dragging)
            {
                float y = (e.Y - rectBar.Y - radiusBar) / (rectBar.Height - 1 - 2 * radiusBar) * (maxValue - minValue);

                Value = (byte)Math.Max(minValue, Math.Min(maxValue, (maxValue - y)));
            }
        }
        #endregion

        #region Control Handling
        private void Module_MouseLeave(object sender, EventArgs e)
        {
            this.mouseOverSlider = false;
            this.Invalidate();
        }
        private void Module_MouseEnter(object sender, EventArgs e)
        {
            // Taking focus on mouse enter lets the wheel reach OnMouseWheel without a click.
            this.Focus();
            this.mouseOverSlider = true;
            this.Invalidate();
        }

        private void btn_Up_Click(object sender, EventArgs e)
        {
            // Steps by 5, and the setter clamps as well.
            this.Value = (byte)Math.Min(Max, this.Value + 5);
            // In the deferred mode this raises ValueChanged on every click, including a click at
            // Max that leaves the value unchanged.
            if (OnlyUpdateValueOnMouseUp)
                OnValueChanged(null);
        }

        private void btn_Down_Click(object sender, EventArgs e)
        {
            // The subtraction is done in int, so a Value of 3 gives -2, which is lifted to Min
            // before the byte cast and cannot wrap.
            this.Value = (byte)Math.Max(minValue, this.Value - 5);
            if (OnlyUpdateValueOnMouseUp)
                OnValueChanged(null);
        }

        private void Module_Enter(object sender, EventArgs e)
        {
            this.mouseOverSlider = true;
            this.Invalidate();
        }
        private void Module_Leave(object sender, EventArgs e)
        {
            this.mouseOverSlider = false;
            this.Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // One notch is 120 and moves the value by 5; partial deltas round to 0. The sum is an
            // int, clamped to Min..Max as the buttons do, so it cannot wrap past 0 or 255.
            this.Value = (byte)Math.Max(minValue, Math.Min(maxValue, this.Value + e.Delta / 120 * 5));
        }
        #endregion

        #region Vom Designer generierter Code
        private System.ComponentModel.IContainer components = null;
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
            this.btn_Up = new System.Windows.Forms.Button();
            this.btn_Down = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.btn_Up.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_Up.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Up.Location = new System.Drawing.Point(0, 0);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(78, 23);
            this.btn_Up.TabIndex = 0;
            this.btn_Up.TabStop = false;
            this.btn_Up.Text = "+";
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
            this.btn_Down.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btn_Down.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Down.Location = new System.Drawing.Point(0, -23);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(78, 23);
            this.btn_Down.TabIndex = 1;
            this.btn_Down.TabStop = false;
            this.btn_Down.Text = "-";
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Down);
            this.Controls.Add(this.btn_Up);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximumSize = new System.Drawing.Size(100, 0);
            this.Name = "Module";
            this.Size = new System.Drawing.Size(78, 0);
            this.Enter += new System.EventHandler(this.Module_Enter);
            this.Leave += new System.EventHandler(this.Module_Leave);
            this.MouseEnter += new System.EventHandler(this.Module_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.Module_MouseLeave);
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Button btn_Up;
        private System.Windows.Forms.Button btn_Down;
        #endregion
    }
}
