/*
 * Shows a borderless dialog that exports the device table held by the open Main form as HTML, CSV,
 * spreadsheet, PDF and plain-text reports. Each row of main.listOfData supplies the shown columns,
 * and its columns 6 and 7 name a panel and a label on main.mainPanel; that label's current text
 * becomes the VALUE column, and a value of "-" gives the row a warning colour. printBTN_Click
 * checks the folder, the name and the chosen formats. It then calls one writer per checked box, in
 * the order Print_Load put them in cbList, and stores each target in the shared filePath field.
 * The chosen folder is kept in path.txt between runs: Print_Load reads it, and each click that
 * passes the checks rewrites it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ModbusTCP_Protocol;
using CsvHelper;

namespace ModbusTCP_Protocol
{
  public class Print : Form
  {
    /// <summary>
    /// Used together with ReleaseCapture only by topBar_MouseDown, so that the form, which has no
    /// border, can be moved.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern nint SendMessage(nint hWnd, int Msg, int wParam, int lParam);
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern bool ReleaseCapture();
    /// <summary>
    /// The Win32 non-client left-button-down message and the caption hit-test code; together they
    /// make Windows treat a press on the top bar as a press on a title bar.
    /// </summary>
    private const int WM_NCLBUTTONDOWN = 0xA1;
    private const int HT_CAPTION = 0x2;

    private Panel topBar;
    private Label title;
    private Bunifu.Framework.UI.BunifuThinButton2 cancel;
    private Bunifu.Framework.UI.BunifuThinButton2 printBTN;
    private Label pathLBL;
    private Bunifu.Framework.UI.BunifuMetroTextbox name;
    private Label nameLBL;
    private CheckBox html_cb;
    private Label outputLBL;
    private CheckBox csv_cb;
    private CheckBox xlsx_cb;
    private CheckBox pdf_cb;
    private CheckBox txt_cb;
    private Bunifu.Framework.UI.BunifuImageButton pathBTN;
    private Label path;
    private Bunifu.Framework.UI.BunifuImageButton pathIcon;
    private System.ComponentModel.IContainer components = null;

    #region
    #pragma warning disable
    /// <summary>
    /// Looked up once, when the form is built, by the form name "Main". If no such form is open
    /// this is null, and every export then throws at its first use of main.
    /// </summary>
    private Main main = System.Windows.Forms.Application.OpenForms["Main"] as Main;
    /// <summary>
    /// Overwritten for each format in printBTN_Click just before that format's writer is called, so
    /// it only ever holds the most recent target.
    /// </summary>
    private string filePath;
    /// <summary>
    /// Filled in Print_Load; its order (html, csv, xlsx, pdf, txt) is the order in which the
    /// reports are written.
    /// </summary>
    private List<CheckBox> cbList = new List<CheckBox>();
    /// <summary>
    /// Rebuilt from cbList on every click, so boxes unticked since the last click are not carried
    /// over.
    /// </summary>
    private List<CheckBox> cbChecked = new List<CheckBox>();
    #pragma warning restore
    #endregion

    public Print()
    {
      InitializeComponent();
    }

    #region

    /// <summary>
    /// Runs once when the form loads. Reading path.txt from the working directory restores the last
    /// folder used. If the file is missing or unreadable the error is swallowed and path stays
    /// empty, and the empty-path check in printBTN_Click then forces the user to pick a folder.
    /// </summary>
    private void Print_Load(object sender, EventArgs e)
    {
      cbList.Add(html_cb);
      cbList.Add(csv_cb);
      cbList.Add(xlsx_cb);
      cbList.Add(pdf_cb);
      cbList.Add(txt_cb);
      
      try
      {
        using (StreamReader sr = new StreamReader("path.txt"))
        {
          path.Text = sr.ReadToEnd();
        }
      }
      catch {}
    }
    /// <summary>
    /// Builds the whole page as one string and writes it with File.WriteAllText, which replaces any
    /// file of the same name. Rows whose value is "-" get a maroon background with the value
    /// centred; all other rows get dark green with the value right-aligned.
    /// </summary>
    private void HTML(string filePath)
    {
      string cells = "";
      for (int i = 0; i < main.listOfData.Count; i++)
      {
        // Column 6 names the panel and column 7 names the value label inside it. If either name is
        // not found, FirstOrDefault returns null and the first use of it throws.
        var panel = main.mainPanel.Controls.Find(main.listOfData[i][6], true).FirstOrDefault();
        Label value = (Label)panel.Controls.Find(main.listOfData[i][7], true).FirstOrDefault();
        string color; string align;
        if (value.Text == "-") {color = "background-color: maroon";align = "text-align: center";}
        else {color = "background-color: rgb(0, 64, 0)";align = "text-align: right";}
        cells +=@$"
      <tr style=""{color};"">
        <td>{main.listOfData[i][0]}</td>
        <td>{main.listOfData[i][1]}</td>
        <td style=""text-align: right"">{main.listOfData[i][2]}</td>
        <td style=""text-align: right"">{main.listOfData[i][3]}</td>
        <td style=""text-align: right"">{main.listOfData[i][4]}</td>
        <td>{main.listOfData[i][5]}</td>
        <td>{main.listOfData[i][9]}</td>
        <td style=""{align};"">{value.Text}</td>
      </tr>
";
      }
      // The stylesheet is an interpolated verbatim string, so each CSS brace is doubled to stay
      // literal.
      string styles = @$"
      table {{
        font-family: arial, sans-serif;
        border-collapse: collapse;
        width: 70%;
        margin-left: 15%;
      }}
      th {{
        border: 1px solid #dddddd;
        text-align: center;
        padding: 8px;
      }}
      td {{
        color: white;
        border: 1px solid #dddddd;
        text-align: left;
        padding: 8px;
      }}
";
      string table = @$"
    <table>
      <tr>
        <th>NAME</th>
        <th>IP</th>
        <th>PORT</th>
        <th>ADDRESS</th>
        <th>DEVICE</th>
        <th>TYPE</th>
        <th>COST</th>
        <th>VALUE</th>
      </tr>
      {cells}
    </table>
";
      // The report name entered by the user is used as both the page title and the heading.
      string html = @$"
<!DOCTYPE html>
<html lang=""en"">
<head>
    <meta charset=""UTF-8"">
    <meta http-equiv=""X-UA-Compatible"" content=""IE=edge"">
    <meta name=""viewport"" content=""width=device-width, initial-scale=1.0"">
    <title>{name.Text}</title>
    <style>
        {styles}
    </style>
</head>
<body>
    <h1 style=""text-align: center"">{name.Text}</h1>
    {table}
</body>
</html>
";
        File.WriteAllText(filePath, html);
      #endregion
    }
    /// <summary>
    /// Opens the file in append mode. If a file of that name already exists, a second header line
    /// and a second copy of the rows are added after its contents.
    /// </summary>
    private void CSV(string filePath)
    {
      using (StreamWriter writer = new StreamWriter(filePath, true))
      {
        using (CsvWriter csv = new CsvWriter(writer, CultureInfo.InvariantCulture, false))
        {
          // The header is written as an ordinary record whose fields hold the column names, so it
          // goes through the same path as the data rows.
          CSV_WRITE header = new CSV_WRITE
          {
            NAME = "NAME",
            IP = "IP",
            PORT = "PORT",
            ADDRESS = "ADDRESS",
            DEVICE = "DEVICE",
            TYPE = "TYPE",
            COST = "COST",
            VALUE = "VALUE"
          };
          csv.WriteRecord(header);
          csv.NextRecord();
          // COST comes from column 9 and VALUE from the live label, so column 8 of a row is never
          // written.
          for (int i = 0; i < main.listOfData.Count; i++)
          {
            var panel = main.mainPanel.Controls.Find(main.listOfData[i][6], true).FirstOrDefault();
            Label value = (Label)panel.Controls.Find(main.listOfData[i][7], true).FirstOrDefault();
            CSV_WRITE record = new CSV_WRITE
            {
              NAME = main.listOfData[i][0],
              IP = main.listOfData[i][1],
              PORT = main.listOfData[i][2],
              ADDRESS = main.listOfData[i][3],
              DEVICE = main.listOfData[i][4],
              TYPE = main.listOfData[i][5],
              COST = main.listOfData[i][9],
              VALUE = value.Text
            };
            csv.WriteRecord(record);
            csv.NextRecord();
          }
        }
      }
    }
    /// <summary>
    /// Creates a COM object from the given CLSID and drives it late-bound through dynamic, so no
    /// interop types are needed at run time apart from the alignment constants. Unlike PDF, any
    /// failure is shown to the user here and not rethrown, so printBTN_Click's own warning does not
    /// fire for this format.
    /// </summary>
    public void EXCEL(string filePath)
    {
      dynamic excelApp = null;
      dynamic excelWorkbook = null;
      try
      {
        Type? excelType = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
        excelApp = Activator.CreateInstance(excelType);
        excelApp.Visible = false;
          
        excelWorkbook = excelApp.Workbooks.Add();
        dynamic excelWorksheet = excelWorkbook.ActiveSheet;

        // Row 1 holds the eight headers, A to H, matching the eight entries of headerData.
        dynamic headerRange = excelWorksheet.Range["A1:H1"];
        string[] headerData = { "NAME", "IP", "PORT", "ADDRESS", "DEVICE", "TYPE", "COST", "VALUE" };
        headerRange.Font.Size = 16;
        headerRange.Font.Bold = true;
        headerRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
        headerRange.Value = headerData;

        for (int i = 0; i < main.listOfData.Count; i++)
        {
          var panel = main.mainPanel.Controls.Find(main.listOfData[i][6], true).FirstOrDefault();
          Label value = (Label)panel.Controls.Find(main.listOfData[i][7], true).FirstOrDefault();
          // Data starts one row below the header: i = 0 fills A2:H2, and i = 4 fills A6:H6.
          dynamic dataRange = excelWorksheet.Range[$"A{i + 2}:H{i + 2}"];
          object[] rowData = {
          main.listOfData[i][0],
          main.listOfData[i][1],
          main.listOfData[i][2],
          main.listOfData[i][3],
          main.listOfData[i][4],
          main.listOfData[i][5],
          main.listOfData[i][9],
          value.Text
        };
          if (value.Text == "-")
            dataRange[8].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
          dataRange.Font.Size = 16;
          dataRange.Font.Color = ColorTranslator.ToOle(Color.White);
          // Each row takes the back colour of the device's panel, so the sheet mirrors the
          // on-screen state. COM takes colours as OLE colour numbers.
          dataRange.Interior.Color = ColorTranslator.ToOle(panel.BackColor);
          dataRange.Value = rowData;
        }

        // Column widths are fitted after all rows are filled so that they cover the longest value.
        excelWorksheet.Columns.AutoFit();

        excelWorkbook.SaveAs(filePath);
      }
      catch (Exception ex)
      {
        // The message includes the exception's full text, so a failed save reports the same way as
        // a failed start.
        Warning warning = new Warning(
          $"Excel is Not Installed! {ex}",
          "Excel Kurulu Değil!",
          false
        );
        warning.ShowDialog();
      }
      finally
      {
        // The workbook is closed, unsaved changes dropped, and the application quit after a
        // failure too, so no hidden spreadsheet process is left running.
        excelWorkbook?.Close(false);
        excelApp?.Quit();
      }
    }

    /// <summary>
    /// Builds a landscape A4 document holding an eight-column table that spans the full page width.
    /// Any error is rethrown after the document is closed, so printBTN_Click reports this format as
    /// not saved and carries on with the others.
    /// </summary>
    private void PDF(string filePath)
    {
      #region Font and Align
      iTextSharp.text.Document document = new iTextSharp.text.Document(
        iTextSharp.text.PageSize.A4.Rotate());
      try
      {
        iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(filePath, FileMode.Create));

        document.Open();

        iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(8);
        table.WidthPercentage = 100;
        table.DefaultCell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;

        #endregion
        #region Font and Colors

        // All text uses the built-in Helvetica font with the Cp1250 encoding, not embedded. The
        // title is passed through ConvertToEnglish first, so its Turkish letters are replaced by
        // ASCII ones.
        iTextSharp.text.pdf.BaseFont baseFont = iTextSharp.text.pdf.BaseFont.CreateFont("Helvetica",
          "Cp1250", false);
        iTextSharp.text.Font titleFont = new iTextSharp.text.Font(baseFont, 30,
          iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
        iTextSharp.text.Font headerFont = new iTextSharp.text.Font(baseFont, 16,
          iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
        iTextSharp.text.Font cellFont = new iTextSharp.text.Font(baseFont, 12,
          iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.White);

        #endregion
        #region Table Headers and Title

        iTextSharp.text.Paragraph title =
          new iTextSharp.text.Paragraph($"{ConvertToEnglish(name.Text).ToUpper()}", titleFont);
        title.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
        title.SpacingAfter = 40;

        // Header cells are white with black bold text, while data cells below use white text on
        // red or blue.
        iTextSharp.text.pdf.PdfPCell nameHeaderCell =
          new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("NAME", headerFont));
        nameHeaderCell.BackgroundColor = iTextSharp.text.BaseColor.White;
        nameHeaderCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
        table.AddCell(nameHeaderCell);

        iTextSharp.text.pdf.PdfPCell ipaddressHeaderCell =
          new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("IP", headerFont));
        ipaddressHeaderCell.BackgroundColor = iTextSharp.text.BaseColor.White;
        ipaddressHeaderCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
        table.AddCell(ipaddressHeaderCell);

        iTextSharp.text.pdf.PdfPCell portHeaderCell =
          new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("PORT", headerFont));
        portHeaderCell.BackgroundColor = iTextSharp.text.BaseColor.White;
        portHeaderCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
        table.AddCell(portHeaderCell);

        iTextSharp.text.pdf.PdfPCell addressHeaderCell =
          new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("ADDRESS", headerFont));
        addressHeaderCell.BackgroundColor = iTextSharp.text.BaseColor.White;
        addressHeaderCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
        table.AddCell(addressHeaderCell);

        iTextSharp.text.pdf.PdfPCell deviceHeaderCell =
          new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("DEVICE", headerFont));
        deviceHeaderCell.BackgroundColor = iTextSharp.text.BaseColor.White;
        deviceHeaderCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
        table.AddCell(deviceHeaderCell);

        iTextSharp.text.pdf.PdfPCell typeHeaderCell =
          new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("TYPE", headerFont));
        typeHeaderCell.BackgroundColor = iTextSharp.text.BaseColor.White;
        typeHeaderCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
        table.AddCell(typeHeaderCell);

        iTextSharp.text.pdf.PdfPCell costHeaderCell =
          new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("COST", headerFont));
        costHeaderCell.BackgroundColor = iTextSharp.text.BaseColor.White;
        costHeaderCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
        table.AddCell(costHeaderCell);

        iTextSharp.text.pdf.PdfPCell valueHeaderCell =
          new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("VALUE", headerFont));
        valueHeaderCell.BackgroundColor = iTextSharp.text.BaseColor.White;
        valueHeaderCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
        table.AddCell(valueHeaderCell);

        #endregion
        #region Values
        for (int i = 0; i < main.listOfData.Count; i++)
        {
          var panel = main.mainPanel.Controls.Find(main.listOfData[i][6], true).FirstOrDefault();
          Label device_value = (Label)panel.Controls.Find(main.listOfData[i][7], true).FirstOrDefault();
          // One flag per row decides the fill of all eight cells: red when the live value is "-",
          // blue otherwise.
          bool faulty = false;
          if (device_value.Text == "-") faulty = true;
          else faulty = false;
          // NAME, IP, TYPE and COST are left-aligned; PORT, ADDRESS and DEVICE are right-aligned.
          iTextSharp.text.pdf.PdfPCell nameCell =
            new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
              $"{main.listOfData[i][0]}", cellFont));
          nameCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
          if(faulty) nameCell.BackgroundColor = iTextSharp.text.BaseColor.Red;
          else nameCell.BackgroundColor = iTextSharp.text.BaseColor.Blue;
          table.AddCell(nameCell);

          iTextSharp.text.pdf.PdfPCell ipCell =
            new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
              $"{main.listOfData[i][1]}", cellFont));
          ipCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
          if (faulty) ipCell.BackgroundColor = iTextSharp.text.BaseColor.Red;
          else ipCell.BackgroundColor = iTextSharp.text.BaseColor.Blue;
          table.AddCell(ipCell);

          iTextSharp.text.pdf.PdfPCell portCell =
            new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
              $"{main.listOfData[i][2]}", cellFont));
          portCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
          if (faulty) portCell.BackgroundColor = iTextSharp.text.BaseColor.Red;
          else portCell.BackgroundColor = iTextSharp.text.BaseColor.Blue;
          table.AddCell(portCell);

          iTextSharp.text.pdf.PdfPCell addresCell =
            new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
              $"{main.listOfData[i][3]}", cellFont));
          addresCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
          if (faulty) addresCell.BackgroundColor = iTextSharp.text.BaseColor.Red;
          else addresCell.BackgroundColor = iTextSharp.text.BaseColor.Blue;
          table.AddCell(addresCell);

          iTextSharp.text.pdf.PdfPCell deviceCell =
            new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
              $"{main.listOfData[i][4]}", cellFont));
          deviceCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
          if (faulty) deviceCell.BackgroundColor = iTextSharp.text.BaseColor.Red;
          else deviceCell.BackgroundColor = iTextSharp.text.BaseColor.Blue;
          table.AddCell(deviceCell);

          iTextSharp.text.pdf.PdfPCell typeCell =
            new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
              $"{main.listOfData[i][5]}", cellFont));
          typeCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
          if (faulty) typeCell.BackgroundColor = iTextSharp.text.BaseColor.Red;
          else typeCell.BackgroundColor = iTextSharp.text.BaseColor.Blue;
          table.AddCell(typeCell);

          iTextSharp.text.pdf.PdfPCell costCell =
            new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
              $"{main.listOfData[i][9]}", cellFont));
          costCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
          if (faulty) costCell.BackgroundColor = iTextSharp.text.BaseColor.Red;
          else costCell.BackgroundColor = iTextSharp.text.BaseColor.Blue;
          table.AddCell(costCell);

          iTextSharp.text.pdf.PdfPCell valueCell =
            new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
              $"{device_value.Text}", cellFont));
          // Like the HTML and spreadsheet outputs, the VALUE cell is centred for "-" and
          // right-aligned otherwise.
          if (faulty)
          {
            valueCell.BackgroundColor = iTextSharp.text.BaseColor.Red;
            valueCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
          }
          else
          {
            valueCell.BackgroundColor = iTextSharp.text.BaseColor.Blue;
            valueCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
          }
          table.AddCell(valueCell);
        }
        // The title is added before the table even though it was built earlier, so it appears at
        // the top of the first page.
        document.Add(title);
        document.Add(table);

        #endregion
        #region catch
      }
      catch (Exception ex)
      {
        // Errors are written to the console and passed on to printBTN_Click, which shows them.
        Console.WriteLine($"Hata: {ex.Message}");
        throw;
      }
      finally
      {
        document.Close();
      }
      #endregion
    }
    /// <summary>
    /// Writes each row as a block of "LABEL : value" lines followed by a blank line, appending to
    /// any existing file of the same name. value_text holds eight padded labels in the same order
    /// as the other formats.
    /// </summary>
    public void TXT(string filePath)
    {
      string[] value_text = {"NAME    : ","IP      : ","PORT    : ","ADDRESS : ",
      "DEVICE  : ","TYPE    : ","COST    : ","VALUE   : "};
      using (StreamWriter writer = new StreamWriter(filePath, true))
      {

        for (int i = 0; i < main.listOfData.Count; i++)
        {
          var panel = main.mainPanel.Controls.Find(main.listOfData[i][6], true).FirstOrDefault();
          Label value = (Label)panel.Controls.Find(main.listOfData[i][7], true).FirstOrDefault();
          for (int k = 0; k < main.listOfData[i].Count; k++)
          {
            // The loop writes columns 0 onwards until a column's text equals column 6. At that
            // point it writes COST from column 9 and VALUE from the label, using the next two
            // labels, and stops. In a normal row this gives k = 0 to 5 for NAME to TYPE, then COST
            // and VALUE at k = 6. The test compares text, so an earlier column with the same text
            // as column 6 ends the block early.
            if (main.listOfData[i][k] == main.listOfData[i][6])
            {
              writer.WriteLine(value_text[k]+ main.listOfData[i][9]);
              writer.WriteLine(value_text[k + 1] + value.Text);
              break;
            }
            writer.WriteLine(value_text[k]+main.listOfData[i][k]);
          }
          // WriteLine has already ended the VALUE line, so this extra newline leaves one empty
          // line between records.
          writer.Write("\n");
        }
      }
    }
    /// <summary>
    /// Shared by the path label, pathBTN and pathIcon, so a click anywhere on the path row opens
    /// the folder picker. Cancelling the picker keeps the previous path.
    /// </summary>
    private void PathClick(object sender, EventArgs e)
    {
      FolderBrowserDialog folderDialog = new FolderBrowserDialog();
      DialogResult result = folderDialog.ShowDialog();
      if (result == DialogResult.OK)
      {
        path.Text = folderDialog.SelectedPath;
      }
    }
    /// <summary>
    /// The checks run in order: a folder, a report name and at least one format must be given.
    /// After that, if main.pushed is false the user is warned that values will show as "-" and may
    /// cancel, in which case nothing is written and the form stays open.
    /// </summary>
    private void printBTN_Click(object sender, EventArgs e)
    {
      cbChecked.Clear();
      for (int i = 0; i < cbList.Count; i++)
      {
        if (cbList[i].Checked)
        {
          cbChecked.Add(cbList[i]);
        }
      }
      if (path.Text == "" || name.Text == "" || cbChecked.Count == 0)
      {
        Warning warning = new Warning(
          "Please Do Not Leave Blank!",
          "Lütfen Boş Bırakmayın!",
          false
          );
        warning.ShowDialog();
      }
      else
      {
        if (!main.pushed)
        {
          Warning warning = new Warning(
            "Values \u200B\u200Bwill be displayed as '-'!",
            "Değerler '-' olarak görüntülenecektir!",
            true
            );
          warning.ShowDialog();
          if (warning.DialogResult == DialogResult.Cancel) return;
        }
        foreach (var checkBox in cbChecked)
        {
          // A file that can't be written is reported, and the other formats are still written.
          try
          {
            switch (checkBox.Name)
            {
              case "html_cb":
                // The file name is the folder, a backslash, the report name and the format's
                // extension, for example C:\out plus "daily" giving C:\out\daily.html.
                filePath = path.Text + "\\" + name.Text + ".html";
                HTML(filePath);
                break;
              case "csv_cb":
                filePath = path.Text + "\\" + name.Text + ".csv";
                CSV(filePath);
                break;
              case "xlsx_cb":
                filePath = path.Text + "\\" + name.Text + ".xlsx";
                EXCEL(filePath);
                break;
              case "pdf_cb":
                filePath = path.Text + "\\" + name.Text + ".pdf";
                PDF(filePath);
                break;
              case "txt_cb":
                filePath = path.Text + "\\" + name.Text + ".txt";
                TXT(filePath);
                break;
            }
          }
          catch (Exception)
          {
            Warning warning = new Warning(
              $"{checkBox.Text} Report Could Not Be Saved!",
              $"{checkBox.Text} Raporu Kaydedilemedi!",
              false
              );
            warning.ShowDialog();
          }
        }
        // The folder is saved and the form closed even if some formats failed, so the next open
        // starts from the same folder.
        using (StreamWriter writer = new StreamWriter("path.txt", false))
        {
          writer.Write(path.Text);
        }
        this.Close();
      }
    }
    private void cancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }
    private void topBar_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        try
        {
          ReleaseCapture();
          // Releasing capture and sending a caption click lets the borderless form be dragged by
          // the top bar. Where user32 is missing (Mono), the press does nothing.
          SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
        }
        catch (Exception)
        {

        }
      }
    }
    /// <summary>
    /// One handler serves all five format boxes and colours the label maroon while its box is
    /// ticked.
    /// </summary>
    private void CheckBox_Check(object sender, EventArgs e)
    {
      if (((CheckBox)sender).Checked)
      {
        ((CheckBox)sender).ForeColor = System.Drawing.Color.Maroon;
      }
      else
      {
        ((CheckBox)sender).ForeColor = System.Drawing.Color.Black;
      }
    }
    /// <summary>
    /// Replaces six Turkish letters, in both cases, with their nearest ASCII letters, so the PDF
    /// title can be drawn with the Cp1250 font. For example "Şube Özeti" becomes "Sube Ozeti",
    /// which PDF then uppercases to "SUBE OZETI".
    /// </summary>
    private string ConvertToEnglish(string text)
    {
      text = text.Replace("ı", "i").Replace("İ", "I").Replace("ş", "s")
        .Replace("Ş", "S").Replace("ğ", "g").Replace("Ğ", "G").Replace("ü", "u")
        .Replace("Ü", "U").Replace("ö", "o").Replace("Ö", "O").Replace("ç", "c")
        .Replace("Ç", "C");
      return text;
    }
    /// <summary>
    /// Disposes the designer's component container before the base form releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Creates and lays out the controls of the 750 by 800 borderless form and wires their events.
    /// The CheckedChanged, Click and MouseDown handlers above are connected only here, and
    /// Print_Load is attached to the form's Load event at the end.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Print));
      this.topBar = new Panel();
      this.title = new Label();
      this.cancel = new Bunifu.Framework.UI.BunifuThinButton2();
      this.printBTN = new Bunifu.Framework.UI.BunifuThinButton2();
      this.pathLBL = new Label();
      this.name = new Bunifu.Framework.UI.BunifuMetroTextbox();
      this.nameLBL = new Label();
      this.html_cb = new CheckBox();
      this.outputLBL = new Label();
      this.csv_cb = new CheckBox();
      this.xlsx_cb = new CheckBox();
      this.pdf_cb = new CheckBox();
      this.txt_cb = new CheckBox();
      this.pathBTN = new Bunifu.Framework.UI.BunifuImageButton();
      this.path = new Label();
      this.pathIcon = new Bunifu.Framework.UI.BunifuImageButton();
      ((System.ComponentModel.ISupportInitialize)this.pathBTN).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.pathIcon).BeginInit();
      this.SuspendLayout();

      this.topBar.BackColor = Color.Transparent;
      this.topBar.Dock = DockStyle.Top;
      this.topBar.Location = new Point(0, 0);
      this.topBar.Name = "topBar";
      this.topBar.Size = new Size(750, 20);
      this.topBar.TabIndex = 33;
      this.topBar.MouseDown += new MouseEventHandler(this.topBar_MouseDown);

      this.title.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.title.ForeColor = Color.White;
      this.title.Location = new Point(0, 0);
      this.title.Name = "title";
      this.title.Size = new Size(750, 110);
      this.title.TabIndex = 32;
      this.title.Text = "GET REPORT";
      this.title.TextAlign = ContentAlignment.MiddleCenter;

      this.cancel.ActiveBorderThickness = 1;
      this.cancel.ActiveCornerRadius = 20;
      this.cancel.ActiveFillColor = Color.Maroon;
      this.cancel.ActiveForecolor = Color.White;
      this.cancel.ActiveLineColor = Color.Maroon;
      this.cancel.BackColor = Color.Teal;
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
      this.cancel.TabIndex = 35;
      this.cancel.TextAlign = ContentAlignment.MiddleCenter;
      this.cancel.Click += new EventHandler(this.cancel_Click);

      this.printBTN.ActiveBorderThickness = 1;
      this.printBTN.ActiveCornerRadius = 20;
      this.printBTN.ActiveFillColor = Color.SeaGreen;
      this.printBTN.ActiveForecolor = Color.White;
      this.printBTN.ActiveLineColor = Color.SeaGreen;
      this.printBTN.BackColor = Color.Teal;
      this.printBTN.BackgroundImage = (Image)resources.GetObject("printBTN.BackgroundImage");
      this.printBTN.ButtonText = "Print";
      this.printBTN.Cursor = Cursors.Hand;
      this.printBTN.Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.printBTN.ForeColor = Color.SeaGreen;
      this.printBTN.IdleBorderThickness = 1;
      this.printBTN.IdleCornerRadius = 20;
      this.printBTN.IdleFillColor = Color.White;
      this.printBTN.IdleForecolor = Color.SeaGreen;
      this.printBTN.IdleLineColor = Color.SeaGreen;
      this.printBTN.Location = new Point(430, 650);
      this.printBTN.Margin = new Padding(50);
      this.printBTN.Name = "printBTN";
      this.printBTN.Size = new Size(241, 81);
      this.printBTN.TabIndex = 34;
      this.printBTN.TextAlign = ContentAlignment.MiddleCenter;
      this.printBTN.Click += new EventHandler(this.printBTN_Click);

      this.pathLBL.AutoSize = true;
      this.pathLBL.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.pathLBL.ForeColor = Color.White;
      this.pathLBL.Location = new Point(72, 160);
      this.pathLBL.Margin = new Padding(50);
      this.pathLBL.Name = "pathLBL";
      this.pathLBL.Size = new Size(100, 31);
      this.pathLBL.TabIndex = 36;
      this.pathLBL.Text = "PATH:";

      this.name.BackColor = Color.Black;
      this.name.BorderColorFocused = Color.FromArgb(64, 64, 64);
      this.name.BorderColorIdle = Color.FromArgb(64, 64, 64);
      this.name.BorderColorMouseHover = Color.FromArgb(64, 64, 64);
      this.name.BorderThickness = 3;
      this.name.Cursor = Cursors.IBeam;
      this.name.Font = new Font("Century Gothic", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.name.ForeColor = Color.White;
      this.name.isPassword = false;
      this.name.Location = new Point(190, 280);
      this.name.Margin = new Padding(4);
      this.name.Name = "name";
      this.name.Size = new Size(480, 55);
      this.name.TabIndex = 40;
      this.name.TextAlign = HorizontalAlignment.Left;

      this.nameLBL.AutoSize = true;
      this.nameLBL.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.nameLBL.ForeColor = Color.White;
      this.nameLBL.Location = new Point(60, 300);
      this.nameLBL.Margin = new Padding(50);
      this.nameLBL.Name = "nameLBL";
      this.nameLBL.Size = new Size(113, 31);
      this.nameLBL.TabIndex = 39;
      this.nameLBL.Text = "NAME: ";

      this.html_cb.AutoSize = true;
      this.html_cb.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.html_cb.Location = new Point(190, 440);
      this.html_cb.Name = "html_cb";
      this.html_cb.Size = new Size(124, 41);
      this.html_cb.TabIndex = 41;
      this.html_cb.Text = "*.html";
      this.html_cb.UseVisualStyleBackColor = true;
      this.html_cb.CheckedChanged += new EventHandler(this.CheckBox_Check);

      this.outputLBL.AutoSize = true;
      this.outputLBL.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.outputLBL.ForeColor = Color.White;
      this.outputLBL.Location = new Point(30, 440);
      this.outputLBL.Margin = new Padding(50);
      this.outputLBL.Name = "outputLBL";
      this.outputLBL.Size = new Size(142, 31);
      this.outputLBL.TabIndex = 42;
      this.outputLBL.Text = "OUTPUT:";

      this.csv_cb.AutoSize = true;
      this.csv_cb.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.csv_cb.Location = new Point(380, 440);
      this.csv_cb.Name = "csv_cb";
      this.csv_cb.Size = new Size(109, 41);
      this.csv_cb.TabIndex = 43;
      this.csv_cb.Text = "*.csv";
      this.csv_cb.UseVisualStyleBackColor = true;
      this.csv_cb.CheckedChanged += new EventHandler(this.CheckBox_Check);

      this.xlsx_cb.AutoSize = true;
      this.xlsx_cb.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.xlsx_cb.Location = new Point(280, 510);
      this.xlsx_cb.Name = "xlsx_cb";
      this.xlsx_cb.Size = new Size(116, 41);
      this.xlsx_cb.TabIndex = 45;
      this.xlsx_cb.Text = "*.xlsx";
      this.xlsx_cb.UseVisualStyleBackColor = true;
      this.xlsx_cb.CheckedChanged += new EventHandler(this.CheckBox_Check);

      this.pdf_cb.AutoSize = true;
      this.pdf_cb.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.pdf_cb.Location = new Point(470, 510);
      this.pdf_cb.Name = "pdf_cb";
      this.pdf_cb.Size = new Size(107, 41);
      this.pdf_cb.TabIndex = 47;
      this.pdf_cb.Text = "*.pdf";
      this.pdf_cb.UseVisualStyleBackColor = true;
      this.pdf_cb.CheckedChanged += new EventHandler(this.CheckBox_Check);

      this.txt_cb.AutoSize = true;
      this.txt_cb.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold, GraphicsUnit.Point, 162);
      this.txt_cb.Location = new Point(570, 440);
      this.txt_cb.Name = "txt_cb";
      this.txt_cb.Size = new Size(95, 41);
      this.txt_cb.TabIndex = 46;
      this.txt_cb.Text = "*.txt";
      this.txt_cb.UseVisualStyleBackColor = true;
      this.txt_cb.CheckedChanged += new EventHandler(this.CheckBox_Check);

      this.pathBTN.BackColor = Color.Transparent;
      this.pathBTN.Image = (Image)resources.GetObject("pathBTN.Image");
      this.pathBTN.ImageActive = null;
      this.pathBTN.Location = new Point(190, 140);
      this.pathBTN.Name = "pathBTN";
      this.pathBTN.Size = new Size(480, 55);
      this.pathBTN.SizeMode = PictureBoxSizeMode.Zoom;
      this.pathBTN.TabIndex = 48;
      this.pathBTN.TabStop = false;
      this.pathBTN.Zoom = 0;
      this.pathBTN.Click += new EventHandler(this.PathClick);

      this.path.BackColor = Color.Black;
      this.path.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 162);
      this.path.ForeColor = Color.Red;
      this.path.Location = new Point(241, 151);
      this.path.Name = "path";
      this.path.Size = new Size(419, 35);
      this.path.TabIndex = 49;
      this.path.TextAlign = ContentAlignment.MiddleLeft;
      this.path.Click += new EventHandler(this.PathClick);

      this.pathIcon.BackColor = Color.Black;
      this.pathIcon.Image = (Image)resources.GetObject("pathIcon.Image");
      this.pathIcon.ImageActive = null;
      this.pathIcon.Location = new Point(199, 151);
      this.pathIcon.Name = "pathIcon";
      this.pathIcon.Size = new Size(36, 35);
      this.pathIcon.SizeMode = PictureBoxSizeMode.Zoom;
      this.pathIcon.TabIndex = 50;
      this.pathIcon.TabStop = false;
      this.pathIcon.Zoom = 10;
      this.pathIcon.Click += new EventHandler(this.PathClick);

      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.Teal;
      this.ClientSize = new Size(750, 800);
      this.Controls.Add(this.pathIcon);
      this.Controls.Add(this.path);
      this.Controls.Add(this.pathBTN);
      this.Controls.Add(this.pdf_cb);
      this.Controls.Add(this.txt_cb);
      this.Controls.Add(this.xlsx_cb);
      this.Controls.Add(this.csv_cb);
      this.Controls.Add(this.outputLBL);
      this.Controls.Add(this.html_cb);
      this.Controls.Add(this.name);
      this.Controls.Add(this.nameLBL);
      this.Controls.Add(this.pathLBL);
      this.Controls.Add(this.cancel);
      this.Controls.Add(this.printBTN);
      this.Controls.Add(this.topBar);
      this.Controls.Add(this.title);
      this.FormBorderStyle = FormBorderStyle.None;
      this.Icon = (Icon)resources.GetObject("$this.Icon");
      this.Name = "Print";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Print";
      this.Load += new EventHandler(this.Print_Load);
      ((System.ComponentModel.ISupportInitialize)this.pathBTN).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.pathIcon).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
