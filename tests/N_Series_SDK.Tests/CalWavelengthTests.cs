/*
 * Tests the wavelength calibration window for the SM303N on the first scanned row. Each test
 * connects that device and opens the window on its empty memories. It then writes coefficients and
 * calibration points through the grids and buttons, and checks the current-memory grids, the
 * wavelength table and the CSV export. The shared coefficients 500 and 0.5 map pixel p to 500 +
 * 0.5·p: pixel 1 gives 500.5, pixel 1001 gives 1000.5 and pixel 2048 gives 1524.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using N_Series_SDK;
using Xunit;

namespace N_Series_SDK.Tests
{
    public class CalWavelengthTests : FormsTest
    {
        /// <summary>
        /// The exact text of the single message shown when the coefficient memory is read while
        /// empty, both on opening and from the read-point button.
        /// </summary>
        private const string EmptyCoefficients = "Error Function : NReadWLCalCoeff_User().\nError String : Empty EEPROM.";

        private NSeries main;
        private CalWavelength cal;

        /// <summary>
        /// Returns each real row as its cell values cast to string, skipping the grid's placeholder
        /// row for new entries, so the cells must hold strings or null.
        /// </summary>
        private static string[][] Rows(CalWavelength cal, string grid)
        {
            return Get<DataGridView>(cal, grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
        }

        /// <summary>
        /// Replaces the grid's rows with consecutive pairs from cells, so cells needs an even
        /// count. With no cells it only clears the grid, which lets a later read-back prove that it
        /// filled the grid itself.
        /// </summary>
        private static void Fill(CalWavelength cal, string grid, params string[] cells)
        {
            DataGridView view = Get<DataGridView>(cal, grid);
            view.Rows.Clear();
            for (int i = 0; i < cells.Length; i += 2) view.Rows.Add(cells[i], cells[i + 1]);
        }

        /// <summary>
        /// Connects the SM303N and opens the window on its empty memories, which shows the error.
        /// </summary>
        private void Open()
        {
            main = Connected(0);
            // Opening on empty memories must raise exactly this one message box.
            Assert.Equal(new[] { EmptyCoefficients }, Modal(() => Click(main, "btnWLCalibration")));
            cal = Opened<CalWavelength>();
        }

        /// <summary>
        /// Writes the shared coefficients, order 0 = 500 and order 1 = 0.5, and then three
        /// calibration points, selecting each grid's tab before its write as a user would.
        /// </summary>
        private void WriteBoth()
        {
            Get<TabControl>(cal, "tabControl1").SelectedIndex = 0;
            Fill(cal, "dgvSetCoefficient", "0", "500", "1", "0.5");
            Click(cal, "btnWriteMemCoeff");
            Get<TabControl>(cal, "tabControl1").SelectedIndex = 1;
            Fill(cal, "dgvSetCalPoint", "1", "400", "1001", "500", "2001", "700");
            Click(cal, "btnWriteMemPoint");
        }

        /// <summary>
        /// Writes coefficients of order 10: those of WriteBoth, 1 for order 10 and 0 between.
        /// </summary>
        private void WriteOrderTen()
        {
            Get<TabControl>(cal, "tabControl1").SelectedIndex = 0;
            // For i from 0 to 10 this yields the pairs ("0","500"), ("1","0.5"), ("2","0") through
            // ("9","0") and ("10","1"), 22 strings in all.
            Fill(cal, "dgvSetCoefficient", Enumerable.Range(0, 11).SelectMany(i => new[] { i.ToString(), i == 0 ? "500" : i == 1 ? "0.5" : i == 10 ? "1" : "0" }).ToArray());
            Click(cal, "btnWriteMemCoeff");
        }

        [Fact]
        public void Open_ShowsCurrentMemoriesAndTheirTable()
        {
            Open();
            // Empty memories leave both the current coefficients and the table with no rows.
            Assert.Empty(Rows(cal, "dgvCurrentCoefficient"));
            Assert.Empty(Rows(cal, "dgvGetWLTable"));
            WriteBoth();
            cal.Close();

            // A reopen after the writes must raise no message, which shows that the memories now
            // hold data.
            Assert.Empty(Modal(() => Click(main, "btnWLCalibration")));
            cal = Opened<CalWavelength>();
            Assert.Equal(new[] { new[] { "0", "500" }, new[] { "1", "0.5" } }, Rows(cal, "dgvCurrentCoefficient"));
            Assert.Equal(new[] { "2001", "700" }, Rows(cal, "dgvCurrentCalPoint")[2]);
            string[][] table = Rows(cal, "dgvGetWLTable");
            Assert.Equal(2048, table.Length);
            // Pixel 1 maps to 500 + 0.5·1 = 500.5.
            Assert.Equal(new[] { "1", "500.5" }, table[0]);
        }

        [Fact]
        public void CoefficientTab_WritesRowsUpToOneThatDoesNotParse_ReadsThemBack_RefreshesView()
        {
            Open();
            WriteBoth();
            Get<TabControl>(cal, "tabControl1").SelectedIndex = 0;
            // The row with order "x" fails to parse, so only orders 0 to 2 are written and the row
            // for order 4 after it is dropped.
            Fill(cal, "dgvSetCoefficient", "0", "100", "1", "0.25", "2", "0", "x", "9", "4", "1");
            Click(cal, "btnWriteMemCoeff");
            Assert.Equal(new[] { "2", "0" }, Rows(cal, "dgvCurrentCoefficient").Last());
            // The view refreshes at once: pixel 1 maps to 100 + 0.25·1 + 0 = 100.25.
            Assert.Equal(new[] { "1", "100.25" }, Rows(cal, "dgvGetWLTable")[0]);

            Fill(cal, "dgvSetCoefficient");
            Click(cal, "btnReadMemCoeff");
            Assert.Equal(new[] { new[] { "0", "100" }, new[] { "1", "0.25" }, new[] { "2", "0" } }, Rows(cal, "dgvSetCoefficient"));

            // A single valid row is order 0, and nothing is written.
            Fill(cal, "dgvSetCoefficient", "0", "7");
            Click(cal, "btnWriteMemCoeff");
            // The earlier three coefficient rows are still current.
            Assert.Equal(3, Rows(cal, "dgvCurrentCoefficient").Length);

            WriteOrderTen();
            Fill(cal, "dgvSetCoefficient");
            Click(cal, "btnReadMemCoeff");
            // Row index 10 holds order 10, so all eleven coefficients were stored and read back.
            Assert.Equal(new[] { "10", "1" }, Rows(cal, "dgvSetCoefficient")[10]);
        }

        [Fact]
        public void CalPointTab_WritesPairs_ReadsThemBack_EmptyMemoryShowsError()
        {
            Open();
            Get<TabControl>(cal, "tabControl1").SelectedIndex = 1;
            Assert.Equal(new[] { EmptyCoefficients }, Modal(() => Click(cal, "btnReadMemPoint")));
            WriteBoth();
            Fill(cal, "dgvSetCalPoint");
            Click(cal, "btnReadMemPoint");
            Assert.Equal(new[] { new[] { "1", "400" }, new[] { "1001", "500" }, new[] { "2001", "700" } }, Rows(cal, "dgvSetCalPoint"));
            Assert.Equal(Rows(cal, "dgvSetCalPoint"), Rows(cal, "dgvCurrentCalPoint"));
        }

        [Fact]
        public void TableSource_RecomputesFromCoefficientsOrCalPoints()
        {
            Open();
            WriteBoth();
            ComboBox source = Get<ComboBox>(cal, "cbSelWLTable");
            // Three cal points take a quadratic fit, which passes through each of them.
            source.SelectedIndex = 1;
            Assert.Equal(new[] { "1", "400" }, Rows(cal, "dgvGetWLTable")[0]);
            Assert.Equal(new[] { "1001", "500" }, Rows(cal, "dgvGetWLTable")[1000]);
            Assert.Equal(new[] { "2001", "700" }, Rows(cal, "dgvGetWLTable")[2000]);
            source.SelectedIndex = 0;
            // From the coefficients again: 500 + 0.5·1001 = 1000.5.
            Assert.Equal(new[] { "1001", "1000.5" }, Rows(cal, "dgvGetWLTable")[1000]);

            // Order 10 takes all eleven coefficients.
            WriteOrderTen();
            // Setting index 0 while it is already selected raises no change, so the box is moved
            // to 1 and back to force the table to be rebuilt from the new coefficients.
            source.SelectedIndex = 1;
            source.SelectedIndex = 0;
            // 500 + 0.5·1 + 1·1^10 = 501.5.
            Assert.Equal(new[] { "1", "501.5" }, Rows(cal, "dgvGetWLTable")[0]);
        }

        [Fact]
        public void ExportCsv_SavesTheShownTable()
        {
            Open();
            WriteBoth();
            string file = NewFile(".csv");
            // The save dialog is answered with the temporary file name.
            Modal(() => Click(cal, "btnWLTable"), file);
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(new[] { "[Wavelength Table]", "", "Pixel,Wavelength(nm)", "1,500.5", "2,501" }, lines.Take(5));
            // The file has two header lines and a column line before the data, so pixel 2048 lands
            // at index 2050: 500 + 0.5·2048 = 1524.
            Assert.Equal("2048,1524", lines[2050]);
        }
    }
}
