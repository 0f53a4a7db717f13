using System;
using telmeren.rLeaf.Serial.Controls.Simple;

namespace telmeren.rLeaf.Serial.Controls
{
    public partial class rLeafApp
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (arduino != null)
            {
                arduino.Dispose();
                arduino = null;
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.table = new System.Windows.Forms.TableLayoutPanel();
            this.LEDAnimation = new telmeren.Winforms.StatusLED();
            this.buttonValue7 = new telmeren.Winforms.Controls.Button();
            this.buttonValue6 = new telmeren.Winforms.Controls.Button();
            this.buttonValue5 = new telmeren.Winforms.Controls.Button();
            this.buttonValue4 = new telmeren.Winforms.Controls.Button();
            this.buttonValue3 = new telmeren.Winforms.Controls.Button();
            this.buttonValue2 = new telmeren.Winforms.Controls.Button();
            this.LEDConnection = new telmeren.Winforms.StatusLED();
            this.sliderFinger = new telmeren.Winforms.Controls.Slider();
            this.sliderWhist = new telmeren.Winforms.Controls.Slider();
            this.sliderThumb1 = new telmeren.Winforms.Controls.Slider();
            this.sliderThumb2 = new telmeren.Winforms.Controls.Slider();
            this.sliderThumb3 = new telmeren.Winforms.Controls.Slider();
            this.sliderWristSide = new telmeren.Winforms.Controls.Slider();
            this.sliderWrist = new telmeren.Winforms.Controls.Slider();
            this.table.SuspendLayout();
            base.SuspendLayout();
            this.table.ColumnCount = 1;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.table.Controls.Add(this.sliderWrist, 0, 6);
            this.table.Controls.Add(this.sliderWristSide, 0, 5);
            this.table.Controls.Add(this.sliderThumb3, 0, 4);
            this.table.Controls.Add(this.sliderThumb2, 0, 3);
            this.table.Controls.Add(this.sliderThumb1, 0, 2);
            this.table.Controls.Add(this.sliderWhist, 0, 1);
            this.table.Controls.Add(this.sliderFinger, 0, 0);
            this.table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table.Location = new System.Drawing.Point(0, 0);
            this.table.Margin = new System.Windows.Forms.Padding(10);
            this.table.Name = "table";
            this.table.RowCount = 8;
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5f));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5f));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5f));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5f));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5f));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5f));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5f));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5f));
            this.table.Size = new System.Drawing.Size(372, 450);
            this.table.TabIndex = 8;
            this.LEDAnimation.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.LEDAnimation.Location = new System.Drawing.Point(345, 422);
            this.LEDAnimation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LEDAnimation.Name = "LEDAnimation";
            this.LEDAnimation.Size = new System.Drawing.Size(24, 24);
            this.LEDAnimation.TabIndex = 75;
            this.LEDAnimation.Value = false;
            this.LEDAnimation.Visible = false;
            this.buttonValue7.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.buttonValue7.BackColor = System.Drawing.SystemColors.Control;
            this.buttonValue7.ButtonColor = System.Drawing.SystemColors.Control;
            this.buttonValue7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonValue7.HighlightColor = System.Drawing.SystemColors.Control;
            this.buttonValue7.ImageScale = 90;
            this.buttonValue7.Location = new System.Drawing.Point(345, 279);
            this.buttonValue7.Name = "buttonValue7";
            this.buttonValue7.Size = new System.Drawing.Size(24, 24);
            this.buttonValue7.TabIndex = 74;
            this.buttonValue7.Text = "[4]";
            this.buttonValue7.UseVisualStyleBackColor = false;
            this.buttonValue7.Visible = false;
            this.buttonValue7.Click += new System.EventHandler(this.buttonValue7_Click);
            this.buttonValue6.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.buttonValue6.BackColor = System.Drawing.SystemColors.Control;
            this.buttonValue6.ButtonColor = System.Drawing.SystemColors.Control;
            this.buttonValue6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonValue6.HighlightColor = System.Drawing.SystemColors.Control;
            this.buttonValue6.ImageScale = 90;
            this.buttonValue6.Location = new System.Drawing.Point(345, 239);
            this.buttonValue6.Name = "buttonValue6";
            this.buttonValue6.Size = new System.Drawing.Size(24, 24);
            this.buttonValue6.TabIndex = 73;
            this.buttonValue6.Text = ";";
            this.buttonValue6.UseVisualStyleBackColor = false;
            this.buttonValue6.Visible = false;
            this.buttonValue6.Click += new System.EventHandler(this.buttonValue6_Click);
            this.buttonValue5.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.buttonValue5.BackColor = System.Drawing.SystemColors.Control;
            this.buttonValue5.ButtonColor = System.Drawing.SystemColors.Control;
            this.buttonValue5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonValue5.HighlightColor = System.Drawing.SystemColors.Control;
            this.buttonValue5.ImageScale = 90;
            this.buttonValue5.Location = new System.Drawing.Point(345, 199);
            this.buttonValue5.Name = "buttonValue5";
            this.buttonValue5.Size = new System.Drawing.Size(24, 24);
            this.buttonValue5.TabIndex = 72;
            this.buttonValue5.Text = "16";
            this.buttonValue5.UseVisualStyleBackColor = false;
            this.buttonValue5.Visible = false;
            this.buttonValue5.Click += new System.EventHandler(this.buttonValue5_Click);
            this.buttonValue4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.buttonValue4.BackColor = System.Drawing.SystemColors.Control;
            this.buttonValue4.ButtonColor = System.Drawing.SystemColors.Control;
            this.buttonValue4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonValue4.HighlightColor = System.Drawing.SystemColors.Control;
            this.buttonValue4.ImageScale = 90;
            this.buttonValue4.Location = new System.Drawing.Point(345, 159);
            this.buttonValue4.Name = "buttonValue4";
            this.buttonValue4.Size = new System.Drawing.Size(24, 24);
            this.buttonValue4.TabIndex = 71;
            this.buttonValue4.Text = "4";
            this.buttonValue4.UseVisualStyleBackColor = false;
            this.buttonValue4.Visible = false;
            this.buttonValue4.Click += new System.EventHandler(this.buttonValue4_Click);
            this.buttonValue3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.buttonValue3.BackColor = System.Drawing.SystemColors.Control;
            this.buttonValue3.ButtonColor = System.Drawing.SystemColors.Control;
            this.buttonValue3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonValue3.HighlightColor = System.Drawing.SystemColors.Control;
            this.buttonValue3.ImageScale = 90;
            this.buttonValue3.Location = new System.Drawing.Point(345, 119);
            this.buttonValue3.Name = "buttonValue3";
            this.buttonValue3.Size = new System.Drawing.Size(24, 24);
            this.buttonValue3.TabIndex = 70;
            this.buttonValue3.Text = ",";
            this.buttonValue3.UseVisualStyleBackColor = false;
            this.buttonValue3.Visible = false;
            this.buttonValue3.Click += new System.EventHandler(this.buttonValue3_Click);
            this.buttonValue2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.buttonValue2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonValue2.ButtonColor = System.Drawing.SystemColors.Control;
            this.buttonValue2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonValue2.HighlightColor = System.Drawing.SystemColors.Control;
            this.buttonValue2.Image = Images.WLAN_transparent;
            this.buttonValue2.ImageScale = 90;
            this.buttonValue2.Location = new System.Drawing.Point(345, 35);
            this.buttonValue2.Name = "buttonValue2";
            this.buttonValue2.Size = new System.Drawing.Size(24, 24);
            this.buttonValue2.TabIndex = 69;
            this.buttonValue2.UseVisualStyleBackColor = false;
            this.buttonValue2.Visible = false;
            this.buttonValue2.Click += new System.EventHandler(this.buttonValue2_Click);
            this.LEDConnection.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.LEDConnection.Location = new System.Drawing.Point(345, 4);
            this.LEDConnection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LEDConnection.Name = "LEDConnection";
            this.LEDConnection.Size = new System.Drawing.Size(24, 24);
            this.LEDConnection.TabIndex = 68;
            this.LEDConnection.Value = false;
            this.LEDConnection.Visible = false;
            this.sliderFinger.Dock = System.Windows.Forms.DockStyle.Top;
            this.sliderFinger.Location = new System.Drawing.Point(3, 3);
            this.sliderFinger.Max = 100f;
            this.sliderFinger.Min = 0f;
            this.sliderFinger.Name = "sliderFinger";
            this.sliderFinger.Orientation = telmeren.Winforms.Controls.Slider.Orientations.Horizontal;
            this.sliderFinger.Radius = 10f;
            this.sliderFinger.Size = new System.Drawing.Size(366, 47);
            this.sliderFinger.TabIndex = 0;
            this.sliderFinger.Value = 1f;
            this.sliderWhist.Dock = System.Windows.Forms.DockStyle.Top;
            this.sliderWhist.Location = new System.Drawing.Point(3, 59);
            this.sliderWhist.Max = 100f;
            this.sliderWhist.Min = 0f;
            this.sliderWhist.Name = "sliderWhist";
            this.sliderWhist.Orientation = telmeren.Winforms.Controls.Slider.Orientations.Horizontal;
            this.sliderWhist.Radius = 10f;
            this.sliderWhist.Size = new System.Drawing.Size(366, 47);
            this.sliderWhist.TabIndex = 1;
            this.sliderWhist.Value = 1f;
            this.sliderThumb1.Dock = System.Windows.Forms.DockStyle.Top;
            this.sliderThumb1.Location = new System.Drawing.Point(3, 115);
            this.sliderThumb1.Max = 100f;
            this.sliderThumb1.Min = 0f;
            this.sliderThumb1.Name = "sliderThumb1";
            this.sliderThumb1.Orientation = telmeren.Winforms.Controls.Slider.Orientations.Horizontal;
            this.sliderThumb1.Radius = 10f;
            this.sliderThumb1.Size = new System.Drawing.Size(366, 47);
            this.sliderThumb1.TabIndex = 2;
            this.sliderThumb1.Value = 1f;
            this.sliderThumb2.Dock = System.Windows.Forms.DockStyle.Top;
            this.sliderThumb2.Location = new System.Drawing.Point(3, 171);
            this.sliderThumb2.Max = 100f;
            this.sliderThumb2.Min = 0f;
            this.sliderThumb2.Name = "sliderThumb2";
            this.sliderThumb2.Orientation = telmeren.Winforms.Controls.Slider.Orientations.Horizontal;
            this.sliderThumb2.Radius = 10f;
            this.sliderThumb2.Size = new System.Drawing.Size(366, 47);
            this.sliderThumb2.TabIndex = 3;
            this.sliderThumb2.Value = 1f;
            this.sliderThumb3.Dock = System.Windows.Forms.DockStyle.Top;
            this.sliderThumb3.Location = new System.Drawing.Point(3, 227);
            this.sliderThumb3.Max = 100f;
            this.sliderThumb3.Min = 0f;
            this.sliderThumb3.Name = "sliderThumb3";
            this.sliderThumb3.Orientation = telmeren.Winforms.Controls.Slider.Orientations.Horizontal;
            this.sliderThumb3.Radius = 10f;
            this.sliderThumb3.Size = new System.Drawing.Size(366, 47);
            this.sliderThumb3.TabIndex = 4;
            this.sliderThumb3.Value = 1f;
            this.sliderWristSide.Dock = System.Windows.Forms.DockStyle.Top;
            this.sliderWristSide.Location = new System.Drawing.Point(3, 283);
            this.sliderWristSide.Max = 100f;
            this.sliderWristSide.Min = 0f;
            this.sliderWristSide.Name = "sliderWristSide";
            this.sliderWristSide.Orientation = telmeren.Winforms.Controls.Slider.Orientations.Horizontal;
            this.sliderWristSide.Radius = 10f;
            this.sliderWristSide.Size = new System.Drawing.Size(366, 47);
            this.sliderWristSide.TabIndex = 5;
            this.sliderWristSide.Value = 1f;
            this.sliderWrist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sliderWrist.Location = new System.Drawing.Point(3, 339);
            this.sliderWrist.Max = 100f;
            this.sliderWrist.Min = 0f;
            this.sliderWrist.Name = "sliderWrist";
            this.sliderWrist.Orientation = telmeren.Winforms.Controls.Slider.Orientations.Horizontal;
            this.sliderWrist.Radius = 10f;
            this.sliderWrist.Size = new System.Drawing.Size(366, 50);
            this.sliderWrist.TabIndex = 6;
            this.sliderWrist.Value = 1f;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.LEDAnimation);
            base.Controls.Add(this.buttonValue7);
            base.Controls.Add(this.buttonValue6);
            base.Controls.Add(this.buttonValue5);
            base.Controls.Add(this.buttonValue4);
            base.Controls.Add(this.buttonValue3);
            base.Controls.Add(this.buttonValue2);
            base.Controls.Add(this.LEDConnection);
            base.Controls.Add(this.table);
            base.Name = "rLeafApp";
            base.Size = new System.Drawing.Size(372, 450);
            base.Resize += new System.EventHandler(this.rLeafApp_Resize);
            this.table.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel table;
        private telmeren.Winforms.StatusLED LEDAnimation;
        private telmeren.Winforms.Controls.Button buttonValue7;
        private telmeren.Winforms.Controls.Button buttonValue6;
        private telmeren.Winforms.Controls.Button buttonValue5;
        private telmeren.Winforms.Controls.Button buttonValue4;
        private telmeren.Winforms.Controls.Button buttonValue3;
        private telmeren.Winforms.Controls.Button buttonValue2;
        private telmeren.Winforms.StatusLED LEDConnection;
        private telmeren.Winforms.Controls.Slider sliderFinger;
        private telmeren.Winforms.Controls.Slider sliderWhist;
        private telmeren.Winforms.Controls.Slider sliderThumb1;
        private telmeren.Winforms.Controls.Slider sliderThumb2;
        private telmeren.Winforms.Controls.Slider sliderThumb3;
        private telmeren.Winforms.Controls.Slider sliderWristSide;
        private telmeren.Winforms.Controls.Slider sliderWrist;
    }
}
