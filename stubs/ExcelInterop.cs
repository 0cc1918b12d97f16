// Stand-in for the one name Print.EXCEL takes from Microsoft.Office.Interop.Excel, which no package
// registry serves. Print.EXCEL drives a real Excel through COM (on Windows); Mono has no COM and no
// Excel.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }
}
