/*
 * Emails the current report. send_Click first checks that both fields are filled, then has Print
 * write the report to a temporary file. It reads that file back as the message body and sends it
 * with a default-constructed SmtpClient. The dialog closes only when the send succeeds, and the
 * temporary file is removed in every case.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;

using Bunifu.Framework.UI;

namespace ModbusTCP_Protocol
{
    /// <summary>
    /// Mails the txt report of every tile. Sender, host and port come from the mailSettings of
    /// App.config.
    /// </summary>
    public class Mail : Form
    {
        private Label title;
        private BunifuThinButton2 cancel;
        private BunifuThinButton2 send;
        private BunifuMetroTextbox to;
        private Label to_lbl;
        private BunifuMetroTextbox subject;
        private Label subject_lbl;

        private IContainer components = null;

        public Mail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The body is the report Print.TXT writes. A failed send shows a warning and keeps the
        /// dialog open.
        /// </summary>
        private void send_Click(object sender, EventArgs e)
        {
            if (to.Text == "" || subject.Text == "")
            {
                Warning warning = new Warning("Please Do Not Leave Blank!", "Lütfen Boş Bırakmayın!", false);
                warning.ShowDialog();
                return;
            }

            // Creates an empty file and returns its path. The finally block deletes it whether the
            // send succeeds or fails.
            string report = Path.GetTempFileName();
            try
            {
                // Print is disposed as soon as the report is written, before the message is built
                // from the file.
                using (Print print = new Print())
                {
                    print.TXT(report);
                }
                using (SmtpClient client = new SmtpClient())
                using (MailMessage message = new MailMessage())
                {
                    // A malformed address throws here and lands in the same "could not be sent"
                    // warning as a server failure.
                    message.To.Add(to.Text);
                    message.Subject = subject.Text;
                    message.Body = File.ReadAllText(report);
                    client.Send(message);
                }
                // Reached only after Send returns without error, so a failure leaves the fields
                // filled for another try.
                Close();
            }
            catch (Exception)
            {
                Warning warning = new Warning("Mail Could Not Be Sent!", "Mail Gönderilemedi!", false);
                warning.ShowDialog();
            }
            finally
            {
                File.Delete(report);
            }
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
            this.send = new BunifuThinButton2();
            this.to = new BunifuMetroTextbox();
            this.to_lbl = new Label();
            this.subject = new BunifuMetroTextbox();
            this.subject_lbl = new Label();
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
            this.title.Text = "MAIL";
            this.title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // to_lbl
            // 
            this.to_lbl.AutoSize = true;
            this.to_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.to_lbl.ForeColor = Color.White;
            this.to_lbl.Location = new Point(157, 149);
            this.to_lbl.Name = "to_lbl";
            this.to_lbl.Size = new Size(53, 31);
            this.to_lbl.TabIndex = 1;
            this.to_lbl.Text = "TO:";
            // 
            // to
            // 
            this.to.BackColor = Color.White;
            this.to.BorderColorFocused = Color.Blue;
            this.to.BorderColorIdle = Color.Maroon;
            this.to.BorderColorMouseHover = Color.Blue;
            this.to.BorderThickness = 3;
            this.to.Cursor = Cursors.IBeam;
            this.to.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.to.ForeColor = Color.Black;
            this.to.isPassword = false;
            this.to.Location = new Point(233, 130);
            this.to.Margin = new Padding(8);
            this.to.Name = "to";
            this.to.Size = new Size(450, 50);
            this.to.TabIndex = 2;
            this.to.TextAlign = HorizontalAlignment.Left;
            // 
            // subject_lbl
            // 
            this.subject_lbl.AutoSize = true;
            this.subject_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.subject_lbl.ForeColor = Color.White;
            this.subject_lbl.Location = new Point(65, 219);
            this.subject_lbl.Name = "subject_lbl";
            this.subject_lbl.Size = new Size(145, 31);
            this.subject_lbl.TabIndex = 3;
            this.subject_lbl.Text = "SUBJECT:";
            // 
            // subject
            // 
            this.subject.BackColor = Color.White;
            this.subject.BorderColorFocused = Color.Blue;
            this.subject.BorderColorIdle = Color.Maroon;
            this.subject.BorderColorMouseHover = Color.Blue;
            this.subject.BorderThickness = 3;
            this.subject.Cursor = Cursors.IBeam;
            this.subject.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.subject.ForeColor = Color.Black;
            this.subject.isPassword = false;
            this.subject.Location = new Point(233, 200);
            this.subject.Margin = new Padding(8);
            this.subject.Name = "subject";
            this.subject.Size = new Size(450, 50);
            this.subject.TabIndex = 4;
            this.subject.TextAlign = HorizontalAlignment.Left;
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
            this.cancel.Location = new Point(100, 290);
            this.cancel.Margin = new Padding(50);
            this.cancel.Name = "cancel";
            this.cancel.Size = new Size(241, 81);
            this.cancel.TabIndex = 5;
            this.cancel.TextAlign = ContentAlignment.MiddleCenter;
            this.cancel.Click += new EventHandler(this.cancel_Click);
            // 
            // send
            // 
            this.send.ActiveBorderThickness = 1;
            this.send.ActiveCornerRadius = 20;
            this.send.ActiveFillColor = Color.SeaGreen;
            this.send.ActiveForecolor = Color.White;
            this.send.ActiveLineColor = Color.SeaGreen;
            this.send.BackColor = Color.FromArgb(0, 64, 64);
            this.send.ButtonText = "Send";
            this.send.Cursor = Cursors.Hand;
            this.send.Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.send.ForeColor = Color.SeaGreen;
            this.send.IdleBorderThickness = 1;
            this.send.IdleCornerRadius = 20;
            this.send.IdleFillColor = Color.White;
            this.send.IdleForecolor = Color.SeaGreen;
            this.send.IdleLineColor = Color.SeaGreen;
            this.send.Location = new Point(430, 290);
            this.send.Margin = new Padding(50);
            this.send.Name = "send";
            this.send.Size = new Size(241, 81);
            this.send.TabIndex = 6;
            this.send.TextAlign = ContentAlignment.MiddleCenter;
            this.send.Click += new EventHandler(this.send_Click);
            // 
            // Mail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 64, 64);
            this.ClientSize = new Size(750, 420);
            this.Controls.Add(this.to);
            this.Controls.Add(this.to_lbl);
            this.Controls.Add(this.subject);
            this.Controls.Add(this.subject_lbl);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.send);
            this.Controls.Add(this.title);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Mail";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Mail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
