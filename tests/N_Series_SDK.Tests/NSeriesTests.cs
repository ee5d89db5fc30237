/*
 * Tests the main window end to end. A scan lists two devices: an SM303N over USB on row 0 and a
 * SIM1024N over TCP/IP on row 1. Connecting, applying settings, dark removal, choice of wavelength
 * table, text and graph output and closing are each checked through the controls and the
 * m_stDeviceInfo cache. The models differ in pixel count, 2048 against 1024, and only the SM303N
 * enables the synchronous trigger, so several tests switch rows to show that state is kept per
 * device.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using N_Series_SDK;
using Xunit;

namespace N_Series_SDK.Tests
{
    public class NSeriesTests : FormsTest
    {
        private static object[] Row(DataGridView grid, int row)
        {
            // Returns the raw cell values, so that the In Use column compares as a bool rather
            // than as text.
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
        }

        [Fact]
        public void Start_OpensWithGridScanBoxAndPicture_DeviceControlsDisabled()
        {
            NSeries main = new NSeries();
            main.Show();
            Assert.Equal("NSeries SDK", main.Text);
            Assert.Equal(new[] { "No", "Type", "In Use", "Device", "Serial", "IP Address", "Port" },
                Get<DataGridView>(main, "dgvDeviceInfo").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.True(Get<Button>(main, "btnRescan").Enabled);
            Assert.NotNull(Get<PictureBox>(main, "pictureBox1").Image);
            foreach (string name in new[] { "btnApply", "btnGraph", "btnSaveData", "btnBurstMode", "btnWLCalibration", "chkAutoDark", "m_dIntTime", "txtScanNetworkID" })
                Assert.False(Get<Control>(main, name).Enabled, name);
            // Connect and Close, enabled before any scan, have no device to act on.
            Click(main, "btnConnect");
            Click(main, "btnClose");
            // Apply stays disabled after those clicks, so neither one connected anything.
            Assert.False(Get<Button>(main, "btnApply").Enabled);
        }

        [Fact]
        public void DeviceScan_ListsEveryDevice()
        {
            NSeries main = new NSeries();
            main.Show();
            Click(main, "btnRescan");
            DataGridView grid = Get<DataGridView>(main, "dgvDeviceInfo");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(new object[] { "1", "USB", false, "SM303N", "SIM-USB-0001", "", "COM3" }, Row(grid, 0));
            Assert.Equal(new object[] { "2", "TCP/IP", false, "SIM1024N", "SIM-ETH-0002", "127.0.0.20", "5010" }, Row(grid, 1));
        }

        [Fact]
        public void IPRangeScan_ListsOnlyTcpDevicesInRange_AndReportsAnEmptyRange()
        {
            NSeries main = new NSeries();
            main.Show();
            DataGridView grid = Get<DataGridView>(main, "dgvDeviceInfo");
            Get<CheckBox>(main, "chkIPRangeScan").Checked = true;
            Assert.True(Get<TextBox>(main, "txtScanNetworkID").Enabled && Get<TextBox>(main, "txtScanEndHostID").Enabled);

            Get<TextBox>(main, "txtScanNetworkID").Text = "127.0.0";
            Click(main, "btnRescan");
            // The range scan leaves out the USB device and numbers the rows from 1 again.
            Assert.Equal(new object[] { "1", "TCP/IP", false, "SIM1024N", "SIM-ETH-0002", "127.0.0.20", "5010" }, Row(grid, 0));
            Assert.Equal(1, grid.Rows.Count);

            Get<TextBox>(main, "txtScanStartHostID").Text = "21";
            // A start host of 21 excludes .20, so the range is empty: one message is raised and
            // the grid is cleared.
            Assert.Equal(new[] { "There are no matching devices.\nError String : No device found." }, Modal(() => Click(main, "btnRescan")));
            Assert.Equal(0, grid.Rows.Count);

            Get<TextBox>(main, "txtScanNetworkID").Text = "192.168.1";
            Get<TextBox>(main, "txtScanStartHostID").Text = "1";
            // A network with no device in it raises exactly one message.
            Assert.Single(Modal(() => Click(main, "btnRescan")));
            Assert.Equal(0, grid.Rows.Count);
        }

        [Fact]
        public void Connect_ShowsEachDevicesValues_MarksInUse_EnablesControls()
        {
            NSeries main = Connected(1);
            DataGridView grid = Get<DataGridView>(main, "dgvDeviceInfo");
            Assert.Equal(true, grid.Rows[1].Cells[2].Value);
            Assert.Equal(35m, Get<NumericUpDown>(main, "m_dIntTime").Value);
            // The box shows milliseconds while iInttime holds 1000 times that value: 35 against
            // 35000.
            Assert.Equal(35000, main.m_stDeviceInfo[1].iInttime);
            Assert.Equal(1m, Get<NumericUpDown>(main, "m_iTimeAvg").Value);
            Assert.True(Get<Button>(main, "btnApply").Enabled && Get<Button>(main, "btnGraph").Enabled);
            // The SIM1024N leaves the synchronous trigger disabled, and it is enabled again at 378
            // once the SM303N is connected.
            Assert.False(main.rb_SyncTrgMode.Enabled);
            Assert.Equal(1024, main.m_stDeviceInfo[1].dWLTable.Length);
            Assert.InRange(main.m_stDeviceInfo[1].dWLTable[0], 349, 351);

            Connect(main, 0);
            // Connecting row 0 moves the In Use mark off row 1, so the column marks only the last
            // device connected.
            Assert.Equal(new object[] { true, false }, new[] { grid.Rows[0].Cells[2].Value, grid.Rows[1].Cells[2].Value });
            Assert.Equal(35m, Get<NumericUpDown>(main, "m_dIntTime").Value);
            Assert.True(main.rb_SyncTrgMode.Enabled);
            Assert.InRange(main.m_stDeviceInfo[0].dWLTable[2047], 1090, 1110);
        }

        [Fact]
        public void Apply_SendsIntTimeAverageAndTrigger_InOrder_ReadBackAfterReconnect()
        {
            NSeries main = Connected(1);
            NumericUpDown intTime = Get<NumericUpDown>(main, "m_dIntTime"), timeAvg = Get<NumericUpDown>(main, "m_iTimeAvg");
            intTime.Value = 50;
            timeAvg.Value = 3;
            Get<RadioButton>(main, "rb_trigSW").Checked = true;
            Click(main, "btnApply");
            // The boxes are reset to 1 before the reconnect, so the 50 and 3 that follow must be
            // read back from the device.
            intTime.Value = timeAvg.Value = 1;
            Connect(main, 1);
            Assert.Equal(new[] { 50m, 3m }, new[] { intTime.Value, timeAvg.Value });
            Assert.Equal(50000, main.m_stDeviceInfo[1].iInttime);
            // After the software trigger is applied, the cache holds trigger mode 3.
            Assert.Equal(3, main.m_stDeviceInfo[1].sTrgMode);

            // Synchronous Trigger, left checked from the SM303N, is refused by the other model:
            // integration time and average before it go through, the cached values stay.
            Connect(main, 0);
            main.rb_SyncTrgMode.Checked = true;
            Connect(main, 1);
            intTime.Value = 70;
            timeAvg.Value = 2;
            Assert.Equal(new[] { "Error Function : spNSetTrgMode().\nError String : Invalid parameter." }, Modal(() => Click(main, "btnApply")));
            // The iInttime cache still holds 50000 instead of 70000 after the refused trigger.
            Assert.Equal(50000, main.m_stDeviceInfo[1].iInttime);
            Connect(main, 1);
            Assert.Equal(new[] { 70m, 2m }, new[] { intTime.Value, timeAvg.Value });
            Assert.Equal(3, main.m_stDeviceInfo[1].sTrgMode);
        }

        [Fact]
        public void AutoDark_RemovesAndRestoresTheDarkLevel()
        {
            NSeries main = Connected(0);
            CheckBox autoDark = Get<CheckBox>(main, "chkAutoDark");
            int[] median = new int[3];
            for (int i = 0; i < 3; i++)
            {
                // The three rounds run with dark removal off, on and off again, so the last round
                // shows that the dark level comes back.
                autoDark.Checked = i == 1;
                string file = NewFile(".txt");
                Modal(() => Click(main, "btnSaveData"), file);
                // Element 1024 of the 2048 sorted intensities is taken as the median.
                median[i] = Intensities(file).OrderBy(v => v).ElementAt(1024);
            }
            Assert.InRange(median[0], 1400, 1600);
            Assert.InRange(median[1], 0, 50);
            Assert.InRange(median[2], 1400, 1600);
        }

        [Fact]
        public void SelectWavelengthTable_LoadsTheChosenTable_EmptyMemoryShowsError()
        {
            NSeries main = Connected(0);
            // The array reference is kept, so the asserts below show that each radio button
            // overwrites this same table in place.
            double[] table = main.m_stDeviceInfo[0].dWLTable;
            Assert.Equal(new[] { "Error Function : NGetWLTable_User().\nError String : The user memory is empty." },
                Modal(() => Get<RadioButton>(main, "rbCoefficientCalWL").Checked = true));

            // The empty-memory message raised on opening is answered and not checked here.
            Modal(() => Click(main, "btnWLCalibration"));
            CalWavelength cal = Opened<CalWavelength>();
            DataGridView coeff = Get<DataGridView>(cal, "dgvSetCoefficient"), points = Get<DataGridView>(cal, "dgvSetCalPoint");
            coeff.Rows.Add("0", "500");
            coeff.Rows.Add("1", "0.5");
            Click(cal, "btnWriteMemCoeff");
            Get<TabControl>(cal, "tabControl1").SelectedIndex = 1;
            points.Rows.Add("1", "300");
            points.Rows.Add("101", "310");
            Click(cal, "btnWriteMemPoint");

            Get<RadioButton>(main, "rbFactoryDefaultCalWL").Checked = true;
            Assert.InRange(table[0], 189, 191);
            Get<RadioButton>(main, "rbCoefficientCalWL").Checked = true;
            // Coefficients 500 and 0.5 give 500.5 at pixel 1 and 501 at pixel 2.
            Assert.Equal(new[] { 500.5, 501.0 }, table.Take(2));
            Get<RadioButton>(main, "rbCalPointCalWL").Checked = true;
            Assert.Equal(300.0, table[0], 6);
            // The two points (1, 300) and (101, 310) give a line, so index 100, which is pixel
            // 101, lands on 310 to six digits.
            Assert.Equal(310.0, table[100], 6);
            Connect(main, 0);
            // After a reconnect the table is still built from the calibration points.
            Assert.Equal(310.0, main.m_stDeviceInfo[0].dWLTable[100], 6);
        }

        [Fact]
        public void GetDataText_WaitsForTheExternalTrigger_SavesTheSelectedDevicesRealPixels()
        {
            NSeries main = Connected(0);
            Connect(main, 1);
            // Selecting row 0 without connecting it makes the SM303N the target of Apply and Save.
            Select(main, 0);
            Get<RadioButton>(main, "rb_trigExternal").Checked = true;
            Click(main, "btnApply");
            string file = NewFile(".txt");
            Modal(() => Click(main, "btnSaveData"), file);

            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Index\tWavelength(nm)\tIntensity\t", lines[0]);
            Assert.Equal(2048, lines.Skip(1).Count(l => l.Length > 0));
            Assert.Equal("5\t" + main.m_stDeviceInfo[0].dWLTable[5].ToString("####.##") + "\t", lines[6].Substring(0, lines[6].LastIndexOf('\t') + 1));
            int[] intensity = Intensities(file);
            int peak = System.Array.IndexOf(intensity, intensity.Max());
            // The brightest pixel is looked up in the wavelength table by its position in the
            // file.
            Assert.InRange(main.m_stDeviceInfo[0].dWLTable[peak], 400, 820);
        }

        [Fact]
        public void GetDataGraph_PlotsTheLiveSpectrumAtEachExternalTriggerUntilClosed()
        {
            NSeries main = Connected(1);
            Get<RadioButton>(main, "rb_trigExternal").Checked = true;
            Click(main, "btnApply");
            Click(main, "btnGraph");
            Graph graph = Opened<Graph>();
            Series series = Get<Chart>(graph, "chartSpectrum").Series.Last();
            // Waits until all 1024 points are plotted and DataArray[0] has risen past 2.
            Pump(() => series.Points.Count == 1024 && graph.DataArray[0] > 2);

            graph.Close();
            // Waits for the window to be disposed and its BackgroundWorker to stop.
            Pump(() => !graph._worker.IsBusy && graph.IsDisposed);
            int frames = graph.DataArray[0];
            Wait(100);
            // DataArray[0] no longer changes after the close, so the readings have stopped.
            Assert.Equal(frames, graph.DataArray[0]);
            Assert.Equal(main.m_stDeviceInfo[1].dWLTable, series.Points.Select(p => p.XValue));
            // The plotted Y values are the DataArray entries from index 10 on, in order.
            Assert.Equal(graph.DataArray.Skip(10).Select(v => (double)v), series.Points.Select(p => p.YValues[0]));
        }

        [Fact]
        public void GetDataGraph_ReadErrorIsShownAndEndsTheWorker()
        {
            NSeries main = Connected(0);
            Click(main, "btnGraph");
            Graph graph = Opened<Graph>();
            Assert.Equal(new[] { "Error Function : NReadDataEx().\nError String : The device is not open." }, Modal(() =>
            {
                // Closing the device while the graph runs makes its next read fail. The worker
                // reports the error as a message box and then stops, which Pump waits for.
                Click(main, "btnClose");
                Pump(() => !graph._worker.IsBusy);
            }));
        }

        [Fact]
        public void Close_ClosesTheSelectedDevice_ClosingTheWindowClosesThoseInUse()
        {
            NSeries main = Connected(0);
            Click(main, "btnClose");
            // With the device closed, Apply fails at its first step, the integration time.
            Assert.Equal(new[] { "Error Function : spNSetIntTime().\nError String : The device is not open." }, Modal(() => Click(main, "btnApply")));

            Connect(main, 0);
            Click(main, "btnRescan");
            // After the rescan, a library call with 0 as its second argument returns below zero,
            // so the rescan left that device closed.
            Assert.True(main.m_KSPLIB_NSeries.NSetTimeAvg(1, 0) < 0);

            Connect(main, 1);
            main.Close();
            // Closing the main window leaves the same call with 1 as its second argument returning
            // below zero.
            Assert.True(main.m_KSPLIB_NSeries.NSetTimeAvg(1, 1) < 0);
        }
    }
}
