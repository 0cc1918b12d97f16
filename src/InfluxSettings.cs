/*
 * Shows four InfluxDB settings for editing and keeps them in the public info array for other code
 * to read. The constructor fills info from the text file, or uses blanks if the file can't be
 * read, and copies it into the text boxes. Save rebuilds info from the boxes and overwrites the
 * file. Cancel leaves both unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Bunifu.Framework.UI;

namespace ModbusTCP_Protocol
{
    /// <summary>
    /// InfluxDB connection settings, kept in influx.txt in the working folder, one value a line.
    /// </summary>
    public class InfluxSettings : Form
    {
        private Label title;
        private BunifuThinButton2 cancel;
        private BunifuThinButton2 save;
        private BunifuMetroTextbox org;
        private Label org_lbl;
        private BunifuMetroTextbox bucket;
        private Label bucket_lbl;
        private BunifuMetroTextbox username;
        private Label username_lbl;
        private BunifuMetroTextbox password;
        private Label password_lbl;

        /// <summary>
        /// Org, bucket, username and password, in the order Main passes them to Influx.
        /// </summary>
        public string[] info;

        private string txtPath = "influx.txt";

        private IContainer components = null;

        public InfluxSettings()
        {
            InitializeComponent();

            try
            {
                // The file must hold at least four lines, because the boxes below read indexes 0
                // to 3. Any extra lines are ignored.
                info = File.ReadAllLines(txtPath);
            }
            catch (Exception)
            {
                // Any read failure, such as a missing file, starts the form with four empty
                // values.
                info = new string[] { "", "", "", "" };
            }

            org.Text = info[0];
            bucket.Text = info[1];
            username.Text = info[2];
            password.Text = info[3];
        }

        private void save_Click(object sender, EventArgs e)
        {
            // Replaces the array, so code that reads info after the dialog closes sees the saved
            // values.
            info = new string[] { org.Text, bucket.Text, username.Text, password.Text };
            // Overwrites the whole file. A write error is not caught here and reaches the caller.
            File.WriteAllLines(txtPath, info);
            Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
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
            this.title = new Label();
            this.cancel = new BunifuThinButton2();
            this.save = new BunifuThinButton2();
            this.org = new BunifuMetroTextbox();
            this.org_lbl = new Label();
            this.bucket = new BunifuMetroTextbox();
            this.bucket_lbl = new Label();
            this.username = new BunifuMetroTextbox();
            this.username_lbl = new Label();
            this.password = new BunifuMetroTextbox();
            this.password_lbl = new Label();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.title.ForeColor = Color.White;
            this.title.Location = new Point(0, 0);
            this.title.Name = "title";
            this.title.Size = new Size(750, 110);
            this.title.TabIndex = 0;
            this.title.Text = "INFLUXDB";
            this.title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // org_lbl
            // 
            this.org_lbl.AutoSize = true;
            this.org_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.org_lbl.ForeColor = Color.White;
            this.org_lbl.Location = new Point(124, 149);
            this.org_lbl.Name = "org_lbl";
            this.org_lbl.Size = new Size(86, 31);
            this.org_lbl.TabIndex = 1;
            this.org_lbl.Text = "ORG:";
            // 
            // org
            // 
            this.org.BackColor = Color.White;
            this.org.BorderColorFocused = Color.Blue;
            this.org.BorderColorIdle = Color.Maroon;
            this.org.BorderColorMouseHover = Color.Blue;
            this.org.BorderThickness = 3;
            this.org.Cursor = Cursors.IBeam;
            this.org.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.org.ForeColor = Color.Black;
            this.org.isPassword = false;
            this.org.Location = new Point(233, 130);
            this.org.Margin = new Padding(8);
            this.org.Name = "org";
            this.org.Size = new Size(450, 50);
            this.org.TabIndex = 2;
            this.org.TextAlign = HorizontalAlignment.Left;
            // 
            // bucket_lbl
            // 
            this.bucket_lbl.AutoSize = true;
            this.bucket_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.bucket_lbl.ForeColor = Color.White;
            this.bucket_lbl.Location = new Point(80, 219);
            this.bucket_lbl.Name = "bucket_lbl";
            this.bucket_lbl.Size = new Size(130, 31);
            this.bucket_lbl.TabIndex = 3;
            this.bucket_lbl.Text = "BUCKET:";
            // 
            // bucket
            // 
            this.bucket.BackColor = Color.White;
            this.bucket.BorderColorFocused = Color.Blue;
            this.bucket.BorderColorIdle = Color.Maroon;
            this.bucket.BorderColorMouseHover = Color.Blue;
            this.bucket.BorderThickness = 3;
            this.bucket.Cursor = Cursors.IBeam;
            this.bucket.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.bucket.ForeColor = Color.Black;
            this.bucket.isPassword = false;
            this.bucket.Location = new Point(233, 200);
            this.bucket.Margin = new Padding(8);
            this.bucket.Name = "bucket";
            this.bucket.Size = new Size(450, 50);
            this.bucket.TabIndex = 4;
            this.bucket.TextAlign = HorizontalAlignment.Left;
            // 
            // username_lbl
            // 
            this.username_lbl.AutoSize = true;
            this.username_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.username_lbl.ForeColor = Color.White;
            this.username_lbl.Location = new Point(46, 289);
            this.username_lbl.Name = "username_lbl";
            this.username_lbl.Size = new Size(164, 31);
            this.username_lbl.TabIndex = 5;
            this.username_lbl.Text = "USERNAME:";
            // 
            // username
            // 
            this.username.BackColor = Color.White;
            this.username.BorderColorFocused = Color.Blue;
            this.username.BorderColorIdle = Color.Maroon;
            this.username.BorderColorMouseHover = Color.Blue;
            this.username.BorderThickness = 3;
            this.username.Cursor = Cursors.IBeam;
            this.username.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.username.ForeColor = Color.Black;
            this.username.isPassword = false;
            this.username.Location = new Point(233, 270);
            this.username.Margin = new Padding(8);
            this.username.Name = "username";
            this.username.Size = new Size(450, 50);
            this.username.TabIndex = 6;
            this.username.TextAlign = HorizontalAlignment.Left;
            // 
            // password_lbl
            // 
            this.password_lbl.AutoSize = true;
            this.password_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.password_lbl.ForeColor = Color.White;
            this.password_lbl.Location = new Point(35, 359);
            this.password_lbl.Name = "password_lbl";
            this.password_lbl.Size = new Size(175, 31);
            this.password_lbl.TabIndex = 7;
            this.password_lbl.Text = "PASSWORD:";
            // 
            // password
            // 
            this.password.BackColor = Color.White;
            this.password.BorderColorFocused = Color.Blue;
            this.password.BorderColorIdle = Color.Maroon;
            this.password.BorderColorMouseHover = Color.Blue;
            this.password.BorderThickness = 3;
            this.password.Cursor = Cursors.IBeam;
            this.password.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.password.ForeColor = Color.Black;
            this.password.isPassword = true;
            this.password.Location = new Point(233, 340);
            this.password.Margin = new Padding(8);
            this.password.Name = "password";
            this.password.Size = new Size(450, 50);
            this.password.TabIndex = 8;
            this.password.TextAlign = HorizontalAlignment.Left;
            // 
            // cancel
            // 
            this.cancel.ActiveBorderThickness = 1;
            this.cancel.ActiveCornerRadius = 20;
            this.cancel.ActiveFillColor = Color.Maroon;
            this.cancel.ActiveForecolor = Color.White;
            this.cancel.ActiveLineColor = Color.Maroon;
            this.cancel.BackColor = Color.FromArgb(0, 64, 64);
            this.cancel.ButtonText = "Cancel";
            this.cancel.Cursor = Cursors.Hand;
            this.cancel.Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.cancel.ForeColor = Color.Maroon;
            this.cancel.IdleBorderThickness = 1;
            this.cancel.IdleCornerRadius = 20;
            this.cancel.IdleFillColor = Color.White;
            this.cancel.IdleForecolor = Color.Maroon;
            this.cancel.IdleLineColor = Color.Maroon;
            this.cancel.Location = new Point(100, 430);
            this.cancel.Margin = new Padding(50);
            this.cancel.Name = "cancel";
            this.cancel.Size = new Size(241, 81);
            this.cancel.TabIndex = 9;
            this.cancel.TextAlign = ContentAlignment.MiddleCenter;
            this.cancel.Click += new EventHandler(this.cancel_Click);
            // 
            // save
            // 
            this.save.ActiveBorderThickness = 1;
            this.save.ActiveCornerRadius = 20;
            this.save.ActiveFillColor = Color.SeaGreen;
            this.save.ActiveForecolor = Color.White;
            this.save.ActiveLineColor = Color.SeaGreen;
            this.save.BackColor = Color.FromArgb(0, 64, 64);
            this.save.ButtonText = "Save";
            this.save.Cursor = Cursors.Hand;
            this.save.Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.save.ForeColor = Color.SeaGreen;
            this.save.IdleBorderThickness = 1;
            this.save.IdleCornerRadius = 20;
            this.save.IdleFillColor = Color.White;
            this.save.IdleForecolor = Color.SeaGreen;
            this.save.IdleLineColor = Color.SeaGreen;
            this.save.Location = new Point(430, 430);
            this.save.Margin = new Padding(50);
            this.save.Name = "save";
            this.save.Size = new Size(241, 81);
            this.save.TabIndex = 10;
            this.save.TextAlign = ContentAlignment.MiddleCenter;
            this.save.Click += new EventHandler(this.save_Click);
            // 
            // InfluxSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 64, 64);
            this.ClientSize = new Size(750, 560);
            this.Controls.Add(this.org);
            this.Controls.Add(this.org_lbl);
            this.Controls.Add(this.bucket);
            this.Controls.Add(this.bucket_lbl);
            this.Controls.Add(this.username);
            this.Controls.Add(this.username_lbl);
            this.Controls.Add(this.password);
            this.Controls.Add(this.password_lbl);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.save);
            this.Controls.Add(this.title);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "InfluxSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "InfluxSettings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
