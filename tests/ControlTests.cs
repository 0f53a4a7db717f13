using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using telmeren.rLeaf.Serial.Controls;
using telmeren.rLeaf.Serial.Controls.Simple;
using Xunit;

public class ControlTests : IDisposable
{
    readonly Form form = new Form { ClientSize = new Size(300, 400) };

    public void Dispose()
    {
        form.Dispose();
    }

    T Shown<T>(T control) where T : Control
    {
        form.Controls.Add(control);
        form.Show();
        return control;
    }

    [Fact]
    public void Module_buttons_and_wheel_step_by_5_within_Min_and_Max()
    {
        var module = Shown(new Module { Size = new Size(78, 300) });
        var up = Inside.Get<Button>(module, "btn_Up");
        var down = Inside.Get<Button>(module, "btn_Down");

        module.Value = 88;
        up.PerformClick();
        Assert.Equal(93, module.Value);
        up.PerformClick();
        up.PerformClick();
        Assert.Equal(95, module.Value);

        module.Value = 12;
        down.PerformClick();
        down.PerformClick();
        Assert.Equal(5, module.Value);

        module.Value = 200;
        Assert.Equal(95, module.Value);
        module.Value = 0;
        Assert.Equal(5, module.Value);

        module.Min = 0;
        module.Value = 3;
        Inside.Call(module, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 39, 150, -120));
        Assert.Equal(0, module.Value);
        Inside.Call(module, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 39, 150, 120));
        Assert.Equal(5, module.Value);
    }

    [Fact]
    public void Module_reports_changes_as_OnlyUpdateValueOnMouseUp_says()
    {
        var module = Shown(new Module { Size = new Size(78, 300) });
        int reports = 0;
        module.ValueChanged += (s, e) => reports++;

        module.Value = 60;
        Assert.Equal(0, reports);
        Inside.Call(module, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 39, 0, 0));
        Inside.Call(module, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 39, 0, 0));
        Assert.Equal(95, module.Value);
        Assert.Equal(1, reports);

        module.OnlyUpdateValueOnMouseUp = true;
        reports = 0;
        Inside.Get<Button>(module, "btn_Down").PerformClick();
        Assert.Equal(90, module.Value);
        Assert.NotEqual(0, reports);
    }

    [Fact]
    public void PositionControl_clamps_Target_and_takes_typed_text()
    {
        var position = Shown(new PositionControl());
        int changes = 0;
        position.TargetChanged += (s, e) => changes++;

        position.Target = 150;
        Assert.Equal(100, position.Target);
        Assert.Equal(1, changes);
        position.Target = -3;
        Assert.Equal(0, position.Target);
        Assert.Equal(2, changes);

        var box = Inside.Get<TextBox>(position, "textBox_TargetSetPosition");
        box.Text = "42";
        Inside.Call(position, "textBox_TargetSetPosition_Validating", box, new CancelEventArgs());
        Assert.Equal(42, position.Target);
        box.Text = "abc";
        Inside.Call(position, "textBox_TargetSetPosition_Validating", box, new CancelEventArgs());
        Assert.Equal(42, position.Target);
        Assert.Equal(3, changes);
    }

    [Fact]
    public void ColorCircle_clamps_a_dragged_target_reports_it_once_and_resets_to_75()
    {
        var circle = Shown(new ColorCircle { Size = new Size(200, 200) });
        int changes = 0;
        circle.ValueTargetChanged += (s, e) => changes++;

        circle.ValueTarget = 40;
        circle.ValueTarget = 40;
        Assert.Equal(1, changes);

        circle.Reset();
        Assert.Equal(75, circle.ValueTarget);
        Assert.Equal(2, changes);

        circle.ValueTarget = 0;
        Inside.Call(circle, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
        Inside.Call(circle, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 100, 105, 0));
        Assert.Equal(0, circle.ValueTarget);
        Inside.Call(circle, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 100, 0, 0));
        Assert.Equal(210, circle.ValueTarget);
        circle.ValueTarget = 2000;
        Assert.Equal(1024, circle.ValueTarget);
    }

    [Fact]
    public void ColorCircleTest_start_walks_the_level_to_the_target()
    {
        var test = Shown(new ColorCircleTest());
        var circle = Inside.Get<ColorCircle>(test, "colorCircle");
        Assert.Equal(800, circle.ValueTarget);
        Inside.Get<NumericUpDown>(test, "valueUpDown").Value = 760;
        var levels = new List<int> { circle.Value };
        circle.Invalidated += (s, e) => { if (circle.Value != levels.Last()) levels.Add(circle.Value); };

        test.Start();
        Wait.Until(() => circle.Value == circle.ValueTarget);
        Wait.For(100);

        Assert.NotEqual(circle.ValueTarget, levels[0]);
        Assert.Equal(circle.ValueTarget, levels.Last());
        Assert.All(levels.Zip(levels.Skip(1), (a, b) => Math.Abs(a - b)), step => Assert.Equal(1, step));
        Assert.False(Inside.Get<Timer>(test, "timer").Enabled);
    }
}
