// Stand-in for Crystal Reports' CrystalDecisions.Shared (not served here): page margins, export formats and
// the print layout settings the program creates.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { PortableDocFormat }

    /// <summary>A report's page margins, in twips (1/1440 inch).</summary>
    public class PageMargins
    {
        internal readonly int left, top, right, bottom;

        public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            left = leftMargin;
            top = topMargin;
            right = rightMargin;
            bottom = bottomMargin;
        }
    }

    /// <summary>The program creates it and never hands it on: the report keeps its own layout.</summary>
    public class PrintLayoutSettings
    {
    }
}
