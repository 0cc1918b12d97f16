using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bunifu.Framework.UI;
using Xunit;

namespace ModbusTCP_Protocol.Tests
{
    /// <summary>The Print dialog's report files, and the Mail dialog.</summary>
    public class ReportTests
    {
        /// <summary>Starts Main with a Pump tile read from a device and a Tank tile whose device is unreachable.</summary>
        private static Main ReadTiles(int port)
        {
            Ui.Database(DeviceTests.Tile("Pump", port, 0, "short 16-bit (+/-)"), DeviceTests.Tile("Tank", DeviceTests.FreePort(), 4, "float 32-bit", "Tank Terminal (Tank Terminali)"));
            Main main = Ui.StartMain();
            DeviceTests.Connect(main);
            return main;
        }

        private static void Print(Main main, string name, params string[] formats)
        {
            Ui.Answer<Print>(print =>
            {
                Ui.Find<BunifuMetroTextbox>(print, "name").Text = name;
                foreach (string format in formats)
                    Ui.Find<CheckBox>(print, format + "_cb").Checked = true;
                Ui.Click(Ui.Find<BunifuThinButton2>(print, "printBTN"));
                if (print.Visible)
                    Ui.Click(Ui.Find<BunifuThinButton2>(print, "cancel"));
            });
            Ui.Click(main.printBTN);
        }

        private static readonly string[] PumpFields = { "Pump", "127.0.0.1", "0", "1", "short 16-bit (+/-)", "Joint (Ortak)", 42.ToString("N") };
        private static readonly string[] TankFields = { "Tank", "127.0.0.1", "4", "1", "float 32-bit", "Tank Terminal (Tank Terminali)", "-" };

        [Fact]
        public void Print_WritesHtmlCsvTxtAndPdf_WithEveryTile_AndRemembersTheFolder()
        {
            int port = DeviceTests.FreePort();
            using (Server.Device(port, 42))
            {
                Ui.Run(folder =>
                {
                    string reports = Directory.CreateDirectory(Path.Combine(folder, "reports")).FullName;
                    File.WriteAllText("path.txt", reports);
                    Main main = ReadTiles(port);
                    Print(main, "costs", "html", "csv", "txt", "pdf");

                    Assert.Equal(new[] { "costs.csv", "costs.html", "costs.pdf", "costs.txt" }, Directory.GetFiles(reports).Select(Path.GetFileName).OrderBy(f => f));
                    Assert.Equal(reports, File.ReadAllText("path.txt"));

                    string html = File.ReadAllText(Path.Combine(reports, "costs.html"));
                    Assert.All(PumpFields.Concat(TankFields).Append(port.ToString()), field => Assert.Contains(">" + field + "<", html));

                    string[] csv = File.ReadAllLines(Path.Combine(reports, "costs.csv"));
                    Assert.Equal("NAME,IP,PORT,ADDRESS,DEVICE,TYPE,COST,VALUE", csv[0]);
                    string value = 42.ToString("N").Contains(",") ? "\"" + 42.ToString("N") + "\"" : 42.ToString("N");
                    Assert.Equal($"Pump,127.0.0.1,{port},0,1,short 16-bit (+/-),Joint (Ortak),{value}", csv[1]);
                    Assert.StartsWith("Tank,127.0.0.1,", csv[2]);
                    Assert.EndsWith(",4,1,float 32-bit,Tank Terminal (Tank Terminali),-", csv[2]);

                    string txt = File.ReadAllText(Path.Combine(reports, "costs.txt"));
                    Assert.Contains("NAME    : Pump\nIP      : 127.0.0.1\nPORT    : " + port + "\nADDRESS : 0\nDEVICE  : 1\n" +
                        "TYPE    : short 16-bit (+/-)\nCOST    : Joint (Ortak)\nVALUE   : " + 42.ToString("N") + "\n\n", txt);
                    Assert.Contains("COST    : Tank Terminal (Tank Terminali)\nVALUE   : -\n", txt);

                    // The text of the page, from the strings of its Tj operators, unescaped.
                    var pdf = new iTextSharp.text.pdf.PdfReader(Path.Combine(reports, "costs.pdf"));
                    string page = Encoding.ASCII.GetString(pdf.GetPageContent(1));
                    string text = string.Join(" ", Regex.Matches(page, @"\(((?:\\.|[^\\)])*)\)Tj").Cast<Match>().Select(m => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1")));
                    Assert.StartsWith("COSTS", text);
                    Assert.Contains("NAME IP PORT ADDRESS DEVICE TYPE COST VALUE", text);
                    Assert.Contains(string.Join(" ", PumpFields.Take(2)) + " " + port + " " + string.Join(" ", PumpFields.Skip(2)), text);
                    Assert.EndsWith(string.Join(" ", TankFields.Skip(2)), text);
                });
            }
        }

        [Fact]
        public void Print_WarnsOfABlankName_AndOfUnreadValues_AndCancelWritesNothing()
        {
            Ui.Run(folder =>
            {
                File.WriteAllText("path.txt", folder);
                Ui.Database(TileTests.Pump);
                Main main = Ui.StartMain();
                List<string> warnings = Ui.Warnings("cancel");
                Print(main, "", "html");
                Print(main, "costs", "html", "txt");

                Assert.Equal(new[] { "Please Do Not Leave Blank!", "Values \u200B\u200Bwill be displayed as '-'!" }, warnings);
                Assert.Equal(new[] { "database.txt", "path.txt" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
            });
        }

        [Fact]
        public void Print_WarnsOfEachFileThatCantBeWritten_AndWritesTheOthers()
        {
            Ui.Run(folder =>
            {
                File.WriteAllText("path.txt", folder);
                Directory.CreateDirectory("costs.html");
                Directory.CreateDirectory("costs.pdf");
                Ui.Database(TileTests.Pump);
                Main main = Ui.StartMain();
                List<string> warnings = Ui.Warnings();
                Print(main, "costs", "html", "pdf", "txt");

                Assert.Equal(new[] { "Values \u200B\u200Bwill be displayed as '-'!", "*.html Report Could Not Be Saved!", "*.pdf Report Could Not Be Saved!" }, warnings);
                Assert.Contains("NAME    : Pump", File.ReadAllText("costs.txt"));
            });
        }

        [Fact]
        public void PrintAndMail_WithNoTiles_WarnThatTheDatabaseIsEmpty()
        {
            Ui.Run(folder =>
            {
                Main main = Ui.StartMain();
                List<string> warnings = Ui.Warnings();
                Ui.Click(main.printBTN);
                Ui.Click(main.btnMail);

                Assert.Equal(2, warnings.Count(w => w == "Database is Empty Now, You Can't Get Reports!"));
            });
        }

        private static void Mail(Main main, string to, string subject)
        {
            Ui.Answer<Mail>(mail =>
            {
                Ui.Find<BunifuMetroTextbox>(mail, "to").Text = to;
                Ui.Find<BunifuMetroTextbox>(mail, "subject").Text = subject;
                Ui.Click(Ui.Find<BunifuThinButton2>(mail, "send"));
                if (mail.Visible)
                    Ui.Click(Ui.Find<BunifuThinButton2>(mail, "cancel"));
            });
            Ui.Click(main.btnMail);
        }

        [Fact]
        public void Mail_SendsTheReportOfEveryTile()
        {
            int port = DeviceTests.FreePort();
            using (Server.Device(port, 42))
            using (Server smtp = Server.Smtp())
            {
                Ui.Run(folder =>
                {
                    Main main = ReadTiles(port);
                    Mail(main, "operator@localhost", "Daily costs");
                });

                string message = string.Join("\n", smtp.WaitFor(lines => lines.Any(l => l.Contains("END MESSAGE"))));
                Assert.Single(smtp.Lines, l => l.Contains("MESSAGE FOLLOWS"));
                Assert.Contains("To: operator@localhost", message);
                Assert.Contains("Subject: Daily costs", message);
                Assert.Contains("NAME    : Pump\nIP      : 127.0.0.1\nPORT    : " + port + "\nADDRESS : 0\nDEVICE  : 1\n" +
                    "TYPE    : short 16-bit (+/-)\nCOST    : Joint (Ortak)\nVALUE   : " + 42.ToString("N"), message);
                Assert.Contains("NAME    : Tank", message);
                Assert.Contains("COST    : Tank Terminal (Tank Terminali)\nVALUE   : -", message);
            }
        }

        [Fact]
        public void Mail_WithABlankRecipient_WarnsAndSendsNothing()
        {
            using (Server smtp = Server.Smtp())
            {
                Ui.Run(folder =>
                {
                    Ui.Database(TileTests.Pump);
                    Main main = Ui.StartMain();
                    List<string> warnings = Ui.Warnings();
                    Mail(main, "", "Daily costs");

                    Assert.Equal(new[] { "Please Do Not Leave Blank!" }, warnings);
                });

                Assert.DoesNotContain(smtp.WaitFor(lines => lines.Count > 0), l => l.Contains("MESSAGE FOLLOWS"));
            }
        }
    }
}
