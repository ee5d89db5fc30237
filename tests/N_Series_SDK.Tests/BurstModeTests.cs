/*
 * Drives the Burst Mode window end to end against the simulated devices. Each test connects
 * through the main window, opens Burst Mode on a chosen row and starts a capture. It then clicks
 * the window's buttons and checks the status text, the frames fetched into m_lpDataList and the
 * last plotted series. Expected numbers come from the simulated devices: 10 dummy pixels ahead of
 * the real ones, a default integration of 35000 us with an average of 1, and sync pulses every 100
 * ms.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using N_Series_SDK;
using Xunit;

namespace N_Series_SDK.Tests
{
    public class BurstModeTests : FormsTest
    {
        private const string EmptyMemory = "Error! Empty memory.\nFailed to data loaded from memory.";

        private NSeries main;
        private BurstMode burst;

        private string Status { get { return Get<TextBox>(burst, "txtStatusInfo").Text; } }

        /// <summary>
        /// The last series in the chart is taken as the spectrum on show. Its Y values are compared
        /// with the real pixels of a fetched frame.
        /// </summary>
        private Series Plotted { get { return Get<Chart>(burst, "chartDataList").Series.Last(); } }

        /// <summary>
        /// Connects the device on the row (in Synchronous Trigger if sync), then the other device,
        /// selects the row again, opens Burst Mode on it and starts a capture of count spectra.
        /// </summary>
        private void Start(int row, int count, bool sync = false)
        {
            main = Connected(row);
            // The trigger mode has to be chosen before Apply so that the device is set to it. The
            // window then opens with its sync box matching, as the Assert in Start checks.
            main.rb_SyncTrgMode.Checked = sync;
            Click(main, "btnApply");
            // Connecting the other device after the first one, and then selecting the row again,
            // means Burst Mode must follow the selected row rather than the latest connection.
            Connect(main, 1 - row);
            Select(main, row);
            Click(main, "btnBurstMode");
            burst = Opened<BurstMode>();
            Assert.Equal(sync, burst.chkSyncTriggerMode.Checked);
            Get<NumericUpDown>(burst, "nmDataCount").Value = count;
            Click(burst, "btnMeasureStart");
        }

        [Fact]
        public void Start_CapturesTheCountIntoMemory()
        {
            Start(1, 5);
            Assert.Equal("\r\nBurst Mode measurement start.\r\nRead Count : 5", Status);
            Assert.False(burst.chkSyncTriggerMode.Visible);
            // The frame list is sized to the count when the capture starts, before any spectrum is
            // fetched.
            Assert.Equal(5, burst.m_lpDataList.Length);
        }

        [Fact]
        public void GetDataSingle_FetchesTheNextSpectrum_ThenReportsEmptyMemory()
        {
            Start(0, 3);
            Click(burst, "btnGetSingleDataFromMem");
            // A burst frame carries delay 0 and an interval of IntTimeUs times TimeAvg. With the
            // defaults that is 35000 × 1 = 35000 us, and Count is the frame number stored in
            // element 0.
            Assert.Equal("Successful data loaded from memory.\r\nLoad Count : 1/3\r\nCount : 1\r\nExposure Delay : 0 us\r\nTrigger Interval : 35000 us", Status);
            Assert.Equal(2048, Plotted.Points.Count);
            // Element 10 is the first real pixel, because the device has 10 dummy pixels ahead of
            // it.
            Assert.Equal(burst.m_lpDataList[0][10], Plotted.Points[0].YValues[0]);
            Click(burst, "btnGetSingleDataFromMem");
            Click(burst, "btnGetSingleDataFromMem");
            Assert.Contains("Load Count : 3/3\r\nCount : 3", Status);
            // After 3 of 3 frames have been read, the device reports no more data, and the window
            // shows this message as a modal box.
            Assert.Equal(new[] { EmptyMemory }, Modal(() => Click(burst, "btnGetSingleDataFromMem")));
        }

        [Fact]
        public void GetDataAll_FetchesEveryRemainingSpectrum_PlotsTheLast()
        {
            Start(0, 4);
            Click(burst, "btnGetSingleDataFromMem");
            // A count edited after Start does not change what the capture holds.
            Get<NumericUpDown>(burst, "nmDataCount").Value = 2;
            Click(burst, "btnGetDataFromMem");
            Assert.Equal("\r\nSuccessful data loaded from memory.\r\nLoad Count : 4/4", Status);
            // The frames are numbered 1 to 4 even though one was fetched singly first. The get-all
            // button fetches only the three that remain.
            Assert.Equal(new[] { 1, 2, 3, 4 }, burst.m_lpDataList.Select(frame => frame[0]));
            Assert.Equal("4/4", Get<Label>(burst, "lbDataInfo").Text);
            // Skip(10) drops the dummy pixels, so the plot holds exactly the real pixels of frame
            // 4.
            Assert.Equal(burst.m_lpDataList[3].Skip(10).Select(v => (double)v), Plotted.Points.Select(p => p.YValues[0]));
        }

        [Fact]
        public void Browse_SliderAndNumberShowAnyFetchedSpectrum()
        {
            Start(0, 4);
            Click(burst, "btnGetDataFromMem");
            Get<TrackBar>(burst, "tbSlideDataList").Value = 2;
            // Moving the slider updates the number box, the label and the status. Setting the
            // number box further down moves the slider back the same way.
            Assert.Equal(2m, Get<NumericUpDown>(burst, "nmSelDataNum").Value);
            Assert.Equal("2/4", Get<Label>(burst, "lbDataInfo").Text);
            Assert.Contains("Count : 2\r\n", Status);
            Assert.Equal(burst.m_lpDataList[1][10], Plotted.Points[0].YValues[0]);

            Get<NumericUpDown>(burst, "nmSelDataNum").Value = 3;
            Assert.Equal(3, Get<TrackBar>(burst, "tbSlideDataList").Value);
            Assert.Equal("Measure Data Info : 4/4\r\nCount : 3\r\nExposure Delay : 0 us\r\nTrigger Interval : 35000 us", Status);
        }

        [Fact]
        public void Export_WritesWavelengthHeaderAndOneRowPerFetchedSpectrum()
        {
            Start(1, 3);
            // Exporting before anything is fetched shows a message and writes nothing.
            Assert.Equal(new[] { "Memory is empty because there is no measured data." }, Modal(() => Click(burst, "btnExport")));
            Click(burst, "btnGetSingleDataFromMem");
            Click(burst, "btnGetSingleDataFromMem");
            string file = NewFile(".csv");
            Modal(() => Click(burst, "btnExport"), file);
            string[] lines = File.ReadAllLines(file);
            // The file holds one header line of wavelengths plus one row for each of the two
            // fetched spectra.
            Assert.Equal(3, lines.Length);
            Assert.Equal("," + string.Join(",", main.m_stDeviceInfo[1].dWLTable), lines[0]);
            // Each row starts with the frame number from element 0, followed by the real pixels.
            Assert.Equal("2," + string.Join(",", burst.m_lpDataList[1].Skip(10)), lines[2]);
        }

        [Fact]
        public void SynchronousTrigger_CapturesAtPulses_ReadsContinuouslyWithZero_AsksForCountOtherwise()
        {
            Start(0, 3, true);
            Assert.True(burst.chkSyncTriggerMode.Visible);
            Assert.Equal("\r\nSynchronous Trigger measurement start.\r\nRead Count : 3", Status);
            // After 450 ms, floor(450 / 100) = 4 pulses have passed. That is capped at the target
            // of 3, so all three frames are ready, each with a 100000 us interval in element 2.
            Wait(450);
            Click(burst, "btnGetDataFromMem");
            Assert.Contains("Load Count : 3/3", Status);
            Assert.Equal(100000, burst.m_lpDataList[2][2]);

            burst.chkSyncTriggerMode.Checked = false;
            Get<NumericUpDown>(burst, "nmDataCount").Value = 0;
            Click(burst, "btnMeasureStart");
            // With sync off, a count of 0 is refused. The assertions that follow show that with
            // sync on, the same count instead starts a continuous read.
            Assert.Equal("\r\nFor Burst Mode, Data Count must be greater than 0.", Status);

            burst.chkSyncTriggerMode.Checked = true;
            // Clearing the plot first means the 2048 points checked below must come from the
            // continuous read.
            Plotted.Points.Clear();
            Click(burst, "btnMeasureStart");
            Button start = Get<Button>(burst, "btnMeasureStart");
            Assert.Equal("Stop", start.Text);
            // The status matches once two reads land on adjacent 100 ms pulses, which gives a
            // trigger interval of 100000 us. The first read after the burst reports 0.
            Pump(() => Status.Contains("Trigger Interval : 100"));
            Assert.Equal(2048, Plotted.Points.Count);
            Click(burst, "btnMeasureStart");
            Assert.Equal("Start", start.Text);
            Pump(() => !burst.SynchroContinuousReadThrd.IsAlive);

            // Closing the window during a continuous read stops it before the thread plots again.
            System.Exception fault = null;
            // An exception in the read thread would not reach the test directly, so the AppDomain
            // handler records it for the assertion below.
            System.UnhandledExceptionEventHandler record = (s, e) => fault = (System.Exception)e.ExceptionObject;
            System.AppDomain.CurrentDomain.UnhandledException += record;
            Click(burst, "btnMeasureStart");
            Wait(250);
            burst.Close();
            Pump(() => !burst.SynchroContinuousReadThrd.IsAlive);
            System.AppDomain.CurrentDomain.UnhandledException -= record;
            Assert.Null(fault);
        }

        [Fact]
        public void Stop_StopsTheDeviceCapture()
        {
            Start(0, 10, true);
            Wait(250);
            // Stopping records the floor(250 / 100) = 2 pulses that have already come and ends the
            // capture. The range allows for timing slack, and the 300 ms wait checks that no
            // further frames were added.
            Click(burst, "btnMeasureStop");
            Wait(300);
            Click(burst, "btnGetDataFromMem");
            Assert.InRange(burst.iLoadCnt, 1, 4);
        }
    }
}
