/*
 * A borderless dialog that shows and edits one connection record held by the Main form. Load finds
 * the row in main.listOfData whose column 6 equals main.selected, fills the inputs and leaves them
 * disabled. The first edit_save click unlocks the inputs and relabels the button "Save". The
 * second click validates the input, writes it back into that row and updates the tile on
 * main.mainPanel. Closing recolours the tile, clears main.selected and re-enables
 * main.settingsBTN. The top bar drags the window through user32 messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Bunifu.Framework.UI;

namespace ModbusTCP_Protocol
{


    public class Settings : Form
    {
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool ReleaseCapture();

        private Panel topBar;
        private BunifuThinButton2 cancel;
        private BunifuThinButton2 edit_save;
        private Label title;
        private ComboBox datatype;
        private Label lblCost;
        private BunifuMetroTextbox name;
        private Label name_lbl;
        private Button defaultPORT;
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
        /// Runs as a field initializer, before the constructor body, looking the form up by the
        /// name "Main". Every handler reads and writes the shared selection, rows and tiles through
        /// this reference.
        /// </summary>
        Main main = Application.OpenForms["Main"] as Main;

        /// <summary>
        /// Set only when a save changes a connection field. FormClosed reads it to choose the tile
        /// colour.
        /// </summary>
        bool newSettings = false;

        private IContainer components = null;

        public Settings()
        {
            InitializeComponent();
        }

        private void Settings_Load(object sender, System.EventArgs e)
        {
            string card = main.selected;

            name.Enabled = false;
            ip.Enabled = false;
            port.Enabled = false;
            address.Enabled = false;
            id.Enabled = false;
            cbCost.Enabled = false;
            datatype.Enabled = false;

            // Row layout as used here: 0 name, 1 ip, 2 port, 3 address, 4 id, 5 data type, 6 tile
            // key, 7 value label name, 8 title control name, 9 cost. Only the first matching row
            // is loaded.
            for (int i = 0; i < main.listOfData.Count; i++)
            {
                if (main.listOfData[i][6] == card)
                {
                    name.Text = main.listOfData[i][0];
                    ip.Text = main.listOfData[i][1];
                    port.Text = main.listOfData[i][2];
                    address.Text = main.listOfData[i][3];
                    id.Text = main.listOfData[i][4];
                    // The choices are added only when a row matches, so with no match both combos
                    // stay empty. They must exist before SelectedItem below, which picks the entry
                    // equal to the stored text.
                    datatype.Items.Add("short 16-bit (+/-)");
                    datatype.Items.Add("int 32-bit (+/-)");
                    datatype.Items.Add("long 64-bit (+/-)");
                    datatype.Items.Add("ushort 16-bit (+)");
                    datatype.Items.Add("uint 32-bit (+)");
                    datatype.Items.Add("ulong 64-bit (+)");
                    datatype.Items.Add("float 32-bit");

                    cbCost.Items.Add("Joint (Ortak)");
                    cbCost.Items.Add("Tank Terminal (Tank Terminali)");
                    cbCost.Items.Add("Dry Cargo (Kuru Yük)");
                    datatype.SelectedItem = main.listOfData[i][5];
                    cbCost.SelectedItem = main.listOfData[i][9];
                    break;
                }
            }
        }

        private void Settings_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // If no control matches main.selected, p is null and the exception is swallowed.
                // main.selected then keeps its value, while settingsBTN below is still re-enabled
                // because it sits outside the try.
                Control p = main.mainPanel.Controls.Find(main.selected, true).FirstOrDefault();

                if (!newSettings)
                {
                    // An unchanged tile gets back main.oldColor, while Maroon marks a tile whose
                    // connection settings changed.
                    p.BackColor = main.oldColor;
                }
                else
                {
                    p.BackColor = Color.Maroon;
                }

                main.selected = null;
            }
            catch { }


            main.settingsBTN.Enabled = true;
        }

        private void edit_save_Click(object sender, System.EventArgs e)
        {
            string card;

            // The button caption doubles as the mode flag, and lower-casing lets "Save" match.
            if (edit_save.ButtonText.ToLower() == "save")
            {
                // The combos use the default editable style, so typed text that is not one of the
                // listed entries also passes this check.
                if (name.Text == "" || ip.Text == "" || port.Text == "" || address.Text == "" || id.Text == "" || cbCost.Text == "" || datatype.Text == "")
                {
                    Warning w = new Warning("Please Fill in The Blanks!", "Lütfen Boşlukları Doldurun",false);
                    w.ShowDialog();
                }
                else
                {
                    /*FORMAT CHECK*/
                    try
                    {
                        // The parse results are discarded, so this is only a format test. For
                        // example "502" passes, while "abc", "50 2" or a value beyond the int
                        // range throws and is reported. The IP text is not checked.
                        int.Parse(port.Text);
                        int.Parse(address.Text);
                        int.Parse(id.Text);
                    }
                    catch (System.Exception)
                    {
                        Warning w = new Warning("Format Error, Please Check Information!", "Format Hatası, Lütfen Bilgileri Kontrol Edin!",false);
                        w.ShowDialog();
                        return;
                    }

                    // A row equal on ip, port, address, id, cost and data type is a conflict
                    // unless it is the row being edited. The name is not compared, so two rows
                    // that differ only by name still conflict.
                    for (int i = 0; i < main.listOfData.Count; i++)
                    {
                        if (ip.Text == main.listOfData[i][1] && port.Text == main.listOfData[i][2] && address.Text == main.listOfData[i][3] && id.Text == main.listOfData[i][4] && cbCost.Text == main.listOfData[i][9] && datatype.Text == main.listOfData[i][5])
                        {
                            if (main.listOfData[i][6] != main.selected)
                            {
                                Warning w = new Warning("Connection Already Existing!", "Bağlantı Zaten Mevcut!",false);
                                w.ShowDialog();
                                return;
                            }
                        }
                    }

                    card = main.selected;

                    for (int i = 0; i < main.listOfData.Count; i++)
                    {
                        if (main.listOfData[i][6] == card)
                        {
                            // The old values are captured before the overwrite so the change test
                            // below can compare them. Name and cost are left out, so changing only
                            // those never resets the value label.
                            string ip_old = main.listOfData[i][1];
                            string port_old = main.listOfData[i][2];
                            string address_old = main.listOfData[i][3];
                            string id_old = main.listOfData[i][4];
                            string datatype_old = main.listOfData[i][5];

                            main.listOfData[i][0] = name.Text;
                            main.listOfData[i][1] = ip.Text;
                            main.listOfData[i][2] = port.Text;
                            main.listOfData[i][3] = address.Text;
                            main.listOfData[i][4] = id.Text;
                            main.listOfData[i][9] = cbCost.Text;
                            main.listOfData[i][5] = datatype.Text;

                            // The tile is found by the selection key, its value label by column 7
                            // inside that tile, and the title control by column 8 anywhere on
                            // mainPanel.
                            Control panel = main.mainPanel.Controls.Find(main.selected, true).FirstOrDefault();
                            Control l = panel.Controls.Find(main.listOfData[i][7], true).FirstOrDefault();
                            Control tileTitle = main.mainPanel.Controls.Find(main.listOfData[i][8], true).FirstOrDefault();

                            // For example, changing the port from 502 to 503 sets the label to "-"
                            // and newSettings to true, so the tile turns Maroon on close. Renaming
                            // alone only updates the title, and the tile gets its old colour back.
                            if (ip.Text != ip_old || port.Text != port_old || address.Text != address_old || id.Text != id_old || datatype.Text != datatype_old)
                            {
                                Label label = l as Label;
                                label.TextAlign = ContentAlignment.MiddleCenter;


                                newSettings = true;
                                label.Text = "-";
                            }

                            tileTitle.Text = name.Text;

                            break;
                        }
                    }
                    // Close raises Settings_FormClosed, which reads the newSettings value just
                    // set.
                    Close();
                }
            }
            else
            {
                // Edit mode only unlocks the inputs; nothing is saved on this click.
                name.Enabled = true;
                ip.Enabled = true;
                port.Enabled = true;
                address.Enabled = true;
                id.Enabled = true;
                cbCost.Enabled = true;
                datatype.Enabled = true;
                edit_save.ButtonText = "Save";

            }
        }

        private void cancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Releasing the mouse capture and sending a caption-click message lets the borderless form
        /// be dragged by its top bar. Where user32 is missing (Mono), the press does nothing.
        /// </summary>
        private void topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    ReleaseCapture();
                    // HT_CAPTION makes Windows treat the press as a title-bar press and run its
                    // own move loop until the button is released.
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
                catch (Exception)
                {

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose. InitializeComponent never
            // assigns it, so it stays null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls with layout suspended. The combos stay empty until Load
        /// fills them. FormBorderStyle.None removes the system title bar, which is why topBar
        /// handles dragging. Load and FormClosed are wired last.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Settings));
            this.topBar = new Panel();
            this.cancel = new BunifuThinButton2();
            this.edit_save = new BunifuThinButton2();
            this.title = new Label();
            this.datatype = new ComboBox();
            this.lblCost = new Label();
            this.name = new BunifuMetroTextbox();
            this.name_lbl = new Label();
            this.defaultPORT = new Button();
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
            // topBar
            // 
            this.topBar.BackColor = Color.Transparent;
            this.topBar.Dock = DockStyle.Top;
            this.topBar.Location = new Point(0, 0);
            this.topBar.Name = "topBar";
            this.topBar.Size = new Size(750, 20);
            this.topBar.TabIndex = 31;
            this.topBar.MouseDown += new MouseEventHandler(this.topBar_MouseDown);
            // 
            // cancel
            // 
            this.cancel.ActiveBorderThickness = 1;
            this.cancel.ActiveCornerRadius = 20;
            this.cancel.ActiveFillColor = Color.Maroon;
            this.cancel.ActiveForecolor = Color.White;
            this.cancel.ActiveLineColor = Color.Maroon;
            this.cancel.BackColor = Color.FromArgb(0, 64, 64);
            this.cancel.BackgroundImage = (Image)resources.GetObject("cancel.BackgroundImage");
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
            // edit_save
            // 
            this.edit_save.ActiveBorderThickness = 1;
            this.edit_save.ActiveCornerRadius = 20;
            this.edit_save.ActiveFillColor = Color.SeaGreen;
            this.edit_save.ActiveForecolor = Color.White;
            this.edit_save.ActiveLineColor = Color.SeaGreen;
            this.edit_save.BackColor = Color.FromArgb(0, 64, 64);
            this.edit_save.BackgroundImage = (Image)resources.GetObject("edit_save.BackgroundImage");
            this.edit_save.ButtonText = "Edit";
            this.edit_save.Cursor = Cursors.Hand;
            this.edit_save.Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.edit_save.ForeColor = Color.SeaGreen;
            this.edit_save.IdleBorderThickness = 1;
            this.edit_save.IdleCornerRadius = 20;
            this.edit_save.IdleFillColor = Color.White;
            this.edit_save.IdleForecolor = Color.SeaGreen;
            this.edit_save.IdleLineColor = Color.SeaGreen;
            this.edit_save.Location = new Point(430, 650);
            this.edit_save.Margin = new Padding(50);
            this.edit_save.Name = "edit_save";
            this.edit_save.Size = new Size(241, 81);
            this.edit_save.TabIndex = 28;
            this.edit_save.TextAlign = ContentAlignment.MiddleCenter;
            this.edit_save.Click += new EventHandler(this.edit_save_Click);
            // 
            // title
            // 
            this.title.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.title.ForeColor = Color.White;
            this.title.Location = new Point(2, 2);
            this.title.Name = "title";
            this.title.Size = new Size(750, 110);
            this.title.TabIndex = 17;
            this.title.Text = "SETTINGS";
            this.title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // datatype
            // 
            this.datatype.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.datatype.ForeColor = Color.Black;
            this.datatype.FormattingEnabled = true;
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
            // defaultPORT
            // 
            this.defaultPORT.BackColor = Color.Maroon;
            this.defaultPORT.FlatStyle = FlatStyle.Flat;
            this.defaultPORT.Location = new Point(693, 265);
            this.defaultPORT.Name = "defaultPORT";
            this.defaultPORT.Size = new Size(30, 30);
            this.defaultPORT.TabIndex = 42;
            this.defaultPORT.UseVisualStyleBackColor = false;
            // 
            // cbCost
            // 
            this.cbCost.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.cbCost.ForeColor = Color.Black;
            this.cbCost.FormattingEnabled = true;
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
            // Settings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 64, 64);
            this.ClientSize = new Size(750, 800);
            this.Controls.Add(this.datatype);
            this.Controls.Add(this.lblCost);
            this.Controls.Add(this.name);
            this.Controls.Add(this.name_lbl);
            this.Controls.Add(this.defaultPORT);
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
            this.Controls.Add(this.topBar);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.edit_save);
            this.Controls.Add(this.title);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Settings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosed += new FormClosedEventHandler(this.Settings_FormClosed);
            this.Load += new EventHandler(this.Settings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
