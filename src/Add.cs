/*
 * Gathers a new tile's name, IP, port, address, device ID, cost group and data type, and hands
 * them to Main if they pass checks. add_Click runs three checks in turn: every field is filled,
 * the three numeric fields parse, and no existing entry in main.listOfData matches. It then calls
 * main.OldPanels and closes the dialog. Closing raises Add_FormClosed, which turns Main's Add
 * button back on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bunifu.Framework.UI;

namespace ModbusTCP_Protocol
{
    /// <summary>
    /// New tile dialog, laid out like Settings. Add makes the same checks as Settings' Save and
    /// builds the tile through main.OldPanels.
    /// </summary>
    public class Add : Form
    {
        private BunifuThinButton2 cancel;
        private BunifuThinButton2 add;
        private Label title;
        private ComboBox datatype;
        private Label lblCost;
        private BunifuMetroTextbox name;
        private Label name_lbl;
        private ComboBox cbCost;
        private BunifuMetroTextbox id;
        private BunifuMetroTextbox address;
        private BunifuMetroTextbox port;
        private BunifuMetroTextbox ip;
        private Label datatype_lbl;
        private Label Address_lbl;
        private Label id_lbl;
        private Label PORT_lbl;
        private Label IP_lbl;

        /// <summary>
        /// Looked up by form name when the dialog is built, and shared by every handler that reads
        /// or changes Main.
        /// </summary>
        Main main = Application.OpenForms["Main"] as Main;

        private IContainer components = null;

        public Add()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main.addBTN_Click disables the Add button while this dialog is open.
        /// </summary>
        private void Add_FormClosed(object sender, FormClosedEventArgs e)
        {
            main.addBTN.Enabled = true;
        }

        private void add_Click(object sender, EventArgs e)
        {
            // Each of the seven inputs must be non-empty. The combo boxes are judged by their
            // Text, which can be typed as well as picked from the list.
            if (name.Text == "" || ip.Text == "" || port.Text == "" || address.Text == "" || id.Text == "" || cbCost.Text == "" || datatype.Text == "")
            {
                Warning w = new Warning("Please Fill in The Blanks!", "Lütfen Boşlukları Doldurun", false);
                w.ShowDialog();
                return;
            }

            int portNumber, addressNumber, idNumber;
            // Any failed parse jumps to the same warning. For example, address "40a" raises a
            // format error and "3000000000" overflows int.
            try
            {
                portNumber = int.Parse(port.Text);
                addressNumber = int.Parse(address.Text);
                idNumber = int.Parse(id.Text);
            }
            catch (Exception)
            {
                Warning w = new Warning("Format Error, Please Check Information!", "Format Hatası, Lütfen Bilgileri Kontrol Edin!", false);
                w.ShowDialog();
                return;
            }

            // Matches on IP, port, address, device ID, cost and data type against columns 1, 2, 3,
            // 4, 9 and 5 of each row, comparing the raw text. The name takes no part, so two tiles
            // may share a name.
            for (int i = 0; i < main.listOfData.Count; i++)
            {
                if (ip.Text == main.listOfData[i][1] && port.Text == main.listOfData[i][2] && address.Text == main.listOfData[i][3] && id.Text == main.listOfData[i][4] && cbCost.Text == main.listOfData[i][9] && datatype.Text == main.listOfData[i][5])
                {
                    Warning w = new Warning("Connection Already Existing!", "Bağlantı Zaten Mevcut!", false);
                    w.ShowDialog();
                    return;
                }
            }

            // Port, address and ID go over as the parsed ints, and the rest as text.
            main.OldPanels(name.Text, ip.Text, portNumber, addressNumber, idNumber, datatype.Text, cbCost.Text);
            // Closing raises Add_FormClosed, so Main's Add button is enabled again only after a
            // tile is added or the dialog is cancelled.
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
            this.cancel = new BunifuThinButton2();
            this.add = new BunifuThinButton2();
            this.title = new Label();
            this.datatype = new ComboBox();
            this.lblCost = new Label();
            this.name = new BunifuMetroTextbox();
            this.name_lbl = new Label();
            this.cbCost = new ComboBox();
            this.id = new BunifuMetroTextbox();
            this.address = new BunifuMetroTextbox();
            this.port = new BunifuMetroTextbox();
            this.ip = new BunifuMetroTextbox();
            this.datatype_lbl = new Label();
            this.Address_lbl = new Label();
            this.id_lbl = new Label();
            this.PORT_lbl = new Label();
            this.IP_lbl = new Label();
            this.SuspendLayout();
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
            this.cancel.Location = new Point(100, 650);
            this.cancel.Margin = new Padding(50);
            this.cancel.Name = "cancel";
            this.cancel.Size = new Size(241, 81);
            this.cancel.TabIndex = 29;
            this.cancel.TextAlign = ContentAlignment.MiddleCenter;
            this.cancel.Click += new EventHandler(this.cancel_Click);
            // 
            // add
            // 
            this.add.ActiveBorderThickness = 1;
            this.add.ActiveCornerRadius = 20;
            this.add.ActiveFillColor = Color.SeaGreen;
            this.add.ActiveForecolor = Color.White;
            this.add.ActiveLineColor = Color.SeaGreen;
            this.add.BackColor = Color.FromArgb(0, 64, 64);
            this.add.ButtonText = "Add";
            this.add.Cursor = Cursors.Hand;
            this.add.Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.add.ForeColor = Color.SeaGreen;
            this.add.IdleBorderThickness = 1;
            this.add.IdleCornerRadius = 20;
            this.add.IdleFillColor = Color.White;
            this.add.IdleForecolor = Color.SeaGreen;
            this.add.IdleLineColor = Color.SeaGreen;
            this.add.Location = new Point(430, 650);
            this.add.Margin = new Padding(50);
            this.add.Name = "add";
            this.add.Size = new Size(241, 81);
            this.add.TabIndex = 28;
            this.add.TextAlign = ContentAlignment.MiddleCenter;
            this.add.Click += new EventHandler(this.add_Click);
            // 
            // title
            // 
            this.title.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.title.ForeColor = Color.White;
            this.title.Location = new Point(2, 2);
            this.title.Name = "title";
            this.title.Size = new Size(750, 110);
            this.title.TabIndex = 17;
            this.title.Text = "ADD";
            this.title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // datatype
            // 
            this.datatype.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.datatype.ForeColor = Color.Black;
            this.datatype.FormattingEnabled = true;
            this.datatype.Items.AddRange(new object[] {
            "short 16-bit (+/-)",
            "int 32-bit (+/-)",
            "long 64-bit (+/-)",
            "ushort 16-bit (+)",
            "uint 32-bit (+)",
            "ulong 64-bit (+)",
            "float 32-bit"});
            this.datatype.Location = new Point(233, 535);
            this.datatype.Name = "datatype";
            this.datatype.Size = new Size(453, 47);
            this.datatype.TabIndex = 46;
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.lblCost.ForeColor = Color.White;
            this.lblCost.Location = new Point(107, 481);
            this.lblCost.Margin = new Padding(0);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new Size(103, 31);
            this.lblCost.TabIndex = 45;
            this.lblCost.Text = "COST:";
            // 
            // name
            // 
            this.name.BackColor = Color.White;
            this.name.BorderColorFocused = Color.Blue;
            this.name.BorderColorIdle = Color.Maroon;
            this.name.BorderColorMouseHover = Color.Blue;
            this.name.BorderThickness = 3;
            this.name.Cursor = Cursors.IBeam;
            this.name.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.name.ForeColor = Color.Black;
            this.name.isPassword = false;
            this.name.Location = new Point(233, 115);
            this.name.Margin = new Padding(8);
            this.name.Name = "name";
            this.name.Size = new Size(450, 50);
            this.name.TabIndex = 44;
            this.name.TextAlign = HorizontalAlignment.Left;
            // 
            // name_lbl
            // 
            this.name_lbl.AutoSize = true;
            this.name_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.name_lbl.ForeColor = Color.White;
            this.name_lbl.Location = new Point(104, 134);
            this.name_lbl.Margin = new Padding(50);
            this.name_lbl.Name = "name_lbl";
            this.name_lbl.Size = new Size(105, 31);
            this.name_lbl.TabIndex = 43;
            this.name_lbl.Text = "NAME:";
            // 
            // cbCost
            // 
            this.cbCost.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.cbCost.ForeColor = Color.Black;
            this.cbCost.FormattingEnabled = true;
            this.cbCost.Items.AddRange(new object[] {
            "Joint (Ortak)",
            "Tank Terminal (Tank Terminali)",
            "Dry Cargo (Kuru Yük)"});
            this.cbCost.Location = new Point(233, 465);
            this.cbCost.Name = "cbCost";
            this.cbCost.Size = new Size(453, 47);
            this.cbCost.TabIndex = 41;
            // 
            // id
            // 
            this.id.BackColor = Color.White;
            this.id.BorderColorFocused = Color.Blue;
            this.id.BorderColorIdle = Color.Maroon;
            this.id.BorderColorMouseHover = Color.Blue;
            this.id.BorderThickness = 3;
            this.id.Cursor = Cursors.IBeam;
            this.id.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.id.ForeColor = Color.Black;
            this.id.isPassword = false;
            this.id.Location = new Point(233, 395);
            this.id.Margin = new Padding(8);
            this.id.Name = "id";
            this.id.Size = new Size(450, 50);
            this.id.TabIndex = 40;
            this.id.TextAlign = HorizontalAlignment.Left;
            // 
            // address
            // 
            this.address.BackColor = Color.White;
            this.address.BorderColorFocused = Color.Blue;
            this.address.BorderColorIdle = Color.Maroon;
            this.address.BorderColorMouseHover = Color.Blue;
            this.address.BorderThickness = 3;
            this.address.Cursor = Cursors.IBeam;
            this.address.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.address.ForeColor = Color.Black;
            this.address.isPassword = false;
            this.address.Location = new Point(233, 325);
            this.address.Margin = new Padding(8);
            this.address.Name = "address";
            this.address.Size = new Size(450, 50);
            this.address.TabIndex = 39;
            this.address.TextAlign = HorizontalAlignment.Left;
            // 
            // port
            // 
            this.port.BackColor = Color.White;
            this.port.BorderColorFocused = Color.Blue;
            this.port.BorderColorIdle = Color.Maroon;
            this.port.BorderColorMouseHover = Color.Blue;
            this.port.BorderThickness = 3;
            this.port.Cursor = Cursors.IBeam;
            this.port.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.port.ForeColor = Color.Black;
            this.port.isPassword = false;
            this.port.Location = new Point(233, 255);
            this.port.Margin = new Padding(8);
            this.port.Name = "port";
            this.port.Size = new Size(450, 50);
            this.port.TabIndex = 38;
            this.port.TextAlign = HorizontalAlignment.Left;
            // 
            // ip
            // 
            this.ip.BackColor = Color.White;
            this.ip.BorderColorFocused = Color.Blue;
            this.ip.BorderColorIdle = Color.Maroon;
            this.ip.BorderColorMouseHover = Color.Blue;
            this.ip.BorderThickness = 3;
            this.ip.Cursor = Cursors.IBeam;
            this.ip.Font = new Font("Century Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.ip.ForeColor = Color.Black;
            this.ip.isPassword = false;
            this.ip.Location = new Point(233, 185);
            this.ip.Margin = new Padding(5);
            this.ip.Name = "ip";
            this.ip.Size = new Size(450, 50);
            this.ip.TabIndex = 37;
            this.ip.TextAlign = HorizontalAlignment.Left;
            // 
            // datatype_lbl
            // 
            this.datatype_lbl.AutoSize = true;
            this.datatype_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.datatype_lbl.ForeColor = Color.White;
            this.datatype_lbl.Location = new Point(27, 551);
            this.datatype_lbl.Margin = new Padding(0);
            this.datatype_lbl.Name = "datatype_lbl";
            this.datatype_lbl.Size = new Size(183, 31);
            this.datatype_lbl.TabIndex = 36;
            this.datatype_lbl.Text = "DATA TYPE:";
            // 
            // Address_lbl
            // 
            this.Address_lbl.AutoSize = true;
            this.Address_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.Address_lbl.ForeColor = Color.White;
            this.Address_lbl.Location = new Point(48, 344);
            this.Address_lbl.Margin = new Padding(0);
            this.Address_lbl.Name = "Address_lbl";
            this.Address_lbl.Size = new Size(162, 31);
            this.Address_lbl.TabIndex = 35;
            this.Address_lbl.Text = "ADDRESS:";
            // 
            // id_lbl
            // 
            this.id_lbl.AutoSize = true;
            this.id_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.id_lbl.ForeColor = Color.White;
            this.id_lbl.Location = new Point(41, 414);
            this.id_lbl.Margin = new Padding(50);
            this.id_lbl.Name = "id_lbl";
            this.id_lbl.Size = new Size(169, 31);
            this.id_lbl.TabIndex = 34;
            this.id_lbl.Text = "DEVICE ID:";
            // 
            // PORT_lbl
            // 
            this.PORT_lbl.AutoSize = true;
            this.PORT_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.PORT_lbl.ForeColor = Color.White;
            this.PORT_lbl.Location = new Point(106, 274);
            this.PORT_lbl.Margin = new Padding(50);
            this.PORT_lbl.Name = "PORT_lbl";
            this.PORT_lbl.Size = new Size(103, 31);
            this.PORT_lbl.TabIndex = 33;
            this.PORT_lbl.Text = "PORT:";
            // 
            // IP_lbl
            // 
            this.IP_lbl.AutoSize = true;
            this.IP_lbl.BackColor = Color.Transparent;
            this.IP_lbl.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.IP_lbl.ForeColor = Color.White;
            this.IP_lbl.Location = new Point(158, 204);
            this.IP_lbl.Margin = new Padding(0);
            this.IP_lbl.Name = "IP_lbl";
            this.IP_lbl.Size = new Size(51, 31);
            this.IP_lbl.TabIndex = 32;
            this.IP_lbl.Text = "IP:";
            // 
            // Add
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 64, 64);
            this.ClientSize = new Size(750, 800);
            this.Controls.Add(this.datatype);
            this.Controls.Add(this.lblCost);
            this.Controls.Add(this.name);
            this.Controls.Add(this.name_lbl);
            this.Controls.Add(this.cbCost);
            this.Controls.Add(this.id);
            this.Controls.Add(this.address);
            this.Controls.Add(this.port);
            this.Controls.Add(this.ip);
            this.Controls.Add(this.datatype_lbl);
            this.Controls.Add(this.Address_lbl);
            this.Controls.Add(this.id_lbl);
            this.Controls.Add(this.PORT_lbl);
            this.Controls.Add(this.IP_lbl);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.add);
            this.Controls.Add(this.title);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Add";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add";
            this.FormClosed += new FormClosedEventHandler(this.Add_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
