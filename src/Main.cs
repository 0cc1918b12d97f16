/*
 * Runs the main window of a Modbus TCP monitor: each configured device is a tile in mainPanel, and
 * its settings are a row of listOfData. Main_Load turns the blank-line-separated blocks of
 * database.txt into tiles through OldPanels, and Main_FormClosed writes the rows back in the same
 * order. Clicks on a tile or any of its children go through PanelClick, which keeps one selected
 * tile by name in selected and its former colour in oldColor; delete, settings and the context
 * menu act on that name. connectionBTN_Click reads holding registers over one shared ModbusClient
 * for the selected tile or for every tile, shows the decoded number on the tile, and, when a local
 * InfluxDB port answers, writes each tile's shown value there. The borderless window is dragged by
 * its top bar and clipped to rounded corners on every paint.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EasyModbus;
using InfluxDB.Client;
using InfluxDB.Client.Api.Domain;
using InfluxDB.Client.Writes;
using File = System.IO.File;
using Label = System.Windows.Forms.Label;



namespace ModbusTCP_Protocol
{
    public partial class Main : Form
    {
        // Sollavio Modbus TCP Messaging

        // Private Setting and Connecting Info Variables

        #region

        private const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Sent with WM_NCLBUTTONDOWN, this hit-test value makes Windows treat a press as a press
        /// on the title bar, which is how topBar_MouseDown drags the borderless form.
        /// </summary>
        private const int HT_CAPTION = 0x2;

        /// <summary>
        /// Filled by connectionBTN_Click from InfluxSettings.info; slots 0 to 3 are passed to
        /// Influx as org, bucket, username and password.
        /// </summary>
        private string[] influx;

        #endregion

        // Public Mouse Clicking Variables

        #region

        public string selected;
        /// <summary>
        /// Background the selected tile had before it was painted MidnightBlue; PanelClick and
        /// mainPanel_Click put it back when the tile loses the selection.
        /// </summary>
        public Color oldColor;

        #endregion

        // Private TOP Bar Info Projection

        #region

        private Panel topBar;

        private Bunifu.Framework.UI.BunifuImageButton quit;
        private Bunifu.Framework.UI.BunifuImageButton minimized;

        #endregion

        // Public Main Panels

        #region

        public FlowLayoutPanel mainPanel;
        public Bunifu.Framework.UI.BunifuImageButton addBTN;
        /// <summary>
        /// deleteBTN and settingsBTN start disabled and are enabled only by PanelClick when a tile
        /// becomes selected.
        /// </summary>
        private Bunifu.Framework.UI.BunifuImageButton deleteBTN;
        public Bunifu.Framework.UI.BunifuImageButton settingsBTN;
        private Bunifu.Framework.UI.BunifuImageButton connectionBTN;
        public Bunifu.Framework.UI.BunifuImageButton printBTN;
        public Bunifu.Framework.UI.BunifuImageButton btnMail;
        private Bunifu.Framework.UI.BunifuImageButton btnInflux;

        #endregion

        // Private TOP Panel Logo

        #region

        private Label logolbl;
        private PictureBox logopb;

        #endregion

        // Private Search View

        #region

        private Bunifu.Framework.UI.BunifuMetroTextbox search;
        /// <summary>
        /// Shown over the empty search box as a placeholder and hidden by search_OnValueChanged
        /// while there is text.
        /// </summary>
        private Label searchLBL;
        private PictureBox searchPB;

        #endregion

        // Public Right Click Menu

        #region

        public ContextMenuStrip contextMenu;
        /// <summary>
        /// All three items share ToolStripMenuItem_Click, which tells them apart only by their
        /// Text.
        /// </summary>
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem connectToolStripMenuItem;

        #endregion

        // Screen Moving Reactions

        #region

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool ReleaseCapture();
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        public static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        #endregion


        // Private Functionalities Variables

        #region

        private String txtPath = "database.txt";
        /// <summary>
        /// One client serves every tile: IPAddress, Port and UnitIdentifier are overwritten before
        /// each connect, and the client is disconnected after each successful read.
        /// </summary>
        private ModbusClient modbusClient = new ModbusClient();

        /// <summary>
        /// One row per tile: 0 name, 1 ip, 2 port, 3 register address, 4 unit id, 5 data type, 6
        /// tile panel name, 7 value label name, 8 title label name, 9 cost tag. Rows are located by
        /// the panel name in slot 6.
        /// </summary>
        public List<List<string>> listOfData = new List<List<string>>();

        public Process process = new Process();

        /// <summary>
        /// Set by PanelDoubleClick just before it calls PanelClick, and cleared at the end of
        /// PanelClick, so it lasts only for that one call.
        /// </summary>
        private bool doubleClick = false;
        /// <summary>
        /// Number of tiles ever created; OldPanels uses it as the array index and the name suffix.
        /// Deleting a tile does not lower it, so later tiles never reuse a name.
        /// </summary>
        public int count = 0;
        /// <summary>
        /// These parallel arrays grow by one slot per tile in OldPanels; a deleted tile's controls
        /// stay referenced here.
        /// </summary>
        private Panel[] panels = new Panel[0];
        private Label[] titles = new Label[0];
        private Label[] values = new Label[0];
        private PictureBox[] top = new PictureBox[0];
        private PictureBox[] bot = new PictureBox[0];

        /// <summary>
        /// Set to true at the end of every read pass in connectionBTN_Click.
        /// </summary>
        public bool pushed = false;

       

        #endregion


        // Initialize Component

        #region

        

        public Main()
        {
            // Builds the controls and hooks Load, Paint and FormClosed, so Main_Load runs only
            // after every control, including contextMenu, exists.
            InitializeComponent();
        }

        #endregion

        // Private Functionalities

        #region

        private void Main_Load(object sender, EventArgs e)
        {

            #region

            // Any failure to open database.txt lands in the outer catch, which creates an empty
            // file so the next close can write to it.
            try
            {
                // Opening this reader throws when the file is missing, which reaches the catch
                // below; the lines themselves come from ReadAllLines.
                using (var file = new StreamReader(txtPath))
                {
                    string[] lines = File.ReadAllLines(txtPath);

                    // Slots 0..4 hold name, ip, port, address and unit id, slot 5 holds the cost
                    // tag and slot 6 the data type, matching the order Main_FormClosed writes
                    // them; the lines of a block past the seventh overflow this array and are
                    // skipped.
                    string[] fields = new string[7];
                    int x = 0;

                    foreach (var line in lines)
                    {
                        // A block that can't become a tile (a bad number) is skipped; the blocks
                        // after it still become tiles.
                        try
                        {
                            // Each non-empty line fills the next slot of the current block; a tile
                            // is built only when a blank line ends the block, so a final block
                            // with no blank line after it never becomes a tile.
                            if (line != "")
                            {
                                fields[x] = line;
                                x++;
                            }
                            else
                            {
                                // x is reset before OldPanels runs, so a bad number that throws
                                // still starts the next block at slot 0.
                                x = 0;
                                // Example: the block name, ip, "502", "100", "1", cost, type
                                // followed by "" calls OldPanels(name, ip, 502, 100, 1, type,
                                // cost); note the type and cost swap places between file order and
                                // the call.
                                OldPanels(fields[0], fields[1], int.Parse(fields[2]), int.Parse(fields[3]), int.Parse(fields[4]), fields[6], fields[5]);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            catch (Exception)
            {
                // With no file to read, an empty one is made.
                var sw = new StreamWriter(txtPath, append: false);
                // An empty file reads as no lines, so the next start shows no tiles without
                // reaching this catch.
                sw.Write(string.Empty);
                sw.Close();
            }
        
            #endregion

        }

        /// <summary>
        /// Rewrites database.txt from listOfData each time the form closes, which includes
        /// quit_Click, so tiles added, deleted or edited in this run are kept.
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            #region

            // append: false replaces the whole file; the row order of listOfData becomes the tile
            // order at the next load.
            using (var sw = new StreamWriter(txtPath, append: false))
            {
                for (int i = 0; i< listOfData.Count;i++)
                {
                    foreach (var item in listOfData[i])
                    {
                        // Items are matched by value against slots 0 to 4, so those five are
                        // written in order; when slot 5 is reached, slot 9 (cost) then slot 5
                        // (type) are written and the loop stops, leaving out the control names in
                        // slots 6 to 8.
                        if (item == listOfData[i][0] || item == listOfData[i][1] || item == listOfData[i][2] || item == listOfData[i][3]  || item == listOfData[i][4])
                        {
                            sw.WriteLine(item);
                        }
                        else if (item == listOfData[i][5])
                        {
                            // Cost goes before type because Main_Load reads the sixth line as cost
                            // and the seventh as type.
                            sw.WriteLine(listOfData[i][9]);
                            sw.WriteLine(item);
                            break;
                        }
                    }
                    // WriteLine already ended the last field, so this newline yields the empty
                    // line that tells Main_Load the block is complete.
                    sw.Write("\n");
                }
            }

            #endregion
        }

        /// <summary>
        /// The region is rebuilt on every paint, so it follows the form's current Width and Height.
        /// </summary>
        private void Main_Paint(object sender, PaintEventArgs e)
        {
            #region

            // The corner arcs use borderSize (30 px); at a borderThickness of 0 GDI+ draws a
            // one-pixel line.
            int borderThickness = 0, borderSize = 30;

            // Screen Curved Region
         
            GraphicsPath graphicsPath = new GraphicsPath();
            // The path runs clockwise: a 30 by 30 arc at each corner joined by the four edges. At
            // 1366 by 768 the top edge runs from (30,0) to (1336,0) and the right edge from
            // (1336... ) corner arc down to (1366,738).
            graphicsPath.AddArc(new Rectangle(0, 0, borderSize, borderSize), 180, 90);
            graphicsPath.AddLine(borderSize, 0, Width - borderSize, 0);
            graphicsPath.AddArc(new Rectangle(Width - borderSize, 0, borderSize, borderSize), -90, 90);
            graphicsPath.AddLine(Width, borderSize, Width, Height - borderSize);
            graphicsPath.AddArc(new Rectangle(Width - borderSize, Height - borderSize, borderSize, borderSize), 0, 90);
            graphicsPath.AddLine(Width - borderSize, Height, borderSize, Height);
            graphicsPath.AddArc(new Rectangle(0, Height - borderSize, borderSize, borderSize), 90, 90);
            graphicsPath.AddLine(0, Height - borderSize, 0, borderSize);

            // Setting Region clips the window to the rounded outline, so the square corners are
            // not drawn and take no clicks.
            this.Region = new Region(graphicsPath);

            // Pen Border Thickness
            using (Pen pen = new Pen(this.BackColor, borderThickness))
            {
                // Inset keeps the pen inside the outline, and the pen uses the form's own
                // BackColor, so the stroke is not seen against the form.
                pen.Alignment = PenAlignment.Inset;
                e.Graphics.DrawPath(pen, graphicsPath);
            }
            graphicsPath.Dispose();


            #endregion
        }

        /// <summary>
        /// Clicking empty space in mainPanel returns the selected tile to its old colour and clears
        /// selected.
        /// </summary>
        private void mainPanel_Click(object sender, EventArgs e)
        {
            #region

            try
            {
                // With nothing selected, Controls.Find throws for a null key and the catch ignores
                // it; the delete and settings buttons are left as they were.
                Control chosen = mainPanel.Controls.Find(selected, true).FirstOrDefault();
                chosen.BackColor = oldColor;
                selected = null;
            }
            catch (Exception)
            {

            }
           
            #endregion

        }

        /// <summary>
        /// Sender is either the tile Panel or one of its four child controls; every path ends with
        /// at most one tile MidnightBlue and its name in selected.
        /// </summary>
        public void PanelClick(object sender, EventArgs e)
        {
            #region

            // Mono raises Click for a right click too, after PanelMouseDown has selected the tile
            // for the context menu: such a click leaves the selection as it is.
            if (e is MouseEventArgs mouse && mouse.Button == MouseButtons.Right)
                return;

            // The loop repeats only after the inner catch has cleared selected, so the second pass
            // takes the "nothing selected" path.
            while (true)
            {
                try
                {
                    
                    // Tile names start with "panel_". A Label or PictureBox sender fails the Panel
                    // cast, and the outer catch handles it through its Parent, the tile.
                    if (((Panel)sender).Name.Contains("panel"))
                    {
                        // With nothing selected, the clicked tile is named here and the repaint
                        // below both records its colour and highlights it.
                        if (selected == null)
                        {
                            selected = ((Panel)sender).Name;

                        }
                        else if (selected == ((Panel)sender).Name && !doubleClick)
                        {
                            ((Panel)sender).BackColor = oldColor;
                            // A second plain click on the selected tile toggles it off; a double
                            // click skips this so the tile stays selected.
                            selected = null;

                            deleteBTN.Enabled = false;
                            settingsBTN.Enabled = false;

                            break;
                        }
                        try
                        {
                            // chosen is the previously selected tile. If it was removed, Find
                            // gives null, the access throws, and the catch clears selected and
                            // retries.
                            Control chosen = mainPanel.Controls.Find(selected, true).FirstOrDefault();
                            // Trace: tile A (Maroon) selected gives A MidnightBlue and oldColor
                            // Maroon. Clicking tile B (dark green): chosen is A, already
                            // MidnightBlue, so oldColor stays Maroon, A goes back to Maroon,
                            // oldColor becomes dark green and B turns MidnightBlue.
                            if (chosen.BackColor != Color.MidnightBlue)
                                oldColor = chosen.BackColor;
                            chosen.BackColor = oldColor;
                            oldColor = ((Panel)sender).BackColor;
                            ((Panel)sender).BackColor = Color.MidnightBlue;

                            selected = ((Panel)sender).Name;

                            deleteBTN.Enabled = true;
                            settingsBTN.Enabled = true;

                        }
                        catch (Exception)
                        {
                            selected = null;

                            // Restarts the loop, now with selected null.
                            continue;
                        }
                      
                    }
                }
                catch (Exception)
                {
                    // A child was clicked; the same selection steps run on its parent tile.
                    var father = ((Control)sender).Parent;
                    
                    if (selected == null)
                    {
                        selected = father.Name;

                    }
                    else if (selected == father.Name && !doubleClick)
                    {

                        father.BackColor = oldColor;
                        selected = null;

                        deleteBTN.Enabled = false;
                        settingsBTN.Enabled = false;

                        break;
                    }

                    try
                    {
                        Control chosen = mainPanel.Controls.Find(selected, true).FirstOrDefault();
                        if (chosen.BackColor != Color.MidnightBlue)
                            oldColor = chosen.BackColor;
                        chosen.BackColor = oldColor;
                        oldColor = father.BackColor;
                        father.BackColor = Color.MidnightBlue;

                        selected = father.Name;

                        deleteBTN.Enabled = true;
                        settingsBTN.Enabled = true;

                    }
                    catch (Exception)
                    {
                        selected = null;
                        continue;
                        
                    }
                }
                break;
            }

            // Cleared here so the next single click toggles normally.
            doubleClick = false;

            #endregion

        }

        /// <summary>
        /// WinForms raises Click before DoubleClick, so the first click has already run PanelClick.
        /// If that click toggled an already selected tile off, this call selects it again;
        /// otherwise the doubleClick flag keeps it selected. Either way the Settings dialog opens
        /// with the tile selected.
        /// </summary>
        public void PanelDoubleClick(object sender, EventArgs e)
        {
            #region

            doubleClick = true;
            PanelClick(sender, e);
            settingsBTN_Click(sender, e);

            #endregion

        }

        public void PanelMouseDown(object sender, MouseEventArgs e)
        {
            #region

            if(e.Button == MouseButtons.Right)
            {
                // A right click always leaves the tile under the pointer selected before the
                // context menu acts. PanelClick ignores right-button arguments, so it gets none.
                if (selected == null)
                    PanelClick(sender, EventArgs.Empty);
                else
                {
                    // The first call may deselect a tile that is already selected; only then does
                    // the second call select it again, so the menu always has a target.
                    PanelClick(sender, EventArgs.Empty);
                    if (selected == null)
                        PanelClick(sender, EventArgs.Empty);
                }      
            }         
           

            #endregion

        }

        /// <summary>
        /// Builds one tile: a 400 by 215 panel with a title label, a white bar, a value label
        /// showing "-" and a second white bar. It adds the tile to mainPanel, appends its row to
        /// listOfData and advances count; the row layout here is the one every other method indexes
        /// into.
        /// </summary>
        public void OldPanels(string name, string ip, int port, int address, int device, string type, string cost)
        {
            #region

            // Array.Resize copies each array into a new one a slot larger, so the new slot is at
            // index count.
            Array.Resize(ref panels, count + 1);
            Array.Resize(ref titles, count + 1);
            Array.Resize(ref values, count + 1);
            Array.Resize(ref top, count + 1);
            Array.Resize(ref bot, count + 1);
            panels[count] = new Panel();
            titles[count] = new Label();
            top[count] = new PictureBox();
            values[count] = new Label();
            bot[count] = new PictureBox();

            // 
            // panels
            // 
            panels[count].BackColor = System.Drawing.Color.Maroon;
            panels[count].Controls.Add(bot[count]);
            panels[count].Controls.Add(titles[count]);
            panels[count].Controls.Add(top[count]);
            panels[count].Controls.Add(values[count]);
            panels[count].Margin = new System.Windows.Forms.Padding(20);
            // The suffix is count, so names such as panel_0 and deger_0 stay unique; PanelClick
            // relies on the "panel" part and the other methods find controls by these names.
            panels[count].Name = "panel_" + count;
            panels[count].Size = new System.Drawing.Size(400, 215);
            panels[count].TabIndex = 0;
            // Every child gets the same Click, DoubleClick, MouseDown and context menu, so a press
            // anywhere on the tile selects it.
            panels[count].Click += new EventHandler(PanelClick);
            panels[count].DoubleClick += new EventHandler(PanelDoubleClick);
            panels[count].ContextMenuStrip = this.contextMenu;
            panels[count].MouseDown += new MouseEventHandler(PanelMouseDown);

            // 
            // titles
            // 
            titles[count].BackColor = System.Drawing.Color.Transparent;
            titles[count].Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            titles[count].ForeColor = System.Drawing.Color.White;
            titles[count].Location = new System.Drawing.Point(8, 0);
            titles[count].Name = "title_" + count;
            titles[count].Size = new System.Drawing.Size(387, 130);
            titles[count].TabIndex = 3;
            titles[count].Text = name;
            titles[count].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            titles[count].Click += new EventHandler(PanelClick);
            titles[count].DoubleClick += new EventHandler(PanelDoubleClick);
            titles[count].ContextMenuStrip = this.contextMenu;
            titles[count].MouseDown += new MouseEventHandler(PanelMouseDown);

            // 
            // top
            // 
            top[count].BackColor = System.Drawing.Color.White;
            top[count].Location = new System.Drawing.Point(40, 140);
            top[count].Name = "topPB_" + count;
            top[count].Size = new System.Drawing.Size(360, 10);
            top[count].TabIndex = 6;
            top[count].TabStop = false;
            top[count].Click += new EventHandler(PanelClick);
            top[count].DoubleClick += new EventHandler(PanelDoubleClick);
            top[count].ContextMenuStrip = this.contextMenu;
            top[count].MouseDown += new MouseEventHandler(PanelMouseDown);

            // 
            // values
            // 
            values[count].BackColor = System.Drawing.Color.Transparent;
            values[count].Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            values[count].ForeColor = System.Drawing.Color.White;
            values[count].Location = new System.Drawing.Point(0, 143);
            values[count].Name = "deger_" + count;
            values[count].Size = new System.Drawing.Size(400, 60);
            values[count].TabIndex = 4;
            values[count].Text = "-";
            values[count].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            values[count].Click += new EventHandler(PanelClick);
            values[count].DoubleClick += new EventHandler(PanelDoubleClick);
            values[count].ContextMenuStrip = this.contextMenu;
            values[count].MouseDown += new MouseEventHandler(PanelMouseDown);

            // 
            // bottom
            // 
            bot[count].BackColor = System.Drawing.Color.White;
            bot[count].Location = new System.Drawing.Point(40, 195);
            bot[count].Name = "BotPB_" + count;
            bot[count].Size = new System.Drawing.Size(360, 10);
            bot[count].TabIndex = 7;
            bot[count].TabStop = false;
            bot[count].Click += new EventHandler(PanelClick);
            bot[count].DoubleClick += new EventHandler(PanelDoubleClick);
            bot[count].ContextMenuStrip = this.contextMenu;
            bot[count].MouseDown += new MouseEventHandler(PanelMouseDown);

            // mainPanel is a FlowLayoutPanel, so the tile is placed after the earlier ones with
            // its 20 pixel margin.
            mainPanel.Controls.Add(panels[count]);
            // Port, address and unit id are stored as text and parsed back wherever they are used;
            // slots 6 to 8 are the names just assigned.
            listOfData.Add(new List<string> { name, ip, port.ToString(), address.ToString(), device.ToString(), type, panels[count].Name, values[count].Name, titles[count].Name, cost });
            // Increased only after the row is added, so the next tile gets the next index.
            count++;

            #endregion
        }

        /// <summary>
        /// Reads the selected tile, or every tile when none is selected: each tile that connects
        /// turns dark green and shows its decoded value; each tile that fails turns Maroon with
        /// "-". Afterwards the selection is cleared and, if a local InfluxDB port answers and a
        /// password is set, every tile's shown value is written there.
        /// </summary>
        private void connectionBTN_Click(object sender, EventArgs e)
        {
            #region

            // Context menu Connect also arrives here, after PanelMouseDown has selected the tile
            // under the pointer.
            if(selected != null)
            {
                for (int i = 0; i < listOfData.Count; i++)
                {
                    // Panel names are unique, so at most one row matches.
                    if (listOfData[i][6] == selected)
                    {
                        // Port and address came from int.ToString in OldPanels, so the parses here
                        // and below get the same numbers back.
                        modbusClient.IPAddress = listOfData[i][1];
                        modbusClient.Port = int.Parse(listOfData[i][2]);

                        try
                        {
                            // Convert.ToByte throws for a unit id outside 0..255. That, or a
                            // failed connect, is swallowed; the Connected check below then picks
                            // the tile colour.
                            modbusClient.UnitIdentifier = Convert.ToByte(listOfData[i][4]);
                            modbusClient.Connect();
                        }
                        catch (Exception)
                        {
                           
                        }
                        
                        // Connected decides the colour whether the connect succeeded or threw, so
                        // a unit id that fails Convert.ToByte leaves the tile Maroon.
                        if (modbusClient.Connected)
                        {
                            Control c = mainPanel.Controls.Find(listOfData[i][6], true).FirstOrDefault();
                            c.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
                            Label label = c.Controls.Find(listOfData[i][7], true).FirstOrDefault() as Label;
                            // Numbers are shown right-aligned; every "-" placeholder is centred
                            // again.
                            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                            int address = int.Parse(listOfData[i][3]);
                            try
                            {
                                int[] registers;
                                switch (listOfData[i][5])
                                {
                                    case "int 32-bit (+/-)":
                                        // Two 16-bit holding registers from address; the first is
                                        // the high word.
                                        registers = modbusClient.ReadHoldingRegisters(address, 2);

                                        for (int j = 0; j < registers.Length; j++)
                                        {
                                            // Adding 65536 moves a negative register into
                                            // 0..65535, for example -2 becomes 65534. Without it a
                                            // negative word's sign bits would cover the other word
                                            // in the OR: {0, -1} would give -1 instead of 65535.
                                            if (registers[j] < 0)
                                            {
                                                registers[j] += 65536;
                                            }
                                        }

                                        // Example: {65535, 65534} gives 65535 << 16, which wraps
                                        // to -65536 in an int, OR 65534, which is -2.
                                        // ToString("N") shows it with the current culture's group
                                        // separator and two decimals.
                                        int signed32 = (registers[0] << 16) | (registers[1]);
                                        label.Text = signed32.ToString("N");
                                        break;

                                    case "ulong 64-bit (+)":
                                        // Four registers, highest word first.
                                        registers = modbusClient.ReadHoldingRegisters(address, 4);

                                        for (int j = 0; j < registers.Length; j++)
                                        {
                                            if (registers[j] < 0)
                                            {
                                                registers[j] += 65536;
                                            }
                                        }

                                        // Example: {1, 0, 0, 2} gives (1 << 48) | 2 =
                                        // 281474976710658.
                                        ulong unsigned64 = ((ulong)(registers[0]) << 48) | ((ulong)(registers[1]) << 32) | ((ulong)(registers[2]) << 16) | ((ulong)registers[3]);
                                        label.Text = unsigned64.ToString("N");
                                        break;

                                    case "short 16-bit (+/-)":
                                        registers = modbusClient.ReadHoldingRegisters(address, 1);
                                        // The cast keeps the low 16 bits, so a register of 65535
                                        // or -1 both give -1, and 32768 gives -32768; no
                                        // adjustment is needed here.
                                        short signed16 = (short)registers[0];
                                        label.Text = signed16.ToString("N");
                                        break;

                                    case "long 64-bit (+/-)":
                                        registers = modbusClient.ReadHoldingRegisters(address, 4);

                                        for (int j = 0; j < registers.Length; j++)
                                        {
                                            if (registers[j] < 0)
                                            {
                                                registers[j] += 65536;
                                            }
                                        }

                                        // Each word is widened before shifting, so the top word
                                        // sets the sign: {65535, 65535, 65535, 65535} gives -1.
                                        long signed64 = ((long)(registers[0]) << 48) | ((long)(registers[1]) << 32) | ((long)(registers[2]) << 16) | registers[3];
                                        label.Text = signed64.ToString("N");
                                        break;

                                    case "ushort 16-bit (+)":
                                        registers = modbusClient.ReadHoldingRegisters(address, 1);
                                        // After the adjustment the value fits 0..65535, so the
                                        // ushort cast keeps it unchanged.
                                        if (registers[0] < 0)
                                        {
                                            registers[0] += 65536;
                                        }
                                        ushort unsigned16 = (ushort)registers[0];
                                        label.Text = unsigned16.ToString("N");
                                        break;

                                    case "uint 32-bit (+)":
                                        registers = modbusClient.ReadHoldingRegisters(address, 2);
                                        for (int j = 0; j < registers.Length; j++)
                                        {
                                            if (registers[j] < 0)
                                            {
                                                registers[j] += 65536;
                                            }
                                        }
                                        // Example: {1, 0} gives 65536.
                                        uint unsigned32 = (((uint)registers[0]) << 16) | (uint)(registers[1]);
                                        label.Text = unsigned32.ToString("N");
                                        break;
                                    case "float 32-bit":
                                        registers = modbusClient.ReadHoldingRegisters(address, 2);
                                        for (int j = 0; j < registers.Length; j++)
                                        {
                                            if (registers[j] < 0)
                                            {
                                                registers[j] += 65536;
                                            }
                                        }
                                        // The two words are passed to EasyModbus, which decides
                                        // their order when building the float.
                                        float floating32 = ModbusClient.ConvertRegistersToFloat(registers);
                                        label.Text = floating32.ToString("N");
                                        break;
                                    // A type text that matches no case leaves "-" and shows a
                                    // modal warning for this tile; the connection is still closed
                                    // below.
                                    default:
                                        label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                        label.Text = "-";
                                        Warning form = new Warning("Please Enter Valid Data Type!","Lütfen Geçerli Veri Tipi Girin!",false);
                                        form.ShowDialog();
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                                // A failed read, for example an exception from the device, leaves
                                // "-" on a connected, dark green tile.
                                label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                label.Text = "-";
                            }
                            // Called only after a successful connect, so the shared client is
                            // closed before the next tile sets new settings.
                            modbusClient.Disconnect();
                        }
                        else
                        {
                            // The tile is repainted Maroon even if it was the MidnightBlue
                            // selected tile; selected is cleared after the loop.
                            Control c = mainPanel.Controls.Find(listOfData[i][6], true).FirstOrDefault();
                            c.BackColor = System.Drawing.Color.Maroon;
                            Label label = c.Controls.Find(listOfData[i][7], true).FirstOrDefault() as Label;
                            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                            label.Text = "-";
                        }
                    }
                }
               
            }
            else
            {               
                

                // Same steps and decoding as the single-tile branch, for every row in list order;
                // a warning here names the tile's title so several can be told apart.
                for (int i = 0; i < listOfData.Count; i++)
                {
                    string ip = listOfData[i][1];
                    string port = listOfData[i][2];
                    string id = listOfData[i][4];
                    string panelName = listOfData[i][6];
                    string labelName = listOfData[i][7];

                    modbusClient.IPAddress = ip;
                    modbusClient.Port = int.Parse(port);

                    try
                    {
                        modbusClient.UnitIdentifier = Convert.ToByte(id);
                        modbusClient.Connect();
                    }
                    catch (Exception)
                    {
                     
                    }
                  
                    if (modbusClient.Connected)
                    {                       
                        Control c = mainPanel.Controls.Find(panelName, true).FirstOrDefault();
                        c.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
                        Label label = c.Controls.Find(labelName, true).FirstOrDefault() as Label;
                        label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        int address = int.Parse(listOfData[i][3]);
                        try
                        {
                            int[] registers;

                            switch (listOfData[i][5])
                            {
                                case "int 32-bit (+/-)":
                                    registers = modbusClient.ReadHoldingRegisters(address, 2);

                                    for (int j = 0; j < registers.Length; j++)
                                    {
                                        if (registers[j]<0)
                                        {
                                            registers[j] +=65536;
                                        }
                                    }

                                    int signed32 = (registers[0] << 16) | (registers[1]);
                                    label.Text = signed32.ToString("N");
                                    break;

                                case "ulong 64-bit (+)":
                                    registers = modbusClient.ReadHoldingRegisters(address, 4);

                                    for (int j = 0; j < registers.Length; j++)
                                    {
                                        if (registers[j] < 0)
                                        {
                                            registers[j] += 65536;
                                        }
                                    }

                                    ulong unsigned64 = ((ulong)(registers[0]) << 48) | ((ulong)(registers[1]) << 32) | ((ulong)(registers[2]) << 16) | ((ulong)registers[3]);
                                    label.Text = unsigned64.ToString("N");
                                    break;

                                case "short 16-bit (+/-)":
                                    registers = modbusClient.ReadHoldingRegisters(address, 1);
                                    short signed16 = (short)registers[0];
                                    label.Text = signed16.ToString("N");
                                    break;

                                case "long 64-bit (+/-)":
                                    registers = modbusClient.ReadHoldingRegisters(address, 4);

                                    for (int j = 0; j < registers.Length; j++)
                                    {
                                        if (registers[j] < 0)
                                        {
                                            registers[j] += 65536;
                                        }
                                    }

                                    long signed64 = ((long)(registers[0]) << 48) | ((long)(registers[1]) << 32) | ((long)(registers[2]) << 16) | registers[3];
                                    label.Text = signed64.ToString("N");
                                    break;

                                case "ushort 16-bit (+)":
                                    registers = modbusClient.ReadHoldingRegisters(address, 1);
                                    if (registers[0] < 0)
                                    {
                                        registers[0] += 65536;
                                    }
                                    ushort unsigned16 = (ushort)registers[0];
                                    label.Text = unsigned16.ToString("N");
                                    break;

                                case "uint 32-bit (+)":
                                    registers = modbusClient.ReadHoldingRegisters(address, 2);
                                    for (int j = 0; j < registers.Length; j++)
                                    {
                                        if (registers[j] < 0)
                                        {
                                            registers[j] += 65536;
                                        }
                                    }
                                    uint unsigned32 = (((uint)registers[0]) << 16) | ((uint)registers[1]);
                                    label.Text = unsigned32.ToString("N");
                                    break;

                                case "float 32-bit":
                                    registers = modbusClient.ReadHoldingRegisters(address, 2);
                                    for (int j = 0; j < registers.Length; j++)
                                    {
                                        if (registers[j] < 0)
                                        {
                                            registers[j] += 65536;
                                        }
                                    }
                                    float floating32 = ModbusClient.ConvertRegistersToFloat(registers);
                                    label.Text = floating32.ToString("N");
                                    break;
                                default:
                                    label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                    label.Text = "-";
                                    // Each tile with an unknown type opens its own modal warning,
                                    // and the pass pauses until it is closed.
                                    Warning form = new Warning("Please Enter Valid Data Type!\nTitle: " + listOfData[i][0], "Lütfen Geçerli Veri Tipi Girin!\nBaşlık: "+listOfData[i][0], false);
                                    form.ShowDialog();
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                             label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                             label.Text = "-";
                        }
                        modbusClient.Disconnect();
                    }
                    else
                    {
                        Control c = mainPanel.Controls.Find(panelName, true).FirstOrDefault();
                        c.BackColor = System.Drawing.Color.Maroon;
                        Label label = c.Controls.Find(labelName, true).FirstOrDefault() as Label;
                        label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        label.Text = "-";
                    }
                }
            }
            
            // The read pass has repainted any highlighted tile, so the selection is cleared to
            // match.
            selected = null;
            pushed = true;
            try
            {
                try
                {
                    // A plain TCP connect to the local InfluxDB port checks that something listens
                    // before any write is tried.
                    string host = "127.0.0.1";
                    int port = 8086;
                    using (TcpClient tcpClient = new TcpClient())
                    {
                        // Connect to the host.
                        tcpClient.Connect(host, port);
                    }
                }
                catch (Exception)
                {
                    // Nothing listening ends the method silently; no warning and no write.
                    return;
                }

                // An InfluxSettings instance is created only to read its info array.
                influx = new InfluxSettings().info;

                // An empty password slot means InfluxDB is not set up, so nothing is written.
                if (String.IsNullOrEmpty(influx[3]))
                    return;

                for (int i = 0; i < listOfData.Count; i++)
                {
                    Control c = mainPanel.Controls.Find(listOfData[i][6], true).FirstOrDefault();
                    Label label = c.Controls.Find(listOfData[i][7], true).FirstOrDefault() as Label;
                    // "-" is written as 0. Any other text is the "N" output parsed back with the
                    // same culture, which allows group separators: "65,536.00" becomes 65536.
                    float value;
                    if (label.Text == "-")
                        value = 0.00F;
                    else
                        value = float.Parse(label.Text);
                    // One point per tile, with the tile's cost tag and its title as the field
                    // name.
                    Influx(
                        influx[0],
                        influx[1],
                        listOfData[i][9],
                        listOfData[i][0],
                        value,
                        influx[2],
                        influx[3]
                        );
                }


            }
            catch (Exception)
            {
                // Any failure, such as a parse or write error, ends the loop, so tiles after the
                // failing one are not written.
                Warning form = new Warning("Values Could Not Be Written to InfluxDB!", "Değerler InfluxDB'ye Yazılamadı!", false);
                form.ShowDialog();
            }

            #endregion

        }

        private void addBTN_Click(object sender, EventArgs e)
        {
            #region

            // The Add dialog enables the button again when it closes.
            addBTN.Enabled = false;
            // ShowDialog blocks until the dialog closes.
            Add add = new Add();
            add.ShowDialog();

            #endregion
        }

        private void deleteBTN_Click(object sender, EventArgs e)
        {
            
            #region

            try
            {
                
                // With nothing selected Find throws for the null key and the catch only disables
                // the buttons.
                Control chosen = mainPanel.Controls.Find(selected, true).FirstOrDefault();
                mainPanel.Controls.Remove(chosen);

                for (int i = 0; i < listOfData.Count; i++)
                {
                    if (listOfData[i][6] == selected)
                    {
                        // Only the tile control and its row are removed; count and the control
                        // arrays keep their old entries.
                        listOfData.Remove(listOfData[i]);
                        break;
                    }
                }

                selected = null;

                deleteBTN.Enabled = false;
                settingsBTN.Enabled = false;
            }
            catch (Exception)
            {
                // Buttons are disabled on failure too, so they never stay enabled without a usable
                // selection.
                deleteBTN.Enabled = false;
                settingsBTN.Enabled = false;
            }

            #endregion

        }

        private void btnInflux_Click(object sender, EventArgs e)
        {
            #region

            // Opened modally; connectionBTN_Click later reads the settings through its own
            // InfluxSettings instance.
            InfluxSettings form = new InfluxSettings();
            form.ShowDialog();

            #endregion

        }

        private void mailBTN_Click(object sender, EventArgs e)
        {
            #region

            // Reports need at least one tile; otherwise a warning is shown.
            if (listOfData.Count != 0)
            {
                Mail form = new Mail();
                form.ShowDialog();
            }
            else
            {
                Warning form = new Warning("Database is Empty Now, You Can't Get Reports!", "Veritabanı Şu An Boş, Rapor Alamazsın!",false);
                form.ShowDialog();
            }
            

            #endregion

        }

        private void printBTN_Click(object sender, EventArgs e)
        {
            #region


            if (listOfData.Count!=0)
            {
                Print form = new Print();
                form.ShowDialog();
            }
            else
            {
                Warning form = new Warning("Database is Empty Now, You Can't Get Reports!", "Veritabanı Şu An Boş, Rapor Alamazsın!", false);
                form.ShowDialog();
            }



            #endregion
        }

        private void settingsBTN_Click(object sender, EventArgs e)
        {
            #region

            // Opened modally; after it closes both tile buttons are disabled until a tile is
            // clicked again.
            Settings form = new Settings();
            form.ShowDialog();
            settingsBTN.Enabled = false;
            deleteBTN.Enabled = false;

            #endregion

        }

        private void quit_Click(object sender, EventArgs e)
        {
            #region

            // Closing raises FormClosed, so Main_FormClosed saves the tiles.
            this.Close();

            #endregion

        }

        private void minimized_Click(object sender, EventArgs e)
        {
            #region

            // The form has no border or system buttons, so this button and quit stand in for them.
            this.WindowState = FormWindowState.Minimized;

            #endregion

        }
        /// <summary>
        /// Releasing capture and sending a caption click to the window lets the borderless form be
        /// dragged by its top bar. Where user32 is missing (Mono), the press does nothing.
        /// </summary>
        private void topBar_MouseDown(object sender, MouseEventArgs e)
        {
            #region

            // Only the left button drags; right and middle presses on the top bar do nothing.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
                catch (Exception)
                {

                }
            }

            #endregion
        }
     
        public void search_OnValueChanged(object sender, EventArgs e)
        {
            #region

            // Also hooked to clicks on the placeholder label and the search icon, where focusing
            // the box lets typing start.
            search.Focus();

            if(search.Text != "")
            {
                searchLBL.Visible = false;
             
                // Hides every tile, then shows each tile whose fields start with the typed text;
                // the match is case sensitive and checks every field, including ip and type, but
                // not the control names in fields 6 to 8.
                foreach (Control item in mainPanel.Controls)
                {
                    item.Visible = false;
                }
                // i follows the row index so the tile of the matching row can be found by its
                // panel name.
                int i = 0;
                foreach (var row in listOfData)
                {
                    foreach (var text in row.Where((field, k) => k < 6 || k == 9))
                    {
                        if (text.StartsWith(search.Text))
                        {
                            // A tile matching on several fields is just set visible again.
                            Control c = mainPanel.Controls.Find(listOfData[i][6], true).FirstOrDefault();
                            c.Visible = true;
                        }
                    }
                    i++;
                }
            }
            else
            {
                // With the box empty every tile is shown again and the placeholder returns.
                searchLBL.Visible = true;
                foreach (Control panel in mainPanel.Controls)
                {
                    panel.Visible = true;
                }
            }
            

            #endregion

        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            // The compared texts must stay equal to the item texts set in InitializeComponent, or
            // the click does nothing.
            if (((ToolStripMenuItem)sender).Text == "Connect")
            {
                connectionBTN_Click(sender, e);
            }
            else if (((ToolStripMenuItem)sender).Text == "Delete")
            {
                deleteBTN_Click(sender, e);
            }
            else if (((ToolStripMenuItem)sender).Text == "Settings")
            {
                settingsBTN_Click(sender, e);
            }

            #endregion

        }

        /// <summary>
        /// Writes one point to InfluxDB on localhost, opening a new client for every call and
        /// disposing it after the write.
        /// </summary>
        private void Influx(string org = "", string bucket = "", string cost = "", string name = "", float value = 0, string username = "", string password = "")
        {
            #region

            // The same host and port that connectionBTN_Click probes before calling this method.
            var url = "http://localhost:8086";
            // Connection to our influx database
            using (var client = InfluxDBClientFactory.Create(url, username, password.ToCharArray()))
            {

                // Measurement "COST", tag "TAG" set to the tile's cost tag, and a field named
                // after the tile title holding the shown value, stamped with the current UTC time
                // at millisecond precision.
                PointData point = PointData
                .Measurement("COST")
                .Tag("TAG", cost)
                .Field(name, value)
                .Timestamp(DateTime.UtcNow, WritePrecision.Ms);

                // Writes go straight to the bucket and org given, with no batching across calls.
                var writeApi = client.GetWriteApiAsync();
                // The write is waited for before the client is disposed when the using block
                // ends, so a failed write reaches the caller.
                writeApi.WritePointAsync(point, bucket, org, default).GetAwaiter().GetResult();

            }

            #endregion
        }

        #endregion

    }
}
