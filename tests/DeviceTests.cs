using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Bunifu.Framework.UI;
using Xunit;

namespace ModbusTCP_Protocol.Tests
{
    /// <summary>The connection button: reading the devices' holding registers, and InfluxDB.</summary>
    public class DeviceTests
    {
        private static readonly Color Green = Color.FromArgb(0, 64, 0);

        /// <summary>A port on 127.0.0.1 where nothing listens.</summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        internal static string[] Tile(string name, int port, int address, string type, string cost = "Joint (Ortak)") =>
            new[] { name, "127.0.0.1", port.ToString(), address.ToString(), "1", cost, type };

        internal static void Connect(Main main) => Ui.Click(Ui.Find<BunifuImageButton>(main, "connectionBTN"));

        [Fact]
        public void Read_ShowsEachOfTheSevenTypesFromItsDevice()
        {
            int port = FreePort();
            // short -2 | int -100000, high word first | long -5 | ushort 65535 | uint 4000000000 |
            // ulong 2^40 + 7 | float 1.5, low word first
            using (Server.Device(port, 65534, 65534, 31072, 65535, 65535, 65535, 65531, 65535, 61035, 10240, 0, 256, 0, 7, 0, 16320))
            {
                Ui.Run(folder =>
                {
                    Ui.Database(Tile("short", port, 0, "short 16-bit (+/-)"), Tile("int", port, 1, "int 32-bit (+/-)"),
                        Tile("long", port, 3, "long 64-bit (+/-)"), Tile("ushort", port, 7, "ushort 16-bit (+)"),
                        Tile("uint", port, 8, "uint 32-bit (+)"), Tile("ulong", port, 10, "ulong 64-bit (+)"),
                        Tile("float", port, 14, "float 32-bit"));
                    Main main = Ui.StartMain();
                    Connect(main);

                    string[] expected = { (-2).ToString("N"), (-100000).ToString("N"), (-5L).ToString("N"), 65535.ToString("N"),
                        4000000000u.ToString("N"), 1099511627783ul.ToString("N"), 1.5f.ToString("N") };
                    Assert.Equal(expected, Enumerable.Range(0, 7).Select(i => Ui.Value(main, i).Text));
                    Assert.All(Enumerable.Range(0, 7), i => Assert.Equal(Green, Ui.Tile(main, i).BackColor));
                    Assert.True(main.pushed);
                });
            }
        }

        [Fact]
        public void Read_FromTheMenuOfATile_ReadsOnlyThatTile()
        {
            int port = FreePort();
            using (Server.Device(port, 12, 34))
            {
                Ui.Run(folder =>
                {
                    Ui.Database(Tile("first", port, 0, "ushort 16-bit (+)"), Tile("second", port, 1, "ushort 16-bit (+)"));
                    Main main = Ui.StartMain();
                    Ui.Click(Ui.Tile(main, 0));
                    Ui.RightClick(Ui.Tile(main, 1));
                    main.contextMenu.Items["connectToolStripMenuItem"].PerformClick();

                    Assert.Equal("-", Ui.Value(main, 0).Text);
                    Assert.Equal(Color.Maroon, Ui.Tile(main, 0).BackColor);
                    Assert.Equal(34.ToString("N"), Ui.Value(main, 1).Text);
                    Assert.Equal(Green, Ui.Tile(main, 1).BackColor);
                    Assert.Null(main.selected);
                });
            }
        }

        [Fact]
        public void Read_FailuresShowDash_MaroonWhenTheDeviceIsUnreachable()
        {
            int port = FreePort();
            using (Server.Device(port, 5))
            {
                Ui.Run(folder =>
                {
                    Ui.Database(Tile("nobody", FreePort(), 0, "short 16-bit (+/-)"), Tile("past the end", port, 1, "short 16-bit (+/-)"),
                        new[] { "no unit id", "127.0.0.1", port.ToString(), "0", "300", "Joint (Ortak)", "short 16-bit (+/-)" });
                    Main main = Ui.StartMain();
                    Connect(main);

                    Assert.Equal(new[] { "-", "-", "-" }, Enumerable.Range(0, 3).Select(i => Ui.Value(main, i).Text));
                    Assert.Equal(Color.Maroon, Ui.Tile(main, 0).BackColor);
                    Assert.Equal(Green, Ui.Tile(main, 1).BackColor);
                    Assert.Equal(Color.Maroon, Ui.Tile(main, 2).BackColor);
                });
            }
        }

        [Fact]
        public void Read_AnUnknownDataType_Warns()
        {
            int port = FreePort();
            using (Server.Device(port, 5))
            {
                Ui.Run(folder =>
                {
                    Ui.Database(Tile("odd", port, 0, "double 64-bit"));
                    Main main = Ui.StartMain();
                    List<string> warnings = Ui.Warnings();
                    Connect(main);

                    Assert.Equal(new[] { "Please Enter Valid Data Type!\nTitle: odd" }, warnings);
                    Assert.Equal("-", Ui.Value(main, 0).Text);
                });
            }
        }

        [Fact]
        public void Read_WritesEveryTileToInfluxDB_WithTheSettingsOfTheInfluxDialog()
        {
            int port = FreePort();
            using (Server.Device(port, 65534, 7))
            using (Server influx = Server.InfluxDB("admin", "secret"))
            {
                Ui.Run(folder =>
                {
                    Ui.Database(Tile("Pump", port, 0, "short 16-bit (+/-)"), Tile("Tank", port, 1, "short 16-bit (+/-)", "Dry Cargo (Kuru Yük)"));
                    Main main = Ui.StartMain();
                    Ui.Answer<InfluxSettings>(settings =>
                    {
                        string[] values = { "plant", "costs", "admin", "secret" };
                        string[] boxes = { "org", "bucket", "username", "password" };
                        for (int i = 0; i < 4; i++)
                            Ui.Find<BunifuMetroTextbox>(settings, boxes[i]).Text = values[i];
                        Ui.Click(Ui.Find<BunifuThinButton2>(settings, "save"));
                    });
                    Ui.Click(Ui.Find<BunifuImageButton>(main, "btnInflux"));
                    Assert.Equal(new[] { "plant", "costs", "admin", "secret" }, new InfluxSettings().info);
                    Connect(main);
                });

                List<string> points = influx.WaitFor(lines => lines.Count == 2);
                Assert.Equal(2, points.Count);
                Assert.StartsWith("plant/costs: COST,TAG=Joint\\ (Ortak) Pump=-2 ", points.Single(p => p.Contains("Pump")));
                Assert.StartsWith("plant/costs: COST,TAG=Dry\\ Cargo\\ (Kuru\\ Yük) Tank=7 ", points.Single(p => p.Contains("Tank")));
            }
        }

        [Fact]
        public void Read_WithNoInfluxPassword_WritesNothing_AndWithAWrongOneWarns()
        {
            int port = FreePort();
            using (Server.Device(port, 1))
            using (Server influx = Server.InfluxDB("admin", "secret"))
            {
                Ui.Run(folder =>
                {
                    Ui.Database(Tile("Pump", port, 0, "short 16-bit (+/-)"));
                    File.WriteAllLines("influx.txt", new[] { "plant", "costs", "admin", "" });
                    Main main = Ui.StartMain();
                    List<string> warnings = Ui.Warnings();
                    Connect(main);
                    Assert.Equal(1.ToString("N"), Ui.Value(main, 0).Text);
                    Assert.Empty(warnings);

                    File.WriteAllLines("influx.txt", new[] { "plant", "costs", "admin", "wrong" });
                    Connect(main);
                    Assert.Equal(new[] { "Values Could Not Be Written to InfluxDB!" }, warnings);
                });

                Assert.Empty(influx.WaitFor(lines => lines.Count > 0));
            }
        }
    }
}
