using System;
using System.Windows.Forms;
using telmeren.rLeaf.Serial.Controls.Simple;
using NLog;


namespace telmeren.rLeaf.Serial.Controls
{
    /// <summary>
    /// Control with Arduino rLeaf-Interface
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public partial class rLeafApp : UserControl
    {
        /// <summary>
        /// Windows Forms timer, so OnTimer runs on the UI thread and can read the sliders and set
        /// the LEDs directly.
        /// </summary>
        private readonly Timer                                               _timer = new Timer();
        /// <summary>
        /// The properties forms
        /// </summary>
        private          PropertiesForms                                     propertiesForms;
        /// <summary>
        /// The arduino
        /// </summary>
        private          rLeaf                                               arduino;
        /// <summary>
        /// The targets
        /// </summary>
        private          MotorValues                                         targets;
        /// <summary>
        /// The targets changed since they were last sent
        /// </summary>
        private          bool                                                targetsChanged;

        /// <summary>
        /// Number of modules, read and set by the properties dialog (1 to 8).
        /// </summary>
        public byte NumberOfModules = 1;
     

        /// <summary>
        /// Initializes a new instance of the <see cref="rLeafApp"/> class.
        /// </summary>
        public rLeafApp()
        {
            InitializeComponent();
            propertiesForms = new PropertiesForms(this);

            // Goes through the setter, which has nothing to unhook yet because no device is
            // attached.
            Arduino = null;
        
            targets = new MotorValues(50);

            // Targets go out at most once per 250 ms tick, however often the sliders change in
            // between.
            _timer.Interval =  250;
            _timer.Tick +=  OnTimer;
         
            // Sliders start from the stored left-hand targets. Only M1 to M7 have a slider, so M8
            // is never shown.
            sliderFinger.Value = Targets.M1_Left;
            sliderWhist.Value = Targets.M2_Left;
            sliderThumb1.Value = Targets.M3_Left;
            sliderThumb2.Value  = Targets.M4_Left;
            sliderThumb3.Value = Targets.M5_Left;
            sliderWristSide.Value = Targets.M6_Left;
            sliderWrist.Value = Targets.M7_Left;

            // Hooked only now, so loading the sliders does not overwrite Targets.
            sliderFinger.ValueChanged += SliderValueChanged;
            sliderWhist.ValueChanged += SliderValueChanged;
            sliderThumb1.ValueChanged += SliderValueChanged;
            sliderThumb2.ValueChanged += SliderValueChanged;
            sliderThumb3.ValueChanged += SliderValueChanged;
            sliderWristSide.ValueChanged += SliderValueChanged;
            sliderWrist.ValueChanged += SliderValueChanged;

            // Set before the timer starts so that the first tick sends the initial positions once
            // a device is attached.
            targetsChanged = true;
            _timer.Start();
        }

        /// <summary>
        /// Gets or sets the arduino.
        /// </summary>
        /// <value>
        /// The arduino.
        /// </value>
        public rLeaf Arduino
        {
            get { return arduino; }
            set
            {
                // The control owns the assigned device. A replaced instance is unhooked and
                // disposed here, and Dispose in the designer file releases the current one. The
                // device already held is kept as it is.
                if (ReferenceEquals(arduino, value))
                    return;
                if (arduino != null)
                {
                    arduino.ConnectionStatusChanged -= OnConnectionStatusChanged;
                    arduino.TargetReached           -= OnTargetReached;

                    arduino.Dispose(); 
                    arduino = null;
                }

                // Null is allowed. It stops sending, because OnTimer skips every tick while no
                // device is set.
                arduino = value;

                if (arduino != null)
                {
                    arduino.ConnectionStatusChanged += OnConnectionStatusChanged;
                    arduino.TargetReached           += OnTargetReached;
                    // The board may have answered before the handlers were hooked.
                    OnConnectionStatusChanged(this, EventArgs.Empty);
                }


            }
        }
        /// <summary>
        /// Called when the target is reached.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnTargetReached(object sender, EventArgs e)
        {
            // Stays lit until OnTimer sends the next set of targets and clears it.
            LEDAnimation.Value = true;
        }




        /// <summary>
        /// Gets the targets.
        /// </summary>
        /// <value>
        /// The targets.
        /// </value>
        public MotorValues Targets
        {
            get { return targets; }
        }

        /// <summary>
        /// Called when the target is reached.
        /// </summary>
        /// <param name="e">The motor values.</param>
        private void OnTargetReached(MotorValues e)
        {
            // Replaces the whole object, so Targets and later slider writes refer to the new
            // instance rather than the one the sliders were loaded from.
            targets = e;  
        }

        /// <summary>
        /// Called when [connection status changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnConnectionStatusChanged(object sender, EventArgs e)
        {
            // Reads the device's own connection flag; the event args carry nothing.
            LEDConnection.Value = Arduino.IsConnencted;
        }

        /// <summary>
        /// Handles the Click event of the buttonValue2 control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void buttonValue2_Click(object sender, EventArgs e)
        {
            propertiesForms.Show();
            propertiesForms.BringToFront();
        }

        /// <summary>
        /// Called when [timer].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnTimer(object sender, EventArgs e)
        {
            if (targetsChanged && Arduino != null)
            {
                // Values are read from the sliders, not from Targets. The float values are
                // truncated to bytes, so 65.7 becomes 65. The eighth motor is always sent as 0.
                Arduino.Targets = new MotorValues((byte)sliderFinger.Value , (byte)sliderWhist.Value, (byte)sliderThumb1.Value,
                    (byte)sliderThumb2.Value, (byte)sliderThumb3.Value, (byte)sliderWristSide.Value, (byte) sliderWrist.Value, 0);

                // Sends once per change. Only construction and SliderValueChanged set the flag
                // again.
                targetsChanged      = false;
                LEDAnimation.Value  = false;
            }
        }

        /// <summary>
        /// Slider value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SliderValueChanged(object sender, EventArgs e)
        {
            // Left and right get the same values, and M8 on both sides is fixed at 0.
            Targets.M1_Left     = (byte)(sliderFinger.Value);
            Targets.M2_Left     = (byte)(sliderWhist.Value);
            Targets.M3_Left     = (byte)(sliderThumb1.Value);
            Targets.M4_Left     = (byte)(sliderThumb2.Value);
            Targets.M5_Left     = (byte)(sliderThumb3.Value);
            Targets.M6_Left     = (byte)(sliderWristSide.Value);
            Targets.M7_Left     = (byte) sliderWrist.Value;
            Targets.M8_Left     = 0;
            Targets.M1_Right    = (byte)(sliderFinger.Value);
            Targets.M2_Right    = (byte)(sliderWhist.Value);
            Targets.M3_Right    = (byte)(sliderThumb1.Value);
            Targets.M4_Right    = (byte)(sliderThumb2.Value);
            Targets.M5_Right    = (byte)(sliderThumb3.Value);
            Targets.M6_Right    = (byte)(sliderWristSide.Value);
            Targets.M7_Right    = (byte)sliderWrist.Value;
            Targets.M8_Right    = 0;

            // Marks the targets for sending on the next timer tick.
            targetsChanged = true;
        }

        /// <summary>
        /// Buttons the value3 click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void buttonValue3_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Buttons the value4 click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void buttonValue4_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Handles the Click event of the buttonValue5 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonValue5_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Handles the Click event of the buttonValue6 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonValue6_Click(object sender, EventArgs e)
        {
            // Preset pose. All values stay inside the sliders' 0 to 100 range.
            sliderFinger.Value = 90;
            sliderWhist.Value = 65;
            sliderThumb1.Value = 40;
            sliderThumb2.Value = 20;
            sliderThumb3.Value = 40;
            sliderWristSide.Value = 65;
            sliderWrist.Value = 90;
        }

        /// <summary>
        /// Handles the Click event of the buttonValue7 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buttonValue7_Click(object sender, EventArgs e)
        {
            // Second preset pose, also inside 0 to 100.
            sliderFinger.Value = 20;
            sliderWhist.Value = 40;
            sliderThumb1.Value = 65;
            sliderThumb2.Value = 90;
            sliderThumb3.Value = 65;
            sliderWristSide.Value = 40;
            sliderWrist.Value = 20;
        }

        private void rLeafApp_Resize(object sender, EventArgs e)
        {
            
        }
    }
}
