/*
 * Checks three small helpers: FamilyDataRow's lookups and conversions, its warning on an
 * unparsable number, and the ToString summaries of RadiatorSymbolInfo and SortMarkViewItem. Every
 * row is built through Row, which gives the columns Name, Length and Visible the indexes 0, 1 and
 * 2.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Autodesk.Revit.DB;
using FenviRex.Revit.Extentions.Calculate.Heating;
using FenviRex.Revit.Extentions.Common.Controls;
using FenviRex.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using Xunit;

namespace FenviRex.Tests
{
    public class RevitExtentionsTests
    {
        /// <summary>
        /// All rows share this header map, so row["Length"] and row[1] read the same value.
        /// </summary>
        private static FamilyDataRow Row(params string[] values) =>
            new FamilyDataRow(values, new Dictionary<string, int> { { "Name", 0 }, { "Length", 1 }, { "Visible", 2 } });

        [Fact]
        public void FamilyDataRowGivesValuesByIndexAndNameAndNumbersUnderACommaCulture()
        {
            // The culture is per thread and would carry into later tests on this thread, so it is
            // saved here and restored in finally.
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // German culture uses a comma as the decimal separator, so getting 1.5 from "1.5"
                // shows the parse does not follow the current culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                var row = Row("Radiator", "1.5", "0");
                Assert.Equal("Radiator", row[0]);
                Assert.Equal("1.5", row["Length"]);
                Assert.Equal(1.5, row.GetAsDouble("Length"));
                // A non-zero number is expected to read as true and "0" as false.
                Assert.True(row.GetAsBool("Length"));
                Assert.False(row.GetAsBool("Visible"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AnUnparsableValueWarnsWithTheAssemblysCaptionAndGivesZero()
        {
            // The assertions search closer.All for the caption "Message" and the conversion
            // warning shown while the block runs.
            using (var closer = new DialogCloser())
            {
                Assert.Equal(0, Row("Radiator", "long", "x").GetAsDouble("Length"));
                Assert.Contains("Message", closer.All);
                Assert.Contains("Unable to convert 'long'", closer.All);
            }
        }

        [Fact]
        public void SummariesNameTheirValues()
        {
            var doc = new Document();
            var symbol = doc.AddElement(new FamilySymbol());
            // Replace(',', '.') keeps the expectation the same under a culture that formats 1.2
            // with a comma.
            Assert.Equal($"symbolId={symbol.Id};Power=800;Length=1.2", new RadiatorSymbolInfo(symbol, 800, 1.2).ToString().Replace(',', '.'));
            // Unset properties appear as empty text after their labels.
            Assert.Equal("CurrentMark : A1, New Mark : A2, Sort Mark Id : , Last Sort Mark Id : , Calculated Index : 3, Last Calculated Index : ",
                new SortMarkViewItem { CurrentMark = "A1", NewMark = "A2", CalculatedSortMarkId = "3" }.ToString());
        }
    }
}
