/*
 * Shows three bottom-anchored vertical bars side by side in a slider panel: the measured position
 * and the target, both on a 0–100 scale, and a PWM byte on a 0–255 scale. The position and the
 * target are also printed as text. Position and PWM may be set from any thread, because their
 * setters marshal the redraw onto the UI thread with BeginInvoke. The target can be changed by
 * code, by dragging its bar or by typing in its text box, and every accepted change is clamped to
 * 0–100 and raises TargetChanged. SetValues rebuilds all three bars from the stored fields and
 * repaints.
 */
using System.Windows.Forms;
using System;
using System.Drawing;

namespace telmeren.rLeaf.Serial.Controls
{
    public class PositionControl : UserControl
    {
        private bool showTarget = true;
        public delegate void TargetChanged_EventHandler(object sender, EventArgs e);
        public event TargetChanged_EventHandler TargetChanged;
        /// <summary>
        /// Raises TargetChanged with an empty EventArgs on the calling thread, and does nothing
        /// when no handler is attached.
        /// </summary>
        protected void OnTargetChanged()
        {
            if (!ReferenceEquals(TargetChanged, null))
                TargetChanged(this, EventArgs.Empty);
        }
        public PositionControl()
        {
            InitializeComponent();
        }
        public byte PWM
        {
            get { return _PWM; }
            set
            {
                _PWM = value;
                // Stores the byte first and then redraws. Off the UI thread the redraw is queued
                // with BeginInvoke, so it runs later and reads whatever _PWM holds at that time.
                if (InvokeRequired)
                    BeginInvoke(new RefreshDelegate(this.SetValues));
                else
                    SetValues();
            }
        }
        public bool ShowTarget
        {
            get { return showTarget; }
            set
            {
                showTarget = value;
                SetValues();
            }
        }
        public float Position
        {
            get { return _Position; }
            set
            {
                _Position = value;
                if (InvokeRequired)
                    BeginInvoke(new RefreshDelegate(this.SetValues));
                else
                    SetValues();
            }
        }
        public float Target
        {
            get { return _Target; }
            set
            {
                // Returning on an equal value ends the clamp recursion below and keeps a repeated
                // value from raising TargetChanged. Out-of-range input re-enters the setter with
                // the bound, so 130 stores 100 and raises the event once, while 130 given to a
                // target already at 100 raises nothing.
                if (_Target == value)
                    return;
                if (value > 100)
                {
                    Target = 100;
                    return;
                }
                if (value < 0)
                {
                    Target = 0;
                    return;
                }
                _Target = value;
                // Unlike the Position and PWM setters, this one writes to controls with no
                // InvokeRequired check.
                this.textBox_TargetSetPosition.Text = _Target.ToString("F");
                this.SetValues();
                OnTargetChanged();
            }
        }
        private delegate void RefreshDelegate();
        /// <summary>
        /// Places each bar's top at Slider.Height * (value - full) / -full, so the bar's height is
        /// the value's share of the slider height. With a 256-pixel slider, a position of 25 gives
        /// Top 192 and Height 64, and a PWM of 128 gives Top 127 by integer division and Height
        /// 129.
        /// </summary>
        private void SetValues()
        {
            // Ist
            this.panel_IsPosition.Top = (int)(panel_Slider.Height * (_Position - 100) / -100);
            this.panel_IsPosition.Height = panel_Slider.Height - this.panel_IsPosition.Top;
            this.textBox_IsPosition.Text = _Position.ToString("F");
            // Target
            this.panel_TargetSetPosition.Top = (int)(panel_Slider.Height * (_Target - 100) / -100);
            this.panel_TargetSetPosition.Height = panel_Slider.Height - this.panel_TargetSetPosition.Top;
            // PWM
            this.panel_PWM.Top = (int)(panel_Slider.Height * (_PWM - 255) / -255);
            this.panel_PWM.Height = panel_Slider.Height - this.panel_PWM.Top;
            this.Refresh();
        }
        #region Control Handling
        /// <summary>
        /// Splits the width into thirds by integer division for position, target and PWM, left to
        /// right, and re-anchors each bar to the slider bottom while keeping its current height.
        /// </summary>
        private void PositionControl_Resize(object sender, EventArgs e)
        {
            this.panel_IsPosition.Width = (this.Width / 3);
            this.panel_IsPosition.Left = 0;
            this.panel_IsPosition.Top = panel_Slider.Height - this.panel_IsPosition.Height;
            this.panel_TargetSetPosition.Width = panel_IsPosition.Width;
            this.panel_TargetSetPosition.Left = panel_IsPosition.Width;
            this.panel_TargetSetPosition.Top = panel_Slider.Height - this.panel_TargetSetPosition.Height;
            this.panel_PWM.Width = panel_IsPosition.Width;
            this.panel_PWM.Left = panel_TargetSetPosition.Left + panel_TargetSetPosition.Width;
            this.panel_PWM.Top = panel_Slider.Height - this.panel_PWM.Height;
        }
        /// <summary>
        /// True between a mouse-down and a mouse-up on the target bar; mouse moves change the
        /// target only while it is set.
        /// </summary>
        bool flag_TargetSetPosition_Grab = false;
        private void panel_TargetSetPosition_MouseDown(object sender, MouseEventArgs e)
        {
            this.flag_TargetSetPosition_Grab = true;
        }
        private void panel_TargetSetPosition_MouseUp(object sender, MouseEventArgs e)
        {
            this.flag_TargetSetPosition_Grab = false;
        }
        private void panel_TargetSetPosition_MouseMove(object sender, MouseEventArgs e)
        {
            if (flag_TargetSetPosition_Grab)
            {
                // Each move subtracts the pointer's Y inside the target bar as a percentage of the
                // slider height. On a 256-pixel slider, an e.Y of 64 lowers the target by 25
                // before the setter clamps it to 0–100.
                this.Target -= (float)(e.Y / (double)panel_Slider.Height * 100);
            }
        }
        private void textBox_TargetSetPosition_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            float parsed;
            // An empty box or a lone minus sign is ignored. Text that does not parse leaves the
            // target unchanged, and nothing rewrites the box. Negative numbers pass through and
            // are clamped to 0 by Target. Validation is never cancelled, so focus always moves on.
            if (textBox_TargetSetPosition.Text.Length > 0)
                if (textBox_TargetSetPosition.Text[0] == '-')
                {
                    if (textBox_TargetSetPosition.Text.Length > 1 && float.TryParse(textBox_TargetSetPosition.Text, out parsed))
                        this.Target = parsed;
                }
                else if (float.TryParse(textBox_TargetSetPosition.Text, out parsed))
                    this.Target = parsed;
        }
        #endregion

        #region Vom Designer generierter Code
        /// <summary>
        /// Backing fields start at 0 and reach the bars only when SetValues runs.
        /// </summary>
        private byte _PWM;
        private float _Position;
        private float _Target;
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
            panel_IsPosition = new Panel();
            panel_TargetSetPosition = new Panel();
            textBox_TargetSetPosition = new TextBox();
            panel_Slider = new Panel();
            textBox_IsPosition = new TextBox();
            panel_PWM = new Panel();
            panel_Slider.SuspendLayout();
            this.SuspendLayout();
            panel_IsPosition.BackColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            panel_IsPosition.Location = new Point(3, 140);
            panel_IsPosition.Name = "panel_IsPosition";
            panel_IsPosition.Size = new Size(10, 115);
            panel_IsPosition.TabIndex = 0;
            panel_TargetSetPosition.BackColor = Color.Red;
            panel_TargetSetPosition.Location = new Point(18, 160);
            panel_TargetSetPosition.Name = "panel_TargetSetPosition";
            panel_TargetSetPosition.Size = new Size(10, 95);
            panel_TargetSetPosition.TabIndex = 0;
            panel_TargetSetPosition.MouseDown += new MouseEventHandler(panel_TargetSetPosition_MouseDown);
            panel_TargetSetPosition.MouseMove += new MouseEventHandler(panel_TargetSetPosition_MouseMove);
            panel_TargetSetPosition.MouseUp += new MouseEventHandler(panel_TargetSetPosition_MouseUp);
            textBox_TargetSetPosition.BorderStyle = BorderStyle.None;
            textBox_TargetSetPosition.Dock = DockStyle.Bottom;
            textBox_TargetSetPosition.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            textBox_TargetSetPosition.Location = new Point(0, 276);
            textBox_TargetSetPosition.Margin = new Padding(0);
            textBox_TargetSetPosition.Name = "textBox_TargetSetPosition";
            textBox_TargetSetPosition.Size = new Size(49, 20);
            textBox_TargetSetPosition.TabIndex = 39;
            textBox_TargetSetPosition.Text = "0";
            textBox_TargetSetPosition.TextAlign = HorizontalAlignment.Center;
            textBox_TargetSetPosition.Validating += new System.ComponentModel.CancelEventHandler(textBox_TargetSetPosition_Validating);
            panel_Slider.Controls.Add(panel_PWM);
            panel_Slider.Controls.Add(panel_IsPosition);
            panel_Slider.Controls.Add(panel_TargetSetPosition);
            panel_Slider.Dock = DockStyle.Fill;
            panel_Slider.Location = new Point(0, 0);
            panel_Slider.Margin = new Padding(0);
            panel_Slider.Name = "panel_Slider";
            panel_Slider.Size = new Size(49, 256);
            panel_Slider.TabIndex = 40;
            textBox_IsPosition.BorderStyle = BorderStyle.None;
            textBox_IsPosition.Dock = DockStyle.Bottom;
            textBox_IsPosition.Enabled = false;
            textBox_IsPosition.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            textBox_IsPosition.Location = new Point(0, 256);
            textBox_IsPosition.Margin = new Padding(0);
            textBox_IsPosition.Name = "textBox_IsPosition";
            textBox_IsPosition.Size = new Size(49, 20);
            textBox_IsPosition.TabIndex = 41;
            textBox_IsPosition.Text = "0";
            textBox_IsPosition.TextAlign = HorizontalAlignment.Center;
            panel_PWM.BackColor = SystemColors.ActiveCaption;
            panel_PWM.Location = new Point(34, 160);
            panel_PWM.Name = "panel_PWM";
            panel_PWM.Size = new Size(10, 95);
            panel_PWM.TabIndex = 1;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(panel_Slider);
            this.Controls.Add(textBox_IsPosition);
            this.Controls.Add(textBox_TargetSetPosition);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PositionControl";
            this.Size = new Size(49, 296);
            this.Resize += new EventHandler(PositionControl_Resize);
            panel_Slider.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private Panel panel_IsPosition;
        private Panel panel_TargetSetPosition;
        private TextBox textBox_TargetSetPosition;
        private Panel panel_Slider;
        private TextBox textBox_IsPosition;
        private Panel panel_PWM;
        #endregion
    }
}
