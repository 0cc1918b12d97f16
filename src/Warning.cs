using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bunifu.Framework.UI;

namespace ModbusTCP_Protocol
{
    /// <summary>
    /// Modal message in English and Turkish. OK closes with DialogResult.OK; the Cancel button is
    /// shown only when asked for and closes with DialogResult.Cancel.
    /// </summary>
    public class Warning : Form
    {
        private Label english;
        private Label turkish;
        private BunifuThinButton2 ok;
        private BunifuThinButton2 cancel;

        private IContainer components = null;

        public Warning(string english, string turkish, bool cancel)
        {
            InitializeComponent();
            this.english.Text = english;
            this.turkish.Text = turkish;
            this.cancel.Visible = cancel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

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
            this.english = new Label();
            this.turkish = new Label();
            this.ok = new BunifuThinButton2();
            this.cancel = new BunifuThinButton2();
            this.SuspendLayout();
            // 
            // english
            // 
            this.english.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.english.ForeColor = Color.White;
            this.english.Location = new Point(20, 20);
            this.english.Name = "english";
            this.english.Size = new Size(560, 90);
            this.english.TabIndex = 0;
            this.english.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // turkish
            // 
            this.turkish.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Italic, GraphicsUnit.Point, 162);
            this.turkish.ForeColor = Color.Silver;
            this.turkish.Location = new Point(20, 110);
            this.turkish.Name = "turkish";
            this.turkish.Size = new Size(560, 90);
            this.turkish.TabIndex = 1;
            this.turkish.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ok
            // 
            this.ok.ActiveBorderThickness = 1;
            this.ok.ActiveCornerRadius = 20;
            this.ok.ActiveFillColor = Color.SeaGreen;
            this.ok.ActiveForecolor = Color.White;
            this.ok.ActiveLineColor = Color.SeaGreen;
            this.ok.BackColor = Color.Maroon;
            this.ok.ButtonText = "OK";
            this.ok.Cursor = Cursors.Hand;
            this.ok.Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.ok.ForeColor = Color.SeaGreen;
            this.ok.IdleBorderThickness = 1;
            this.ok.IdleCornerRadius = 20;
            this.ok.IdleFillColor = Color.White;
            this.ok.IdleForecolor = Color.SeaGreen;
            this.ok.IdleLineColor = Color.SeaGreen;
            this.ok.Location = new Point(330, 220);
            this.ok.Name = "ok";
            this.ok.Size = new Size(200, 70);
            this.ok.TabIndex = 2;
            this.ok.TextAlign = ContentAlignment.MiddleCenter;
            this.ok.Click += new EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.ActiveBorderThickness = 1;
            this.cancel.ActiveCornerRadius = 20;
            this.cancel.ActiveFillColor = Color.Maroon;
            this.cancel.ActiveForecolor = Color.White;
            this.cancel.ActiveLineColor = Color.Maroon;
            this.cancel.BackColor = Color.Maroon;
            this.cancel.ButtonText = "Cancel";
            this.cancel.Cursor = Cursors.Hand;
            this.cancel.Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.cancel.ForeColor = Color.Maroon;
            this.cancel.IdleBorderThickness = 1;
            this.cancel.IdleCornerRadius = 20;
            this.cancel.IdleFillColor = Color.White;
            this.cancel.IdleForecolor = Color.Maroon;
            this.cancel.IdleLineColor = Color.Maroon;
            this.cancel.Location = new Point(70, 220);
            this.cancel.Name = "cancel";
            this.cancel.Size = new Size(200, 70);
            this.cancel.TabIndex = 3;
            this.cancel.TextAlign = ContentAlignment.MiddleCenter;
            this.cancel.Click += new EventHandler(this.cancel_Click);
            // 
            // Warning
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Maroon;
            this.ClientSize = new Size(600, 320);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.turkish);
            this.Controls.Add(this.english);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Warning";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Warning";
            this.ResumeLayout(false);
        }
    }
}
