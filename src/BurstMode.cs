/*
 * Runs one device channel of the parent form in burst or synchronous-trigger mode, keeps the
 * captured spectra in memory, and lets the user browse, plot and export them. Start does one of
 * two things. With a count above zero it arms the device to capture that many spectra into device
 * memory. With a count of zero and sync trigger checked it launches a background thread that reads
 * and plots one spectrum per trigger until stopped. The Get Data buttons copy spectra from device
 * memory into m_lpDataList, moving iLoadCnt toward iReadCnt, and stop the sync capture once every
 * spectrum is loaded. The slider and numeric box mirror each other to choose which stored spectrum
 * Plotchart draws, and export writes the loaded rows to CSV.
 */
using System;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;

namespace N_Series_SDK
{
    public partial class BurstMode : Form
    {
        /// <summary>
        /// Passed to NSetTrgMode and compared with the cached sTrgMode to decide whether the device
        /// needs switching before a sync-trigger start.
        /// </summary>
        private const short TRIG_MODE_SYNCHRONOUS = 5;                 //동기화 트리거 모드
        /// <summary>
        /// Return code the Get Data handlers check so they can report empty device memory instead
        /// of a generic library error.
        /// </summary>
        private const short IP_ERR_NO_MORE_MEASURE_DATA = -123;         //메모리에 더 이상 측정 데이터가 없음
        private const string ERROR = "ERROR";

        /// <summary>
        /// Every handler reads device info and the library wrapper through pParent, indexed by
        /// iSelDev, so both must be set before the form is used.
        /// </summary>
        public NSeries pParent;
        /// <summary>
        /// Built in the constructor and redrawn by Plotchart and by the continuous-read thread; the
        /// designer's Series1 is disabled, so only this one is visible.
        /// </summary>
        Series s1;
        public short sInitTrgMode;                              //현재 트리거 모드정보
        public int iSelDev;                                     //현재 선택된 모델
        public Thread ReadMemDataThread;
        public Thread SynchroContinuousReadThrd;
        /// <summary>
        /// True means no continuous read is running. Start sets it false before launching the
        /// thread, and the thread loop exits once it turns true again.
        /// </summary>
        public bool bSyncReadStop = true;
        /// <summary>
        /// Holds one row per spectrum, each iTotPixel long including dummy pixels; every successful
        /// fixed-count start replaces it, discarding rows loaded earlier.
        /// </summary>
        public int[][] m_lpDataList;                            //측정 데이터를 저장하는 메모리 배열
        public int iReadCnt = 0;                                //갱신할 배열의 개수
        /// <summary>
        /// The two counters are equal both before the first start (0 and 0) and after every row is
        /// fetched, so the fetch handlers treat equality as nothing left.
        /// </summary>
        public int iLoadCnt = 0;                                //갱신된 배열의 개수(--- / iReadCnt)

        /// <summary>
        /// The red FastLine series is added after InitializeComponent because the chart control
        /// must already exist.
        /// </summary>
        public BurstMode()
        {
            InitializeComponent();
            s1 = new Series("Intensity");
            s1.IsValueShownAsLabel = true;
            s1.ChartType = SeriesChartType.FastLine;
            s1.IsVisibleInLegend = false;
            s1.Color = Color.Red;
            chartDataList.Series.Add(s1);
        }

        /// <summary>
        /// A click either stops a running continuous read, arms a fixed-count capture when the
        /// count is above zero, or starts continuous sync reading when the count is zero and sync
        /// trigger is checked.
        /// </summary>
        private void btnMeasureStart_Click(object sender, EventArgs e)
        {
            short rtn = 0;
            short sChannel = pParent.m_stDeviceInfo[iSelDev].sChannel;

            // While continuous reading runs this button reads Stop, so a click here means stop;
            // FormClosing also calls this handler to reach this branch.
            if (bSyncReadStop == false)
            {
                //중지버튼을 클릭한 것과 동일하므로 버튼이름을 변경해주고 스레드를 중단시킨후에 데이터 측정을 중지함.
                bSyncReadStop = true;
                btnMeasureStart.Text = "Start";
                SynchroContinuousReadThrd.Abort();
                rtn = pParent.m_KSPLIB_NSeries.NStopSyncTrgData(sChannel);        //데이터 측정을 중지함.
            }
            else
            {
                // nmDataCount keeps the NumericUpDown default minimum of 0 and a maximum of 30000,
                // so only the positive and zero cases can occur.
                if ((int)nmDataCount.Value > 0)                     //버스트 모드에서 이벤트 장비를 연속으로 측정할 경우,
                {
                    if (chkSyncTriggerMode.Checked == true)         //버스트 모드에서 이벤트 장비를 연속으로 측정할 경우,
                    {
                        if (pParent.m_stDeviceInfo[iSelDev].sTrgMode != TRIG_MODE_SYNCHRONOUS) rtn = pParent.m_KSPLIB_NSeries.NSetTrgMode(TRIG_MODE_SYNCHRONOUS, sChannel); //버스트모드일 경우 동기화 트리거 모드로 설정함.
                        // rtn stays 0 when the mode already matches, so this only triggers on a
                        // failed NSetTrgMode call, and returning leaves the cached mode untouched.
                        if (rtn < 0) { MessageBox.Show("Error Function : NSetTrgMode().\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                        // The mode is cached only once the device has taken it, so the next start
                        // skips the device call only when it is already synchronous.
                        pParent.m_stDeviceInfo[iSelDev].sTrgMode = TRIG_MODE_SYNCHRONOUS;
                        // Sync-trigger capture and plain burst capture take the same count and
                        // channel; the checkbox alone picks which one runs.
                        rtn = pParent.m_KSPLIB_NSeries.NStartSyncTrgData((int)nmDataCount.Value, sChannel);
                    }
                    else rtn = pParent.m_KSPLIB_NSeries.NStartBurstData((int)nmDataCount.Value, sChannel);
                    
                    // On failure the buffer and counters are left alone, so data from an earlier
                    // capture can still be viewed and exported.
                    if (rtn < 0)
                    {
                        if (chkSyncTriggerMode.Checked == true) MessageBox.Show("Error Function : NStartSyncTrgData().\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else MessageBox.Show("Error Function : NStartBurstData().\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Example: a count of 10 on a device with iTotPixel 2048 allocates 10 rows
                        // of 2048 ints, resets iLoadCnt to 0 and caps the selector and slider at
                        // 10.
                        iReadCnt = (int)nmDataCount.Value;          //버스트 모드 데이터갯수 
                        iLoadCnt = 0;

                        //데이터 메모리 할당
                        m_lpDataList = new int[iReadCnt][];
                        for (int i = 0; i < iReadCnt; i++)
                            m_lpDataList[i] = new int[pParent.m_stDeviceInfo[iSelDev].iTotPixel];

                        // Rows above iLoadCnt can be selected but hold only the zeros of a new int
                        // array until they are fetched.
                        nmSelDataNum.Maximum = iReadCnt;
                        tbSlideDataList.Maximum = iReadCnt;

                        if (chkSyncTriggerMode.Checked == true) txtStatusInfo.Text = "\r\nSynchronous Trigger measurement start.\r\nRead Count : " + iReadCnt.ToString();
                        else txtStatusInfo.Text = "\r\nBurst Mode measurement start.\r\nRead Count : " + iReadCnt.ToString();
                    }
                }
                else if ((int)nmDataCount.Value == 0)
                {
                    // With sync trigger unchecked, a zero count only shows a hint and makes no
                    // device call.
                    if (chkSyncTriggerMode.Checked == true)
                    {
                        //버스트 모드이면서 이벤트 데이터 캡쳐를 이용하지 않는 경우, 사용자가 중지를 입력해 주거나 프로그램을 종료하기 전까지 이벤트 장비를 
                        //연속으로 측정함.
                        if (pParent.m_stDeviceInfo[iSelDev].sTrgMode != TRIG_MODE_SYNCHRONOUS) rtn = pParent.m_KSPLIB_NSeries.NSetTrgMode(TRIG_MODE_SYNCHRONOUS, sChannel);
                        if (rtn < 0) { MessageBox.Show("Error Function : NSetTrgMode().\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                        pParent.m_stDeviceInfo[iSelDev].sTrgMode = TRIG_MODE_SYNCHRONOUS;
                        btnMeasureStart.Text = "Stop";
                        // The flag must be false before Start, otherwise the new thread's loop
                        // ends at once.
                        bSyncReadStop = false;
                        SynchroContinuousReadThrd = new Thread(new ThreadStart(SynchroContinuousReadFunc));
                        SynchroContinuousReadThrd.Start();
                    }
                    else txtStatusInfo.Text = "\r\nFor Burst Mode, Data Count must be greater than 0.";
                }
            }
        }

        /// <summary>
        /// Start 버튼 이벤트에 호출 되는 함수로써 계속해서 데이터를 측정함.
        /// </summary>
        public void SynchroContinuousReadFunc()
        {
            short rtn;
            short sChannel = pParent.m_stDeviceInfo[iSelDev].sChannel;
            // One buffer serves every read; Invoke below blocks until the UI has plotted it, so
            // the next read cannot overwrite it mid-plot.
            int[] iDataArray = new int[pParent.m_stDeviceInfo[iSelDev].iTotPixel];

            // The flag is checked only between reads, so a stop takes effect after the current
            // NReadDataEx returns.
            while (bSyncReadStop == false)
            {
                //반복 측정을 위해 NReadDataEx() 함수를 호출함. 1회 호출로 1회만 측정되므로, 측정을 계속해서 반복하기 위해서는
                //bSyncReadStop 변수가 true가 되기 전까지 측정을 계속해서 반복해야 함.
                rtn = pParent.m_KSPLIB_NSeries.NReadDataEx(iDataArray, sChannel);
                if (rtn < 0)
                {
                    MessageBox.Show("Error Function : NReadDataEx().\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    s1.Points.Clear();

                    // Only iRealPixel points are drawn, offset past the dummy pixels; with 10
                    // dummy pixels, point i pairs dWLTable[i] with iDataArray[i + 10].
                    for (int i = 0; i < pParent.m_stDeviceInfo[iSelDev].iRealPixel; i++)
                    {
                        s1.Points.AddXY(pParent.m_stDeviceInfo[iSelDev].dWLTable[i], iDataArray[i + pParent.m_stDeviceInfo[iSelDev].iDummyPixel]);
                        // Entries 1 and 2 of the raw array are shown as exposure delay and trigger
                        // interval in microseconds.
                        txtStatusInfo.Text = "Successful data loaded from memory.\r\nExposure Delay : " + iDataArray[1] + " us" + "\r\nTrigger Interval : " + iDataArray[2] + " us";
                    }
                }));
            }
        }

        /// <summary>
        /// 메모리에서 한개의 데이터를 불러오는 함수.
        /// </summary>
        private void btnGetSingleDataFromMem_Click(object sender, EventArgs e)
        {
            short rtn;
            short sChannel = pParent.m_stDeviceInfo[iSelDev].sChannel;              //현재 선택된 장비에 대한 채널정보를 얻음.

            // Equal counters mean no capture was started or every row is already loaded, so there
            // is nothing to fetch.
            if (iReadCnt == iLoadCnt)
            {
                MessageBox.Show("Error! Empty memory.\nFailed to data loaded from memory.", ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //선택된 채널의 데이터 메모리에서 데이터를 읽어옴.
            rtn = pParent.m_KSPLIB_NSeries.NGetBurstSingleData(m_lpDataList[iLoadCnt], sChannel);

            if (rtn < 0)
            {
                if (rtn == IP_ERR_NO_MORE_MEASURE_DATA) MessageBox.Show("Error! Empty memory.\nFailed to data loaded from memory.\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("Error Function : NGetBurstSingleData().\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The counter moves only on success, so after a failure the next click retries the
                // same row.
                iLoadCnt++;
                Plotchart(iLoadCnt - 1);
                // Entry 0 of each row is shown as the spectrum's count, alongside delay and
                // interval.
                txtStatusInfo.Text = "Successful data loaded from memory.\r\nLoad Count : " + iLoadCnt.ToString() + "/" + iReadCnt.ToString() + "\r\nCount : " + m_lpDataList[iLoadCnt - 1][0] + "\r\nExposure Delay : " + m_lpDataList[iLoadCnt - 1][1] + " us" + "\r\nTrigger Interval : " + m_lpDataList[iLoadCnt - 1][2] + " us";

                // Loading the last row stops the sync capture on the device.
                if (iReadCnt == iLoadCnt) rtn = pParent.m_KSPLIB_NSeries.NStopSyncTrgData(sChannel);
            }
        }

        /// <summary>
        /// 메모리에서 모든 데이터를 불러오는 함수.
        /// </summary>
        private void btnGetDataFromMem_Click(object sender, EventArgs e)
        {
            // Fetches every pending spectrum in one call into a temporary buffer, then appends
            // them after the rows already loaded.
            int i = 0;
            short rtn;
            short sChannel = pParent.m_stDeviceInfo[iSelDev].sChannel;              //현재 선택된 장비에 대한 채널정보를 얻음.
            int[][] lpBurstDataList;

            // Brackets only the NGetBurstData call, so the timing excludes allocation and copying.
            Stopwatch sw = new Stopwatch();                                         //버스트메모리를 불러오는 시간을 측정하기 위해 스윗치 함수를 이용함.
            // Sized for the whole capture, so it has room however many spectra are still pending.
            lpBurstDataList = new int[iReadCnt][];                                  //불러들일 메모리만큼 할당

            for (i = 0; i < iReadCnt; i++)
                lpBurstDataList[i] = new int[pParent.m_stDeviceInfo[iSelDev].iTotPixel];


            /////// To check the speed of transfer with the function.///////////
            sw.Start();
            //선택된 채널의 데이터 메모리에서 데이터를 읽어옴.
            rtn = pParent.m_KSPLIB_NSeries.NGetBurstData(iReadCnt, lpBurstDataList, sChannel);
            sw.Stop();

            if (rtn < 0)
            {
                if (rtn == IP_ERR_NO_MORE_MEASURE_DATA) MessageBox.Show("Error! Empty memory.\nFailed to data loaded from memory.\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("Error Function : NGetBurstSingleData().\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // rtn is the number of spectra returned. Example: with iReadCnt 10 and 3 loaded
                // singly, a return of 7 copies temp rows 0..6 into rows 3..9 and iLoadCnt becomes
                // 10.
                for (i = 0; i < rtn; i++)
                    Array.Copy(lpBurstDataList[i], m_lpDataList[i + iLoadCnt], pParent.m_stDeviceInfo[iSelDev].iTotPixel);

                iLoadCnt += rtn;
                // A return of zero loads nothing and leaves the chart as it is; otherwise the
                // newest row is shown.
                if (rtn != 0) Plotchart(iLoadCnt - 1);
                txtStatusInfo.Text = "\r\nSuccessful data loaded from memory.\r\nLoad Count : " + iLoadCnt.ToString() + "/" + iReadCnt.ToString();

                // Uses the same completion rule as the single fetch.
                if (iReadCnt == iLoadCnt) rtn = pParent.m_KSPLIB_NSeries.NStopSyncTrgData(sChannel);
            }
        }

        /// <summary>
        /// 차트에 데이터를 처리하는 함수.
        /// </summary>
        /// <param name="iIndex">선택된 인덱스</param>
        public void Plotchart(int iIndex)
        {
	        // iIndex is zero-based into m_lpDataList and is shown one-based in the selector and
	        // label.
	        s1.Points.Clear();

	        for (int i = 0; i < pParent.m_stDeviceInfo[iSelDev].iRealPixel; i++)
	        {
		        s1.Points.AddXY(pParent.m_stDeviceInfo[iSelDev].dWLTable[i], m_lpDataList[iIndex][i + pParent.m_stDeviceInfo[iSelDev].iDummyPixel]);
	        }

            // This raises nmSelDataNum's ValueChanged, which moves the slider and replots only
            // when the two values differ.
            nmSelDataNum.Value = iIndex + 1;
            lbDataInfo.Text = (iIndex + 1).ToString() + "/" + iReadCnt.ToString();
        }

        /// <summary>
        /// 데이터를 csv 파일로 저장하는 함수.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // At least one loaded row is required; iLoadCnt alone limits how many rows are
            // written.
            if (iReadCnt == 0 || iLoadCnt == 0)
            {
                MessageBox.Show("Memory is empty because there is no measured data.", ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SaveFileDialog fileDlg = new SaveFileDialog();
            fileDlg.Title = "Select Save File Path";
            fileDlg.OverwritePrompt = true;
            fileDlg.Filter = "CSV File(*.csv)|*.csv";
            fileDlg.FileName = "SynchronousTriggerDataFile.csv";
            fileDlg.InitialDirectory = Application.StartupPath;

            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                String szBuf = "";
                // File.CreateText replaces any existing content; the dialog asks before
                // overwriting.
                StreamWriter writer = File.CreateText(fileDlg.FileName);
                
                //X축 정보 입력
                for (int i = 0; i < pParent.m_stDeviceInfo[iSelDev].iRealPixel; i++) szBuf += "," + pParent.m_stDeviceInfo[iSelDev].dWLTable[i];
                // The header row starts with an empty cell, leaving the first column for row
                // numbers, then one wavelength per real pixel.
                writer.WriteLine(szBuf);

                for (int i = 0; i < iLoadCnt; i++)
                {
                    // Each data row holds the one-based spectrum number, then intensities with
                    // dummy pixels skipped, so columns line up with the header.
                    szBuf = "" + (i + 1).ToString();

                    for (int j = 0; j < pParent.m_stDeviceInfo[iSelDev].iRealPixel; j++)
                        szBuf += "," + m_lpDataList[i][j + pParent.m_stDeviceInfo[iSelDev].iDummyPixel];

                    writer.WriteLine(szBuf);
                }
                txtStatusInfo.Text = "\r\nSuccessful export csv file.";
                writer.Close();
            } 
        }

        /// <summary>
        /// 측정된 데이터를 Slide Bar를 이용해서 볼 수 있도록 해줌.
        /// </summary>
        private void tbSlideDataList_ValueChanged(object sender, EventArgs e)
        {
            // Stays null until the first successful fixed-count start, so earlier slider moves do
            // nothing.
            if (m_lpDataList == null) return;
            // The equality check stops the two handlers bouncing: each sets the other, whose
            // handler then sees equal values and returns.
            if (tbSlideDataList.Value != (int)nmSelDataNum.Value)
            {
                nmSelDataNum.Value = tbSlideDataList.Value;
                Plotchart(tbSlideDataList.Value - 1);
                txtStatusInfo.Text = "Measure Data Info : " + iLoadCnt.ToString() + "/" + iReadCnt.ToString() + "\r\nCount : " + m_lpDataList[tbSlideDataList.Value - 1][0] + "\r\nExposure Delay : " + m_lpDataList[tbSlideDataList.Value - 1][1] + " us" + "\r\nTrigger Interval : " + m_lpDataList[tbSlideDataList.Value - 1][2] + " us";
            }
        }

        /// <summary>
        /// 측정된 데이터의 인덱스를 변경해 주면서 데이터 측정 정보를 볼 수 있게 해줌.
        /// </summary>
        private void nmSelDataNum_ValueChanged(object sender, EventArgs e)
        {
            if (m_lpDataList == null) return;
            if (tbSlideDataList.Value != (int)nmSelDataNum.Value)
            {
                // Mirrors the slider handler, so whichever control moves first drives the plot.
                tbSlideDataList.Value = (int)nmSelDataNum.Value;
                Plotchart((int)nmSelDataNum.Value - 1);
                txtStatusInfo.Text = "Measure Data Info : " + iLoadCnt.ToString() + "/" + iReadCnt.ToString() + "\r\nCount : " + m_lpDataList[(int)nmSelDataNum.Value - 1][0] + "\r\nExposure Delay : " + m_lpDataList[(int)nmSelDataNum.Value - 1][1] + " us" + "\r\nTrigger Interval : " + m_lpDataList[(int)nmSelDataNum.Value - 1][2] + " us";
            }
        }

        private void btnMeasureStop_Click(object sender, EventArgs e)
        {
            // Only calls NStopSyncTrgData; it does not touch the continuous-read flag or thread,
            // which Start's stop branch handles.
            short rtn = pParent.m_KSPLIB_NSeries.NStopSyncTrgData(pParent.m_stDeviceInfo[iSelDev].sChannel);
            if (rtn < 0) MessageBox.Show("Error Function : NStopSyncTrgData().\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// A continuous read still running is stopped as the Stop click of Start does, since its
        /// thread plots into this window.
        /// </summary>
        private void BurstMode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bSyncReadStop == false) btnMeasureStart_Click(sender, e);
        }
    }
}
