using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace N_Series_SDK
{
    public partial class Graph : Form
    {
        private const short ERR_NO_TRIGGER = -99;               // the external trigger has not come yet
        private const string ERROR = "ERROR";

        public NSeries pParent;
        public BackgroundWorker _worker;
        /// <summary>
        /// DataArray receives every raw pixel of a frame; YPlotDataArray holds its real pixels.
        /// </summary>
        public int[] DataArray;
        public int[] YPlotDataArray;
        Series s1;

        public Graph()
        {
            InitializeComponent();
            s1 = new Series("Intensity");
            s1.ChartType = SeriesChartType.FastLine;
            s1.IsVisibleInLegend = false;
            s1.Color = Color.Red;
            chartSpectrum.Series.Add(s1);
        }

        /// <summary>
        /// Reads frames of the selected device and plots them until the worker is cancelled.
        /// </summary>
        public void Worker(object sender, DoWorkEventArgs e)
        {
            short rtn;
            KSPLIB_NSeries._DevInformation stDevice = pParent.m_stDeviceInfo[pParent.selDev];

            while (_worker.CancellationPending == false)
            {
                rtn = pParent.m_KSPLIB_NSeries.NReadDataEx(DataArray, stDevice.sChannel);
                if (rtn == ERR_NO_TRIGGER) continue;
                if (rtn < 0)
                {
                    MessageBox.Show("Error Function : NReadDataEx().\nError String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(rtn).ToString(), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Array.Copy(DataArray, stDevice.iDummyPixel, YPlotDataArray, 0, stDevice.iRealPixel);

                // Invoke waits until the plot is drawn, so the next read cannot overwrite it.
                this.Invoke(new MethodInvoker(() =>
                {
                    s1.Points.Clear();
                    for (int i = 0; i < stDevice.iRealPixel; i++)
                        s1.Points.AddXY(stDevice.dWLTable[i], YPlotDataArray[i]);
                }));
            }
        }

        /// <summary>
        /// The window stays until the worker has ended, since the worker plots into it.
        /// </summary>
        private void Graph_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_worker != null && _worker.IsBusy)
            {
                e.Cancel = true;
                if (_worker.CancellationPending) return;
                _worker.RunWorkerCompleted += (s, args) => Close();
                _worker.CancelAsync();
            }
        }
    }
}
