using System;
using System.Drawing;
using System.Windows.Forms;
using telmeren.rLeaf.Serial.Controls;
using telmeren.rLeaf.Serial.Controls.Simple;

/// <summary>
/// The host's part: a window holding an rLeafApp, and the control's properties dialog beside it
/// (the control's own properties button is hidden by its designer).
/// </summary>
static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        var form = new Form { Text = "rLeaf", ClientSize = new Size(372, 450) };
        var app = new rLeafApp { Dock = DockStyle.Fill };
        form.Controls.Add(app);
        var properties = new PropertiesForms(app);
        form.Shown += (s, e) =>
        {
            properties.Location = new Point(form.Right, form.Top);
            properties.Show();
        };
        Application.Run(form);
    }
}
