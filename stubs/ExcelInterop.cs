// Stand-in for the two names Print.EXCEL takes from Microsoft.Office.Interop.Excel, which no package
// registry serves. The interface keeps Excel's own COM identity, so the cast still works where a
// real Excel answers (on Windows); Mono has no COM and no Excel.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("000208D8-0000-0000-C000-000000000046")]
    public interface Worksheet
    {
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }
}
