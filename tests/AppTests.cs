using System;
using System.Linq;
using System.Windows.Forms;
using telmeren.Hardware.Serial;
using telmeren.rLeaf.Serial;
using telmeren.rLeaf.Serial.Controls;
using telmeren.rLeaf.Serial.Controls.Simple;
using telmeren.Winforms;
using Slider = telmeren.Winforms.Controls.Slider;
using Xunit;

/// <summary>
/// rLeafApp and its PropertiesForms, joined as the example joins them, with the board stand-in.
/// </summary>
public class AppTests : IDisposable
{
    readonly Form form = new Form();
    readonly rLeafApp app = new rLeafApp { Dock = DockStyle.Fill };
    readonly PropertiesForms dialog;

    public AppTests()
    {
        form.Controls.Add(app);
        dialog = new PropertiesForms(app);
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        dialog.Dispose();
    }

    static string Targets(params int[] seven)
    {
        string left = string.Join(", ", seven) + ", 0";
        return "NEW_TARGETS [" + left + ", " + left + string.Concat(Enumerable.Repeat(", 0", 16)) + "] ok";
    }

    [Fact]
    public void Sliders_and_poses_drive_the_attached_board()
    {
        using (var board = Peer.Board("/dev/ttyUSB90"))
        {
            var first = new rLeaf(new Arduino("/dev/ttyUSB90"));
            app.Arduino = first;
            Wait.Until(() => Inside.Get<StatusLED>(app, "LEDConnection").Value);
            Wait.Until(() => board.Printed(Targets(50, 50, 50, 50, 50, 50, 50)));

            Inside.Get<Slider>(app, "sliderThumb1").Value = 80;
            Wait.Until(() => board.Printed(Targets(50, 50, 80, 50, 50, 50, 50)));
            Wait.Until(() => Inside.Get<StatusLED>(app, "LEDAnimation").Value);

            Inside.Call(Inside.Get<Control>(app, "buttonValue6"), "OnClick", EventArgs.Empty);
            Wait.Until(() => board.Printed(Targets(90, 65, 40, 20, 40, 65, 90)));
            Inside.Call(Inside.Get<Control>(app, "buttonValue7"), "OnClick", EventArgs.Empty);
            Wait.Until(() => board.Printed(Targets(20, 40, 65, 90, 65, 40, 20)));

            Inside.Call(Inside.Get<Control>(app, "buttonValue2"), "OnClick", EventArgs.Empty);
            Assert.True(Inside.Get<PropertiesForms>(app, "propertiesForms").Visible);

            using (Peer.Board("/dev/ttyUSB92"))
            {
                app.Arduino = new rLeaf(new Arduino("/dev/ttyUSB92"));
                Assert.False(first.IsConnencted);
                Wait.Until(() => app.Arduino.IsConnencted);
            }
        }
    }

    [Fact]
    public void Dialog_lists_the_board_attaches_it_and_calibrates()
    {
        using (Peer.Board("/dev/ttyUSB91"))
        {
            dialog.Show();
            var ports = Inside.Get<ComboBox>(dialog, "combox_ComPort");
            Wait.Until(() => dialog.Text == "Properties" && ports.Items.Count > 0);

            ports.SelectedItem = ports.Items.Cast<Arduino>().Single(a => a.Port == "/dev/ttyUSB91");
            Assert.Equal("/dev/ttyUSB91", app.Arduino.Arduino.Port);
            Wait.Until(() => Inside.Get<StatusLED>(app, "LEDConnection").Value);

            Inside.Get<Button>(dialog, "btn_CalibHallSensor").PerformClick();
            Wait.Until(() => Inside.Get<StatusLED>(dialog, "statusLED_CalibrationState").Value);
            Inside.Get<Button>(dialog, "btn_ResetHallSensor").PerformClick();
            Wait.Until(() => Inside.Get<StatusLED>(dialog, "statusLED_ResetState").Value);

            Inside.Get<NumericUpDown>(dialog, "numeric_NumberOfModules").Value = 3;
            Assert.Equal(3, app.NumberOfModules);

            Inside.Get<Button>(dialog, "btn_Reset").PerformClick();
            Assert.False(app.Arduino.IsConnencted);
            Wait.Until(() => app.Arduino.IsConnencted);

            dialog.Close();
            Assert.False(dialog.Visible);
            Assert.False(dialog.IsDisposed);
        }
    }
}
