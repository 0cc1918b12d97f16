namespace ModbusTCP_Protocol
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.topBar = new System.Windows.Forms.Panel();
            this.logolbl = new System.Windows.Forms.Label();
            this.minimized = new Bunifu.Framework.UI.BunifuImageButton();
            this.logopb = new System.Windows.Forms.PictureBox();
            this.quit = new Bunifu.Framework.UI.BunifuImageButton();
            this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addBTN = new Bunifu.Framework.UI.BunifuImageButton();
            this.deleteBTN = new Bunifu.Framework.UI.BunifuImageButton();
            this.settingsBTN = new Bunifu.Framework.UI.BunifuImageButton();
            this.search = new Bunifu.Framework.UI.BunifuMetroTextbox();
            this.searchLBL = new System.Windows.Forms.Label();
            this.searchPB = new System.Windows.Forms.PictureBox();
            this.connectionBTN = new Bunifu.Framework.UI.BunifuImageButton();
            this.printBTN = new Bunifu.Framework.UI.BunifuImageButton();
            this.btnMail = new Bunifu.Framework.UI.BunifuImageButton();
            this.btnInflux = new Bunifu.Framework.UI.BunifuImageButton();
            this.topBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logopb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quit)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addBTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteBTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionBTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printBTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInflux)).BeginInit();
            this.SuspendLayout();
            // 
            // topBar
            // 
            this.topBar.BackColor = System.Drawing.Color.Black;
            this.topBar.Controls.Add(this.logolbl);
            this.topBar.Controls.Add(this.minimized);
            this.topBar.Controls.Add(this.logopb);
            this.topBar.Controls.Add(this.quit);
            this.topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.topBar.Location = new System.Drawing.Point(0, 0);
            this.topBar.Name = "topBar";
            this.topBar.Size = new System.Drawing.Size(1366, 30);
            this.topBar.TabIndex = 0;
            this.topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topBar_MouseDown);
            // 
            // logolbl
            // 
            this.logolbl.AutoSize = true;
            this.logolbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.logolbl.ForeColor = System.Drawing.Color.Maroon;
            this.logolbl.Location = new System.Drawing.Point(25, 5);
            this.logolbl.Name = "logolbl";
            this.logolbl.Size = new System.Drawing.Size(162, 20);
            this.logolbl.TabIndex = 7;
            this.logolbl.Text = "Sollavio Modbus TCP";
            this.logolbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // minimized
            // 
            this.minimized.BackColor = System.Drawing.Color.Transparent;
            this.minimized.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.minimized.Image = ((System.Drawing.Image)(resources.GetObject("minimized.Image")));
            this.minimized.ImageActive = null;
            this.minimized.Location = new System.Drawing.Point(1305, 5);
            this.minimized.Name = "minimized";
            this.minimized.Size = new System.Drawing.Size(20, 20);
            this.minimized.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.minimized.TabIndex = 2;
            this.minimized.TabStop = false;
            this.minimized.Zoom = 10;
            this.minimized.Click += new System.EventHandler(this.minimized_Click);
            // 
            // logopb
            // 
            this.logopb.BackColor = System.Drawing.Color.Transparent;
            this.logopb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("logopb.BackgroundImage")));
            this.logopb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logopb.Location = new System.Drawing.Point(5, 5);
            this.logopb.Name = "logopb";
            this.logopb.Size = new System.Drawing.Size(20, 20);
            this.logopb.TabIndex = 6;
            this.logopb.TabStop = false;
            // 
            // quit
            // 
            this.quit.BackColor = System.Drawing.Color.Transparent;
            this.quit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.quit.Image = ((System.Drawing.Image)(resources.GetObject("quit.Image")));
            this.quit.ImageActive = null;
            this.quit.Location = new System.Drawing.Point(1335, 5);
            this.quit.Name = "quit";
            this.quit.Size = new System.Drawing.Size(20, 20);
            this.quit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.quit.TabIndex = 1;
            this.quit.TabStop = false;
            this.quit.Zoom = 10;
            this.quit.Click += new System.EventHandler(this.quit_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainPanel.Location = new System.Drawing.Point(0, 138);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1366, 630);
            this.mainPanel.TabIndex = 1;
            this.mainPanel.Click += new System.EventHandler(this.mainPanel_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(120, 70);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // addBTN
            // 
            this.addBTN.BackColor = System.Drawing.Color.Transparent;
            this.addBTN.Image = ((System.Drawing.Image)(resources.GetObject("addBTN.Image")));
            this.addBTN.ImageActive = null;
            this.addBTN.Location = new System.Drawing.Point(940, 50);
            this.addBTN.Margin = new System.Windows.Forms.Padding(10);
            this.addBTN.Name = "addBTN";
            this.addBTN.Size = new System.Drawing.Size(55, 55);
            this.addBTN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.addBTN.TabIndex = 8;
            this.addBTN.TabStop = false;
            this.addBTN.Zoom = 10;
            this.addBTN.Click += new System.EventHandler(this.addBTN_Click);
            // 
            // deleteBTN
            // 
            this.deleteBTN.BackColor = System.Drawing.Color.Transparent;
            this.deleteBTN.Enabled = false;
            this.deleteBTN.Image = ((System.Drawing.Image)(resources.GetObject("deleteBTN.Image")));
            this.deleteBTN.ImageActive = null;
            this.deleteBTN.Location = new System.Drawing.Point(1010, 50);
            this.deleteBTN.Margin = new System.Windows.Forms.Padding(10);
            this.deleteBTN.Name = "deleteBTN";
            this.deleteBTN.Size = new System.Drawing.Size(55, 55);
            this.deleteBTN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.deleteBTN.TabIndex = 9;
            this.deleteBTN.TabStop = false;
            this.deleteBTN.Zoom = 10;
            this.deleteBTN.Click += new System.EventHandler(this.deleteBTN_Click);
            // 
            // settingsBTN
            // 
            this.settingsBTN.BackColor = System.Drawing.Color.Transparent;
            this.settingsBTN.Enabled = false;
            this.settingsBTN.Image = ((System.Drawing.Image)(resources.GetObject("settingsBTN.Image")));
            this.settingsBTN.ImageActive = null;
            this.settingsBTN.Location = new System.Drawing.Point(1290, 50);
            this.settingsBTN.Margin = new System.Windows.Forms.Padding(10);
            this.settingsBTN.Name = "settingsBTN";
            this.settingsBTN.Size = new System.Drawing.Size(55, 55);
            this.settingsBTN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.settingsBTN.TabIndex = 10;
            this.settingsBTN.TabStop = false;
            this.settingsBTN.Zoom = 10;
            this.settingsBTN.Click += new System.EventHandler(this.settingsBTN_Click);
            // 
            // search
            // 
            this.search.BackColor = System.Drawing.Color.Black;
            this.search.BorderColorFocused = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.search.BorderColorIdle = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.search.BorderColorMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.search.BorderThickness = 3;
            this.search.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.search.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.search.ForeColor = System.Drawing.Color.White;
            this.search.isPassword = false;
            this.search.Location = new System.Drawing.Point(30, 50);
            this.search.Margin = new System.Windows.Forms.Padding(4);
            this.search.Name = "search";
            this.search.Padding = new System.Windows.Forms.Padding(55, 0, 0, 0);
            this.search.Size = new System.Drawing.Size(380, 55);
            this.search.TabIndex = 6;
            this.search.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.search.OnValueChanged += new System.EventHandler(this.search_OnValueChanged);
            // 
            // searchLBL
            // 
            this.searchLBL.BackColor = System.Drawing.Color.Black;
            this.searchLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.searchLBL.ForeColor = System.Drawing.Color.Silver;
            this.searchLBL.Location = new System.Drawing.Point(80, 60);
            this.searchLBL.Name = "searchLBL";
            this.searchLBL.Size = new System.Drawing.Size(137, 40);
            this.searchLBL.TabIndex = 12;
            this.searchLBL.Text = "Search";
            this.searchLBL.Click += new System.EventHandler(this.search_OnValueChanged);
            // 
            // searchPB
            // 
            this.searchPB.BackColor = System.Drawing.Color.Black;
            this.searchPB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("searchPB.BackgroundImage")));
            this.searchPB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.searchPB.Location = new System.Drawing.Point(40, 60);
            this.searchPB.Name = "searchPB";
            this.searchPB.Size = new System.Drawing.Size(40, 40);
            this.searchPB.TabIndex = 13;
            this.searchPB.TabStop = false;
            this.searchPB.Click += new System.EventHandler(this.search_OnValueChanged);
            // 
            // connectionBTN
            // 
            this.connectionBTN.BackColor = System.Drawing.Color.Transparent;
            this.connectionBTN.Image = ((System.Drawing.Image)(resources.GetObject("connectionBTN.Image")));
            this.connectionBTN.ImageActive = null;
            this.connectionBTN.Location = new System.Drawing.Point(526, 50);
            this.connectionBTN.Name = "connectionBTN";
            this.connectionBTN.Size = new System.Drawing.Size(315, 50);
            this.connectionBTN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.connectionBTN.TabIndex = 14;
            this.connectionBTN.TabStop = false;
            this.connectionBTN.Zoom = 10;
            this.connectionBTN.Click += new System.EventHandler(this.connectionBTN_Click);
            // 
            // printBTN
            // 
            this.printBTN.BackColor = System.Drawing.Color.Transparent;
            this.printBTN.Image = ((System.Drawing.Image)(resources.GetObject("printBTN.Image")));
            this.printBTN.ImageActive = null;
            this.printBTN.Location = new System.Drawing.Point(1220, 50);
            this.printBTN.Margin = new System.Windows.Forms.Padding(10);
            this.printBTN.Name = "printBTN";
            this.printBTN.Size = new System.Drawing.Size(55, 55);
            this.printBTN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.printBTN.TabIndex = 15;
            this.printBTN.TabStop = false;
            this.printBTN.Zoom = 10;
            this.printBTN.Click += new System.EventHandler(this.printBTN_Click);
            // 
            // btnMail
            // 
            this.btnMail.BackColor = System.Drawing.Color.Transparent;
            this.btnMail.Image = ((System.Drawing.Image)(resources.GetObject("btnMail.Image")));
            this.btnMail.ImageActive = null;
            this.btnMail.Location = new System.Drawing.Point(1150, 50);
            this.btnMail.Margin = new System.Windows.Forms.Padding(10);
            this.btnMail.Name = "btnMail";
            this.btnMail.Size = new System.Drawing.Size(55, 55);
            this.btnMail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnMail.TabIndex = 16;
            this.btnMail.TabStop = false;
            this.btnMail.Zoom = 10;
            this.btnMail.Click += new System.EventHandler(this.mailBTN_Click);
            // 
            // btnInflux
            // 
            this.btnInflux.BackColor = System.Drawing.Color.Transparent;
            this.btnInflux.Image = ((System.Drawing.Image)(resources.GetObject("btnInflux.Image")));
            this.btnInflux.ImageActive = null;
            this.btnInflux.Location = new System.Drawing.Point(1080, 50);
            this.btnInflux.Margin = new System.Windows.Forms.Padding(10);
            this.btnInflux.Name = "btnInflux";
            this.btnInflux.Size = new System.Drawing.Size(55, 55);
            this.btnInflux.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnInflux.TabIndex = 17;
            this.btnInflux.TabStop = false;
            this.btnInflux.Zoom = 10;
            this.btnInflux.Click += new System.EventHandler(this.btnInflux_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(3)))), ((int)(((byte)(47)))));
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.btnInflux);
            this.Controls.Add(this.btnMail);
            this.Controls.Add(this.printBTN);
            this.Controls.Add(this.connectionBTN);
            this.Controls.Add(this.searchPB);
            this.Controls.Add(this.searchLBL);
            this.Controls.Add(this.settingsBTN);
            this.Controls.Add(this.deleteBTN);
            this.Controls.Add(this.addBTN);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.topBar);
            this.Controls.Add(this.search);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modbus TCP";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Main_Paint);
            this.topBar.ResumeLayout(false);
            this.topBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logopb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quit)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addBTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteBTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionBTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printBTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInflux)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
