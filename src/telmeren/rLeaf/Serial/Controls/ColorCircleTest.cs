/*
 * Hosts a ColorCircle between two up-down boxes, one for its target and one for its value, plus a
 * 2 ms timer. Each tick moves the circle's value one unit toward the target and copies it back
 * into the value box. Start and Stop only switch that timer on and off, and the timer also stops
 * itself when the two values meet.
 */
using System;
using System.Windows.Forms;

namespace telmeren.rLeaf.Serial.Controls
{
    public class ColorCircleTest : UserControl
    {
        private bool animating = false;

        public ColorCircleTest()
        {
            InitializeComponent();
            timer.Interval = 2;
            // The ranges have to be widened before the values are set: NumericUpDown rejects a
            // Value outside Minimum–Maximum, and its default maximum of 100 would refuse 800.
            targetUpDown.Minimum = (int)colorCircle.ValueMin;
            targetUpDown.Maximum = (int)colorCircle.ValueMax;
            valueUpDown.Minimum = targetUpDown.Minimum;
            valueUpDown.Maximum = targetUpDown.Maximum;

            // These fire the ValueChanged handlers, which replace the designer's 50 and 90 on the
            // circle with 100 and 800.
            targetUpDown.Value = 800;
            valueUpDown.Value = 100;
        }

        #region events

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (colorCircle.Value == colorCircle.ValueTarget) { timer.Stop(); animating = false; return; }
            // Steps by the sign of the gap, 1 or -1.
            colorCircle.Value += (colorCircle.ValueTarget - colorCircle.Value) / Math.Abs(colorCircle.ValueTarget - colorCircle.Value);
            // Setting the box raises ValueUpDown_ValueChanged, which writes the same number back
            // to the circle; the setter sees no change and does nothing.
            valueUpDown.Value = colorCircle.Value;
            colorCircle.Invalidate();
        }

        private void TargetUpDown_ValueChanged(object sender, EventArgs e)
        {
            colorCircle.ValueTarget = (int)targetUpDown.Value;
            colorCircle.Invalidate();
        }

        private void ValueUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (animating) return;
            colorCircle.Value = (int)valueUpDown.Value;
            colorCircle.Invalidate();
        }

        #endregion

        #region methods

        public void Start()
        {
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        #endregion

        #region component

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
            this.components = new System.ComponentModel.Container();
            this.valueUpDown = new System.Windows.Forms.NumericUpDown();
            this.targetUpDown = new System.Windows.Forms.NumericUpDown();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.colorCircle = new ColorCircle();
            ((System.ComponentModel.ISupportInitialize)(this.valueUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown2
            // 
            this.valueUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.valueUpDown.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.valueUpDown.Location = new System.Drawing.Point(3, 188);
            this.valueUpDown.Name = "numericUpDown2";
            this.valueUpDown.Size = new System.Drawing.Size(53, 20);
            this.valueUpDown.TabIndex = 6;
            this.valueUpDown.ValueChanged += new System.EventHandler(this.ValueUpDown_ValueChanged);
            // 
            // numericUpDown1
            // 
            this.targetUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.targetUpDown.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.targetUpDown.Location = new System.Drawing.Point(159, 188);
            this.targetUpDown.Name = "numericUpDown1";
            this.targetUpDown.Size = new System.Drawing.Size(53, 20);
            this.targetUpDown.TabIndex = 5;
            this.targetUpDown.ValueChanged += new System.EventHandler(this.TargetUpDown_ValueChanged);
            // 
            // timer1
            // 
            this.timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // colorCircle1
            // 
            this.colorCircle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorCircle.Location = new System.Drawing.Point(3, 0);
            this.colorCircle.Name = "colorCircle1";
            this.colorCircle.Size = new System.Drawing.Size(209, 209);
            this.colorCircle.TabIndex = 4;
            this.colorCircle.Value = 50;
            this.colorCircle.ValueTarget = 90;
            // 
            // ColorCircleTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.valueUpDown);
            this.Controls.Add(this.targetUpDown);
            this.Controls.Add(this.colorCircle);
            this.Name = "ColorCircleTest";
            this.Size = new System.Drawing.Size(215, 211);
            ((System.ComponentModel.ISupportInitialize)(this.valueUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown valueUpDown;
        private System.Windows.Forms.NumericUpDown targetUpDown;
        private ColorCircle colorCircle;
        private Timer timer;

        #endregion
    }
}
