/*
 * Exercises the Main window and its Add, Settings and Warning dialogs through the Ui helpers, each
 * test in its own empty working folder on its own thread. A test writes database.txt, starts Main,
 * and registers answers for any dialog before the click that opens it. It then checks tiles,
 * colours, warnings and the saved file. A listOfData row holds the fields in another order than
 * the file, and Row maps them back so rows compare with Pump and Tank.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bunifu.Framework.UI;
using Xunit;

namespace ModbusTCP_Protocol.Tests
{
    /// <summary>Start, add, select, delete, settings, search and save: the tiles of Main.</summary>
    public class TileTests
    {
        /// <summary>
        /// Fields in database.txt order: name, ip, port, address, id, cost, data type; Fill picks
        /// the last two by SelectedItem, so they must read exactly as the combo lists' entries.
        /// </summary>
        internal static readonly string[] Pump = { "Pump", "127.0.0.1", "1502", "0", "1", "Joint (Ortak)", "short 16-bit (+/-)" };
        /// <summary>
        /// Tank differs from Pump in every connection field but port, and its ip does not start
        /// with Pump's, which the search test relies on.
        /// </summary>
        internal static readonly string[] Tank = { "Tank", "127.0.0.2", "1502", "4", "2", "Tank Terminal (Tank Terminali)", "float 32-bit" };

        /// <summary>Fills the Add or Settings fields from a database.txt block.</summary>
        internal static void Fill(Form form, string[] tile)
        {
            // tile[0] to tile[4] fill these boxes in this order, so the array must follow
            // database.txt order.
            string[] boxes = { "name", "ip", "port", "address", "id" };
            for (int i = 0; i < boxes.Length; i++)
                Ui.Find<BunifuMetroTextbox>(form, boxes[i]).Text = tile[i];
            Ui.Find<ComboBox>(form, "cbCost").SelectedItem = tile[5];
            Ui.Find<ComboBox>(form, "datatype").SelectedItem = tile[6];
        }

        private static string[] Row(Main main, int i)
        {
            List<string> row = main.listOfData[i];
            // A row keeps cost at 9 and data type at 5, and at 6, 7 and 8 the names of the tile
            // panel, value label and title label, as Ui.Tile, Ui.Value and the title lookups use
            // them; the result comes back in Pump and Tank order.
            return new[] { row[0], row[1], row[2], row[3], row[4], row[9], row[5] };
        }

        [Fact]
        public void Start_TurnsEachBlockOfTheDatabaseIntoATile()
        {
            Ui.Run(folder =>
            {
                Ui.Database(Pump, Tank);
                Main main = Ui.StartMain();

                Assert.Equal(2, main.mainPanel.Controls.Count);
                Assert.Equal(Pump, Row(main, 0));
                Assert.Equal(Tank, Row(main, 1));
                // Entry 8 of row 1 names the tile's title label, which shows the tile's name.
                Assert.Equal("Tank", Ui.Find<Label>(main.mainPanel, main.listOfData[1][8]).Text);
                Assert.Equal("-", Ui.Value(main, 1).Text);
            });
        }

        [Fact]
        public void Start_SkipsABlockThatIsNoTile_AndKeepsTheOthersAndTheFile()
        {
            Ui.Run(folder =>
            {
                // The middle block has a non-numeric port and an eighth line; it is skipped while
                // the blocks around it still load.
                Ui.Database(Pump, new[] { "Bad", "127.0.0.1", "port", "0", "1", "Joint (Ortak)", "float 32-bit", "one line too many" }, Tank);
                string database = File.ReadAllText("database.txt");
                Main main = Ui.StartMain();

                Assert.Equal(new[] { Pump, Tank }, new[] { Row(main, 0), Row(main, 1) });
                // Starting alone doesn't rewrite the file, so the bad block stays in it.
                Assert.Equal(database, File.ReadAllText("database.txt"));
            });
        }

        [Fact]
        public void Add_MakesATileAndReenablesTheButton()
        {
            Ui.Run(folder =>
            {
                Main main = Ui.StartMain();
                // Registered before the click, since the click opens Add modally and the answer
                // runs from inside its message loop.
                Ui.Answer<Add>(add =>
                {
                    Assert.False(main.addBTN.Enabled);
                    Fill(add, Pump);
                    Ui.Click(Ui.Find<Control>(add, "add"));
                });
                Ui.Click(main.addBTN);

                Assert.Single(main.mainPanel.Controls);
                Assert.Equal(Pump, Row(main, 0));
                Assert.True(main.addBTN.Enabled);
            });
        }

        [Fact]
        public void Add_WarnsOfBlankBadNumberAndDuplicate_AndMakesNoTile()
        {
            Ui.Run(folder =>
            {
                Ui.Database(Pump);
                Main main = Ui.StartMain();
                List<string> warnings = Ui.Warnings();
                Ui.Answer<Add>(add =>
                {
                    Control button = Ui.Find<Control>(add, "add");
                    // First a click with every field blank, then a port holding a letter O, then
                    // Pump's connection under a new name, which counts as a duplicate; each gives
                    // one warning, in that order.
                    Ui.Click(button);
                    Fill(add, Pump);
                    Ui.Find<BunifuMetroTextbox>(add, "port").Text = "15O2";
                    Ui.Click(button);
                    Ui.Find<BunifuMetroTextbox>(add, "port").Text = "1502";
                    Ui.Find<BunifuMetroTextbox>(add, "name").Text = "Other name, same connection";
                    Ui.Click(button);
                    // Cancel closes the dialog so the click on addBTN can return.
                    Ui.Click(Ui.Find<Control>(add, "cancel"));
                });
                Ui.Click(main.addBTN);

                Assert.Equal(new[] { "Please Fill in The Blanks!", "Format Error, Please Check Information!", "Connection Already Existing!" }, warnings);
                Assert.Single(main.listOfData);
                Assert.True(main.addBTN.Enabled);
            });
        }

        [Fact]
        public void Select_ClickTogglesDoubleClickOpensSettingsAndRightClickMenuActs()
        {
            Ui.Run(folder =>
            {
                Ui.Database(Pump, Tank);
                Main main = Ui.StartMain();
                Panel pump = Ui.Tile(main, 0), tank = Ui.Tile(main, 1);
                Control delete = Ui.Find<Control>(main, "deleteBTN");

                // A click on an unselected tile selects it in MidnightBlue and enables delete and
                // settings; a second click deselects it, clears selected and disables both.
                Ui.Click(pump);
                Assert.Equal(Color.MidnightBlue, pump.BackColor);
                Assert.True(delete.Enabled && main.settingsBTN.Enabled);
                Ui.Click(pump);
                Assert.Equal(Color.Maroon, pump.BackColor);
                Assert.Null(main.selected);
                Assert.False(delete.Enabled || main.settingsBTN.Enabled);

                // A click on a tile's title selects the tile and gives the other its colour back.
                Ui.Click(pump);
                Ui.Click(Ui.Find<Label>(tank, main.listOfData[1][8]));
                Assert.Equal(tank.Name, main.selected);
                Assert.Equal(Color.MidnightBlue, tank.BackColor);
                Assert.Equal(Color.Maroon, pump.BackColor);

                var opened = new List<string>();
                // everyTime, since two Settings dialogs open one after the other; each records its
                // name and is cancelled.
                Ui.Answer<Settings>(settings =>
                {
                    opened.Add(Ui.Find<BunifuMetroTextbox>(settings, "name").Text);
                    Ui.Click(Ui.Find<Control>(settings, "cancel"));
                }, true);
                // The double-click on Pump opens Settings for Pump; the right click on Tank and
                // its menu item open it for Tank.
                Ui.Raise(pump, "OnDoubleClick", System.EventArgs.Empty);
                Ui.RightClick(tank);
                main.contextMenu.Items["settingsToolStripMenuItem"].PerformClick();
                Assert.Equal(new[] { "Pump", "Tank" }, opened);

                Ui.RightClick(tank);
                // Delete from the menu removes the right-clicked Tank, leaving only Pump.
                main.contextMenu.Items["deleteToolStripMenuItem"].PerformClick();
                Assert.Equal(new[] { pump }, main.mainPanel.Controls.Cast<Control>());
            });
        }

        [Fact]
        public void Delete_RemovesTheSelectedTileAndItsRow()
        {
            Ui.Run(folder =>
            {
                Ui.Database(Pump, Tank);
                Main main = Ui.StartMain();
                Ui.Click(Ui.Tile(main, 0));
                Ui.Click(Ui.Find<Control>(main, "deleteBTN"));

                Assert.Equal(Tank, Row(main, 0));
                Assert.Single(main.mainPanel.Controls);
                Assert.Null(main.selected);
            });
        }

        [Fact]
        public void Settings_EditAndSave_KeepsTheValueUnlessTheConnectionChanged()
        {
            Ui.Run(folder =>
            {
                Ui.Database(Pump, Tank);
                Main main = Ui.StartMain();
                Label value = Ui.Value(main, 0);
                // Set by hand so the test can tell whether Settings keeps or resets the shown
                // value.
                value.Text = "7.00";

                // One Settings answer per call: the box starts disabled, the first edit_save click
                // unlocks the fields and the second saves; it must be called before the settings
                // click that opens the dialog.
                void Edit(string box, string text) => Ui.Answer<Settings>(settings =>
                {
                    Control button = Ui.Find<Control>(settings, "edit_save");
                    Assert.False(Ui.Find<Control>(settings, box).Enabled);
                    Ui.Click(button);
                    Ui.Find<Control>(settings, box).Text = text;
                    Ui.Click(button);
                });

                Edit("name", "Main pump");
                // Settings opens on the selected tile, so a tile is clicked before each settings
                // click.
                Ui.Click(Ui.Tile(main, 0));
                Ui.Click(main.settingsBTN);
                Assert.Equal("Main pump", Ui.Find<Label>(main.mainPanel, main.listOfData[0][8]).Text);
                // A new name keeps the value and leaves the tile unselected again.
                Assert.Equal("7.00", value.Text);
                Assert.Equal(Color.Maroon, Ui.Tile(main, 0).BackColor);

                Edit("ip", "127.0.0.3");
                Ui.Click(Ui.Tile(main, 0));
                Ui.Click(main.settingsBTN);
                Assert.Equal("127.0.0.3", main.listOfData[0][1]);
                // A new ip resets the value to a dash and leaves settings disabled, as nothing is
                // selected.
                Assert.Equal("-", value.Text);
                Assert.False(main.settingsBTN.Enabled);

                // A cost typed into the box, not picked from its list, is kept as typed.
                Edit("cbCost", "Bulk");
                Ui.Click(Ui.Tile(main, 0));
                Ui.Click(main.settingsBTN);
                Assert.Equal("Bulk", main.listOfData[0][9]);
            });
        }

        [Fact]
        public void Settings_Save_WarnsOfBlankBadNumberAndDuplicate_AndKeepsTheRow()
        {
            Ui.Run(folder =>
            {
                Ui.Database(Pump, Tank);
                Main main = Ui.StartMain();
                List<string> warnings = Ui.Warnings();
                // Three save attempts on Tank's row: a blank name, a non-numeric id, then Pump's
                // own fields, which duplicate row 0.
                Ui.Answer<Settings>(settings =>
                {
                    Control button = Ui.Find<Control>(settings, "edit_save");
                    Ui.Click(button);
                    Ui.Find<BunifuMetroTextbox>(settings, "name").Text = "";
                    Ui.Click(button);
                    Fill(settings, Pump);
                    Ui.Find<BunifuMetroTextbox>(settings, "id").Text = "one";
                    Ui.Click(button);
                    Fill(settings, Pump);
                    Ui.Click(button);
                    Ui.Click(Ui.Find<Control>(settings, "cancel"));
                });
                Ui.Click(Ui.Tile(main, 1));
                Ui.Click(main.settingsBTN);

                Assert.Equal(new[] { "Please Fill in The Blanks!", "Format Error, Please Check Information!", "Connection Already Existing!" }, warnings);
                // None of the three saves changed the row.
                Assert.Equal(Tank, Row(main, 1));
            });
        }

        [Fact]
        public void Search_ShowsOnlyTheTilesWithAFieldStartingWithTheText()
        {
            Ui.Run(folder =>
            {
                Ui.Database(Pump, Tank);
                Main main = Ui.StartMain();
                var search = Ui.Find<BunifuMetroTextbox>(main, "search");

                search.Text = "Ta";
                Assert.False(Ui.Tile(main, 0).Visible);
                Assert.True(Ui.Tile(main, 1).Visible);
                search.Text = "127.0.0.1";
                Assert.True(Ui.Tile(main, 0).Visible);
                Assert.False(Ui.Tile(main, 1).Visible);
                search.Text = "";
                Assert.True(Ui.Tile(main, 0).Visible && Ui.Tile(main, 1).Visible);
            });
        }

        [Fact]
        public void Window_HasRoundedCorners()
        {
            Ui.Run(folder =>
            {
                Main main = Ui.StartMain();
                using (Graphics graphics = main.CreateGraphics())
                    Ui.Raise(main, "OnPaint", new PaintEventArgs(graphics, main.ClientRectangle));
                // Pixel (1, 1) lies in the cut-away top-left corner, while the middle of the top
                // edge stays inside.
                Assert.False(main.Region.IsVisible(1, 1));
                Assert.True(main.Region.IsVisible(main.Width / 2, 1));
            });
        }

        [Fact]
        public void Window_APressOnTheTopBarLeavesItOpen()
        {
            Ui.Run(folder =>
            {
                Main main = Ui.StartMain();
                Ui.Raise(Ui.Find<Panel>(main, "topBar"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(main.Visible);
            });
        }

        [Fact]
        public void Quit_SavesTheTilesThatTheNextStartReadsBack()
        {
            Ui.Run(folder =>
            {
                Ui.Database(Pump);
                Main main = Ui.StartMain();
                Ui.Answer<Add>(add =>
                {
                    Fill(add, Tank);
                    Ui.Click(Ui.Find<Control>(add, "add"));
                });
                Ui.Click(main.addBTN);
                // quit closes Main, whose FormClosed writes database.txt in the same format as
                // Ui.Database.
                Ui.Click(Ui.Find<BunifuImageButton>(main, "quit"));

                // Expected: Pump's seven lines, a blank line, Tank's seven lines, then "\n\n";
                // each block is followed by one empty line, the same text Ui.Database would write
                // for both tiles.
                Assert.Equal(string.Join("\n", Pump.Concat(new[] { "" }).Concat(Tank)) + "\n\n", File.ReadAllText("database.txt"));
                // A second Main reads the saved file and rebuilds both tiles in order.
                main = Ui.StartMain();
                Assert.Equal(new[] { Pump, Tank }, new[] { Row(main, 0), Row(main, 1) });
            });
        }
    }
}
