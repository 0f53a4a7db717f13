/*
 * Lets the user choose a serial device for an rLeafApp, set its module count and send reset and
 * hall-sensor commands. The first time the window is shown, Reset lists the devices from
 * Arduino.ListDevices into the combo box and copies the current port and module count into the
 * controls. Later showings refresh those two values from VisibleChanged instead. Choosing a device
 * wraps it in a new rLeaf and stores it on the app, and the command buttons act only while such a
 * device is set.
 */
using System;
using System.Windows.Forms;
using telmeren.Hardware.Serial;
using telmeren.rLeaf.Serial;

namespace telmeren.rLeaf.Serial.Controls.Simple
{
    /// <summary>
    /// Settings window for one rLeafApp. Closing only hides it, so the same instance and its
    /// state are reused each time it is shown.
    /// </summary>
    public class PropertiesForms : Form
    {
        #region private
        /// <summary>
        /// Set only by the second constructor. The visibility and button handlers dereference it,
        /// so they need a form built with that constructor.
        /// </summary>
        rLeafApp rLeaf;
        /// <summary>
        /// Set by Reset, so the device search runs only on the first showing.
        /// </summary>
        bool Loaded = false;

        #endregion

        #region Control Handling
        public PropertiesForms()
        {
            InitializeComponent();
        }

        public PropertiesForms(rLeafApp rLeaf)
            : this()
        {
            this.rLeaf = rLeaf;
        }

        void PropertiesForms_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region public

        /// <summary>
        /// Runs on the UI thread and blocks it while the devices are listed. The module count must
        /// lie within 1..8, the numeric box's range, because NumericUpDown throws for a value
        /// outside it. A changed value also raises the box's ValueChanged handler, which writes the
        /// same count back to the app.
        /// </summary>
        public void Reset()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.combox_ComPort.Items.Clear();
            foreach (Arduino a in Arduino.ListDevices())
            {
                this.combox_ComPort.Items.Add(a);
            }
            if (rLeaf.Arduino != null)
            {
                this.combox_ComPort.Text = "Port: " + rLeaf.Arduino.Arduino.Port;
            }

            this.numeric_NumberOfModules.Value = rLeaf.NumberOfModules;

            this.Loaded = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        #region Control Handling

        /// <summary>
        /// Each selection replaces the app's device with a new rLeaf built on the chosen Arduino. A
        /// null selection, such as one after the list is cleared, is ignored.
        /// </summary>
        private void combox_ComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem == null)
                return;
            Arduino a = (Arduino)((ComboBox)sender).SelectedItem;
            rLeaf r = new rLeaf(a);
            rLeaf.Arduino = r;
        }

        private void PropertiesForms_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        private void numeric_NumberOfModules_ValueChanged(object sender, EventArgs e)
        {
            // The numeric box holds the value within 1..8, so the byte cast never truncates it.
            if (rLeaf != null)
                rLeaf.NumberOfModules = (byte)this.numeric_NumberOfModules.Value;
        }

        private void PropertiesForms_VisibleChanged(object sender, EventArgs e)
        {
            // The non-short-circuit & evaluates both sides, so rLeaf is read when the form is
            // hidden as well as when it is shown.
            if (this.Visible & rLeaf.Arduino != null)
            {
                this.combox_ComPort.Text = "Port: " + rLeaf.Arduino.Arduino.Port;
                this.numeric_NumberOfModules.Value = rLeaf.NumberOfModules;
            }
        }

        private void PropertiesForms_Shown(object sender, EventArgs e)
        {
            // Shown fires only on the first display, and Loaded guards it as well. The form is
            // disabled and its title carries a notice during the search. Afterwards the notice and
            // everything after it is cut from the title.
            if (Loaded == false)
            {
                const string searching = " (Searching for connected Arduinos...)";
                this.Enabled = false;
                this.Text += searching;
                this.Reset();
                int searchingIndex = this.Text.IndexOf(searching);
                if (searchingIndex >= 0)
                    this.Text = this.Text.Remove(searchingIndex);
                this.Enabled = true;
            }
        }

        private void btn_CalibHallSensor_Click(object sender, EventArgs e)
        {
            if (!ReferenceEquals(rLeaf.Arduino,null))
            {
                this.statusLED_CalibrationState.Value = false;
                this.statusLED_CalibrationState.Show();
                // The handler is attached before the command is sent, so a completion raised
                // during the call is not missed. The LED turns on when it fires. Removing it first
                // keeps repeated clicks from attaching it more than once.
                rLeaf.Arduino.CalibrationFinished -= new rLeaf.CalibrationFinished_EventHandler(Arduino_CalibrationFinished);
                rLeaf.Arduino.CalibrationFinished += new rLeaf.CalibrationFinished_EventHandler(Arduino_CalibrationFinished);
                rLeaf.Arduino.CalibHallSensor();
            }
        }

        void Arduino_CalibrationFinished(object sender, EventArgs e)
        {
            // Lights the LED once the device reports that calibration is done; the LED stays on
            // until the next click.
            this.statusLED_CalibrationState.Value = true;
        }

        private void btn_ResetHallSensor_Click(object sender, EventArgs e)
        {
            if (!ReferenceEquals(rLeaf.Arduino, null))
            {
                this.statusLED_ResetState.Value = false;
                this.statusLED_ResetState.Show();
                // Uses the same detach-then-attach order as the calibration button, here for the
                // reset-finished event.
                rLeaf.Arduino.ResetFinished -= new rLeaf.ResetFinished_EventHandler(Arduino_ResetFinished);
                rLeaf.Arduino.ResetFinished += new rLeaf.ResetFinished_EventHandler(Arduino_ResetFinished);
                rLeaf.Arduino.ResetHallSensor();
            }
        }

        void Arduino_ResetFinished(object sender, EventArgs e)
        {
            this.statusLED_ResetState.Value = true;
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            // Sends the reset command only. Unlike the sensor buttons, it waits for no reply and
            // shows no status.
            if (!ReferenceEquals(rLeaf.Arduino, null))
                rLeaf.Arduino.Reset();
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
            this.label_ComPort = new telmeren.Winforms.Controls.ThreadSafe.Label();
            this.combox_ComPort = new System.Windows.Forms.ComboBox();
            this.label_NumberOfModules = new telmeren.Winforms.Controls.ThreadSafe.Label();
            this.numeric_NumberOfModules = new System.Windows.Forms.NumericUpDown();
            this.btn_CalibHallSensor = new System.Windows.Forms.Button();
            this.btn_ResetHallSensor = new System.Windows.Forms.Button();
            this.statusLED_CalibrationState = new telmeren.Winforms.StatusLED();
            this.statusLED_ResetState = new telmeren.Winforms.StatusLED();
            this.btn_Reset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_NumberOfModules)).BeginInit();
            this.SuspendLayout();
            this.label_ComPort.AutoSize = true;
            this.label_ComPort.Location = new System.Drawing.Point(15, 23);
            this.label_ComPort.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label_ComPort.Name = "label_ComPort";
            this.label_ComPort.Size = new System.Drawing.Size(97, 25);
            this.label_ComPort.TabIndex = 0;
            this.label_ComPort.Text = "COM Port:";
            this.combox_ComPort.FormattingEnabled = true;
            this.combox_ComPort.Location = new System.Drawing.Point(117, 20);
            this.combox_ComPort.Margin = new System.Windows.Forms.Padding(6);
            this.combox_ComPort.Name = "combox_ComPort";
            this.combox_ComPort.Size = new System.Drawing.Size(271, 33);
            this.combox_ComPort.TabIndex = 1;
            this.combox_ComPort.SelectedIndexChanged += new System.EventHandler(this.combox_ComPort_SelectedIndexChanged);
            this.label_NumberOfModules.AutoSize = true;
            this.label_NumberOfModules.Location = new System.Drawing.Point(15, 81);
            this.label_NumberOfModules.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label_NumberOfModules.Name = "label_NumberOfModules";
            this.label_NumberOfModules.Size = new System.Drawing.Size(181, 25);
            this.label_NumberOfModules.TabIndex = 2;
            this.label_NumberOfModules.Text = "Number of modules:";
            this.numeric_NumberOfModules.Location = new System.Drawing.Point(205, 79);
            this.numeric_NumberOfModules.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numeric_NumberOfModules.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numeric_NumberOfModules.Name = "numeric_NumberOfModules";
            this.numeric_NumberOfModules.Size = new System.Drawing.Size(62, 33);
            this.numeric_NumberOfModules.TabIndex = 3;
            this.numeric_NumberOfModules.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numeric_NumberOfModules.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numeric_NumberOfModules.ValueChanged += new System.EventHandler(this.numeric_NumberOfModules_ValueChanged);
            this.btn_CalibHallSensor.Location = new System.Drawing.Point(20, 137);
            this.btn_CalibHallSensor.Name = "btn_CalibHallSensor";
            this.btn_CalibHallSensor.Size = new System.Drawing.Size(189, 43);
            this.btn_CalibHallSensor.TabIndex = 4;
            this.btn_CalibHallSensor.Text = "Calibrate hall sensor";
            this.btn_CalibHallSensor.UseVisualStyleBackColor = true;
            this.btn_CalibHallSensor.Click += new System.EventHandler(this.btn_CalibHallSensor_Click);
            this.btn_ResetHallSensor.Location = new System.Drawing.Point(20, 186);
            this.btn_ResetHallSensor.Name = "btn_ResetHallSensor";
            this.btn_ResetHallSensor.Size = new System.Drawing.Size(189, 43);
            this.btn_ResetHallSensor.TabIndex = 5;
            this.btn_ResetHallSensor.Text = "Reset hall sensor";
            this.btn_ResetHallSensor.UseVisualStyleBackColor = true;
            this.btn_ResetHallSensor.Click += new System.EventHandler(this.btn_ResetHallSensor_Click);
            this.statusLED_CalibrationState.Location = new System.Drawing.Point(224, 137);
            this.statusLED_CalibrationState.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.statusLED_CalibrationState.Name = "statusLED_CalibrationState";
            this.statusLED_CalibrationState.Size = new System.Drawing.Size(43, 43);
            this.statusLED_CalibrationState.TabIndex = 6;
            this.statusLED_CalibrationState.Value = false;
            this.statusLED_CalibrationState.Visible = false;
            this.statusLED_ResetState.Location = new System.Drawing.Point(224, 186);
            this.statusLED_ResetState.Margin = new System.Windows.Forms.Padding(20, 23, 20, 23);
            this.statusLED_ResetState.Name = "statusLED_ResetState";
            this.statusLED_ResetState.Size = new System.Drawing.Size(43, 43);
            this.statusLED_ResetState.TabIndex = 7;
            this.statusLED_ResetState.Value = false;
            this.statusLED_ResetState.Visible = false;
            this.btn_Reset.Location = new System.Drawing.Point(424, 14);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(85, 43);
            this.btn_Reset.TabIndex = 8;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 259);
            this.Controls.Add(this.btn_Reset);
            this.Controls.Add(this.statusLED_ResetState);
            this.Controls.Add(this.statusLED_CalibrationState);
            this.Controls.Add(this.btn_ResetHallSensor);
            this.Controls.Add(this.btn_CalibHallSensor);
            this.Controls.Add(this.numeric_NumberOfModules);
            this.Controls.Add(this.label_NumberOfModules);
            this.Controls.Add(this.combox_ComPort);
            this.Controls.Add(this.label_ComPort);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "PropertiesForms";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Properties";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PropertiesForms_FormClosing);
            this.Load += new System.EventHandler(this.PropertiesForms_Load);
            this.Shown += new System.EventHandler(this.PropertiesForms_Shown);
            this.VisibleChanged += new System.EventHandler(this.PropertiesForms_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numeric_NumberOfModules)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private telmeren.Winforms.Controls.ThreadSafe.Label label_ComPort;
        private System.Windows.Forms.ComboBox combox_ComPort;
        private telmeren.Winforms.Controls.ThreadSafe.Label label_NumberOfModules;
        private System.Windows.Forms.NumericUpDown numeric_NumberOfModules;
        private System.Windows.Forms.Button btn_CalibHallSensor;
        private System.Windows.Forms.Button btn_ResetHallSensor;
        private telmeren.Winforms.StatusLED statusLED_CalibrationState;
        private telmeren.Winforms.StatusLED statusLED_ResetState;
        private System.Windows.Forms.Button btn_Reset;
        #endregion
    }
}
