/*
 * Runs a spectrometer SDK wrapper from a Windows Forms dialog. A scan fills the device grid and
 * the parallel arrays m_stDevList and m_stDeviceInfo. Connect opens the selected row, loads that
 * device's parameters and wavelength table, and later actions read from or configure the device
 * through its channel. The grid row index is also the index into both arrays, so rows must stay in
 * scan order. selDev is shared state that most handlers rewrite from the grid selection before
 * they touch the arrays, and the form closing handler closes each channel whose In Use cell is
 * checked.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using N_Series_SDK.Properties;
using System.Threading;

namespace N_Series_SDK
{
	public class NSeries : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Created once in the constructor; all device calls in this form go through this instance,
		/// and their negative returns are turned into text by NGetErrorString.
		/// </summary>
		public KSPLIB_NSeries									m_KSPLIB_NSeries;						// KSPLIB_NSeries.dll Instance

		/// <summary>
		/// Filled in place by NGetDeviceList after a successful scan and indexed by grid row;
		/// Connect takes the interface type and the IP or COM string from here.
		/// </summary>
		public KSPLIB_NSeries._DeviceList[]						m_stDevList;
		/// <summary>
		/// Allocated with the same length as m_stDevList, but an entry is filled only when
		/// NGetDevParam succeeds in Connect; it holds the channel, pixel counts, trigger mode, CCD
		/// type and wavelength table.
		/// </summary>
		public KSPLIB_NSeries._DevInformation[]					m_stDeviceInfo;
		/// <summary>
		/// Index of the current device into both arrays. Close and the wavelength radio handler use
		/// it as the last handler that read the grid selection left it.
		/// </summary>
		public int												selDev = 0;

		public double[]											dCoefficient = new double[4];
		/// <summary>
		/// Device count from the last scan, or 0 when no scan has run or a scan failed; it guards
		/// Connect and Close and bounds the loop in the closing handler.
		/// </summary>
		private short											sTotChnl;
		public static string									gROMData;

		public Thread											m_Thread;

		/// <summary>
		/// 디자이너 변수입니다.
		/// </summary>
		private System.Windows.Forms.GroupBox DataAcq;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnGraph;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSaveData;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.DataGridView dgvDeviceInfo;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.RadioButton rb_trigNext;
		private System.Windows.Forms.RadioButton rb_trigSW;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rb_trigExternal;
		private System.Windows.Forms.RadioButton rb_trigPrev;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn Type;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvInUse;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Serial;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvIPAddr;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvPortNum;
		private System.Windows.Forms.Button btnRescan;
		public System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown m_iTimeAvg;
		private System.Windows.Forms.NumericUpDown m_dIntTime;
		private System.Windows.Forms.CheckBox chkAutoDark;
		private System.Windows.Forms.CheckBox chkIPRangeScan;
		private System.Windows.Forms.TextBox txtScanNetworkID;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtScanStartHostID;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox txtScanEndHostID;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button btnBurstMode;
		public System.Windows.Forms.RadioButton rb_SyncTrgMode;
		private System.Windows.Forms.Button btnWLCalibration;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton rbFactoryDefaultCalWL;
		private System.Windows.Forms.RadioButton rbCalPointCalWL;
		private System.Windows.Forms.RadioButton rbCoefficientCalWL;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run before init, because init sets controls that the designer
		/// code creates.
		/// </summary>
		public NSeries()
		{
			InitializeComponent();

			m_KSPLIB_NSeries = new KSPLIB_NSeries();			
			init();
			dgvDeviceInfo.Rows.Clear();
		}

		/// <summary>
		/// The three wavelength radios are hooked here, after InitializeComponent has already set
		/// Factory Default to checked, so the handler does not fire at startup while m_stDeviceInfo
		/// is still null. All three share one handler, which tells them apart by their Tag.
		/// </summary>
		private void init()
		{
			rb_trigPrev.Checked = true;
			dgvDeviceInfo.Rows[0].Selected = false;
			chkIPRangeScan.Checked = false;
			txtScanStartHostID.Enabled = false;
			txtScanEndHostID.Enabled = false;
			txtScanNetworkID.Enabled = false;
			rbCalPointCalWL.CheckedChanged += SelWLTableRadio_CheckChanged;
			rbCoefficientCalWL.CheckedChanged += SelWLTableRadio_CheckChanged;
			rbFactoryDefaultCalWL.CheckedChanged += SelWLTableRadio_CheckChanged;
		}

		/// <summary>
		/// Reads one frame from the selected device into a buffer of iTotPixel samples, then asks
		/// for a file. For each of the iRealPixel real pixels it writes the index, the wavelength
		/// and the intensity, skipping the leading iDummyPixel samples. For example, with
		/// iDummyPixel 10, row 0 pairs dWLTable[0] with iDataArray[10].
		/// </summary>
		private void GetDataSet()
		{
			short sRet;
			selDev = dgvDeviceInfo.SelectedRows[0].Index;
			int[] iDataArray = new int[m_stDeviceInfo[selDev].iTotPixel];


	
			string szPrintData;
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Text Files(*.txt)|*.txt|All Files(*.*)|*.*" ;
			dlg.FileName = "SDK_Data_1.txt";
			dlg.Title = "Please specify the location to save";

			// Trigger mode 4 is stored by Apply when External Trigger is chosen. The read is
			// retried for as long as it returns -99, and the form thread is blocked while it
			// waits.
			if ( m_stDeviceInfo[selDev].sTrgMode == 4) // External Trigger Mode
			{
				do
				{
					sRet = m_KSPLIB_NSeries.NReadDataEx(iDataArray, m_stDeviceInfo[selDev].sChannel);
				} while (sRet == -99);
			}
			else
			{
				sRet = m_KSPLIB_NSeries.NReadDataEx(iDataArray, m_stDeviceInfo[selDev].sChannel);
			}

			// A failed read stops here, before the save dialog, so no file is created.
			if (sRet < 0)
			{
				MessageBox.Show("Error Function : NReadDataEx().\n" + "Error String : "
					+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// If the dialog is cancelled, the frame just read is discarded.
			if (dlg.ShowDialog() == DialogResult.OK) 
			{
				FileStream fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write) ;
				StreamWriter stream = new StreamWriter(fs);

				// The header and all rows are built into one string and written once. WriteLine
				// then adds a line break after the last row's own \r\n.
				szPrintData = "Index\tWavelength(nm)\tIntensity\t\r\n";
				for(int i=0; i<m_stDeviceInfo[selDev].iRealPixel; ++i)
				{
					szPrintData += i.ToString() + "\t" + 
						m_stDeviceInfo[selDev].dWLTable[i].ToString("####.##") + "\t" + 
						iDataArray[m_stDeviceInfo[selDev].iDummyPixel + i].ToString("####.##") + "\r\n"; 
				}
				stream.WriteLine(szPrintData);
				stream.Close();  
			}
			
		}

		/// <summary>
		/// Closes the channels of rows marked In Use, clears the grid and rescans. The scan is
		/// either the default NScanDevice(0) or an IP range. A non-negative return is the device
		/// count, and both arrays are reallocated, so devices must be connected again after a
		/// rescan.
		/// </summary>
		private void ScanDevice()
		{
			short sRet;

			if (dgvDeviceInfo.Rows.Count > 0)
			{
				// Closing by row index relies on the old grid rows still matching the old
				// m_stDeviceInfo entries.
				for(int i=0; i<dgvDeviceInfo.Rows.Count; ++i)
				{
					if( dgvDeviceInfo.Rows[i].Cells[2].Value != null)
						if( (bool)dgvDeviceInfo.Rows[i].Cells[2].Value ) m_KSPLIB_NSeries.NDevClose(m_stDeviceInfo[i].sChannel);
				}
			}

			dgvDeviceInfo.Rows.Clear();

			// Starts negative so that the IP branch reports an error when the host IDs do not
			// parse.
			sRet = -1;
			if(chkIPRangeScan.Checked == false)
			{
				sRet = m_KSPLIB_NSeries.NScanDevice(0);
				if (sRet< 0)
				{
					string strMessage = "There are no matching devices.\n" + "Error String : " + m_KSPLIB_NSeries.NGetErrorString(sRet).ToString();
					MessageBox.Show(strMessage, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{

				// The network ID prefix, "192.168.1" by default, is passed as a char array,
				// together with the host range read from the two text boxes (1 to 255 by default).
				char [] sNetworkID = txtScanNetworkID.Text.ToCharArray();
				// An empty or non-numeric host ID scans nothing, so sRet keeps -1 and no device is found.
				short iStartHostID, iEndHostID;
				if (Int16.TryParse(txtScanStartHostID.Text, out iStartHostID) && Int16.TryParse(txtScanEndHostID.Text, out iEndHostID))
					sRet = m_KSPLIB_NSeries.NScanDevice_IP(sNetworkID,iStartHostID,iEndHostID);
				if (sRet< 0)
				{
					string strMessage = "There are no matching devices.\n" + "Error String : " + m_KSPLIB_NSeries.NGetErrorString(sRet).ToString();
					MessageBox.Show(strMessage, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// On failure the grid stays empty and the count is reset, so Connect and Close return
			// at once.
			if (sRet < 0)
			{
				sTotChnl = 0;
				return;
			}
			
			sTotChnl = sRet;

			// Both arrays are sized to the device count; the m_stDeviceInfo entries hold default
			// values until Connect fills one.
			m_stDevList = new KSPLIB_NSeries._DeviceList[sTotChnl];
			m_stDeviceInfo = new KSPLIB_NSeries._DevInformation[sTotChnl];
			

			sRet = m_KSPLIB_NSeries.NGetDeviceList(m_stDevList);
			// Hiding the new-row placeholder keeps the row count equal to the device count, so
			// each row index is a valid array index.
			dgvDeviceInfo.AllowUserToAddRows= false;

			for(int i=0; i<sTotChnl; ++i)
			{
				string strInterface = "";

				// Interface code 1 is shown as TCP/IP and 0 as USB, the same codes Connect uses;
				// any other code leaves the Type cell empty.
				if ( m_stDevList[i].sInterfaceType == 1)
					strInterface = "TCP/IP";
				else if ( m_stDevList[i].sInterfaceType == 0)
					strInterface = "USB";



				// Cells follow the column order No, Type, In Use, Device, Serial, IP Address,
				// Port. In Use (cell index 2) starts unchecked, and the Port column shows strCOM.
				dgvDeviceInfo.Rows.Add(new object[] {(i+1).ToString(),strInterface, false, 
											   m_stDevList[i].strModel,
											   m_stDevList[i].strSerial,
											   m_stDevList[i].strIPAddr,
											   m_stDevList[i].strCOM 
												});
			}
				
 

		}

		/// <summary>
		/// Runs after a successful connect. It enables the acquisition controls and marks only the
		/// current row as In Use, clearing the flag on other rows without closing their channels.
		/// Synchronous trigger is enabled only for the two model strings compared at the end.
		/// </summary>
		public void buttonEnable()
		{
			btnGraph.Enabled = true;
			btnSaveData.Enabled = true; 
			for(int i=0; i<dgvDeviceInfo.Rows.Count; ++i)
				dgvDeviceInfo.Rows[i].Cells[2].Value = false;

			// This uses the row of CurrentCell, not SelectedRows.
			dgvDeviceInfo.Rows[dgvDeviceInfo.CurrentCell.RowIndex].Cells[2].Value = true;

			btnApply.Enabled = true;

			rb_trigNext.Enabled = true;
			rb_trigPrev.Enabled = true;
			rb_trigSW.Enabled = true;
			rb_trigExternal.Enabled = true;

			m_dIntTime.Enabled = true;
			m_iTimeAvg.Enabled = true;
			chkAutoDark.Enabled = true;

			btnBurstMode.Enabled = true;

			btnWLCalibration.Enabled = true;
			rbCalPointCalWL.Enabled = true;
			rbCoefficientCalWL.Enabled = true;
			rbFactoryDefaultCalWL.Enabled = true;

			if (m_stDeviceInfo[selDev].strModel == "SM303NP" || m_stDeviceInfo[selDev].strModel == "SM303N")
				rb_SyncTrgMode.Enabled = true;
			else
				rb_SyncTrgMode.Enabled = false;
		}

		private void btnRescan_Click_1(object sender, EventArgs e)
		{
			ScanDevice();
		}

		/// <summary>
		/// Connects by IP address for interface code 1 and by COM string for code 0; any other code
		/// leaves sRet at -1 and shows the error. The non-negative result of NConnect is passed
		/// straight into NGetDevParam.
		/// </summary>
		private void btnConnect_Click_1(object sender, EventArgs e)
		{
			short sRet = -1;
			// Before a scan has found a device there is no row to connect.
			if (sTotChnl == 0) return;
	
			selDev = dgvDeviceInfo.SelectedRows[0].Index;

			if ( m_stDevList[selDev].sInterfaceType == 1) // ETH
				sRet = m_KSPLIB_NSeries.NConnect((short)m_stDevList[selDev].sInterfaceType, m_stDevList[selDev].strIPAddr);
			else if ( m_stDevList[selDev].sInterfaceType == 0) // USB
				sRet = m_KSPLIB_NSeries.NConnect((short)m_stDevList[selDev].sInterfaceType, m_stDevList[selDev].strCOM);

			if( sRet<  0)
			{
				string strMessage = String.Format("Error Function : SPNConnect().\n" + "Error String : {0}",
					m_KSPLIB_NSeries.NGetErrorString(sRet).ToString());
				MessageBox.Show(strMessage, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			sRet = m_KSPLIB_NSeries.NGetDevParam(ref m_stDeviceInfo[selDev], sRet);
			if(sRet < 0)
			{
				MessageBox.Show("Error Function : spNGetDevParam().\n" + "Error String : " 
					+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// For CCD type 0 the integration time is shown as stored. Otherwise it is divided by
			// 1000, so a stored 35000 shows as 35.
			if(m_stDeviceInfo[selDev].sCCDType == 0)
				m_dIntTime.Value = m_stDeviceInfo[selDev].iInttime;
			else
				m_dIntTime.Value = (decimal)m_stDeviceInfo[selDev].iInttime/1000;

			m_iTimeAvg.Value = m_stDeviceInfo[selDev].iTimeavg;

			// buttonEnable reads strModel from m_stDeviceInfo, so it has to run after NGetDevParam
			// has filled the entry.
			buttonEnable();

			// Loads the wavelength table that matches the checked radio, using the same mode
			// values as SelWLTableRadio_CheckChanged: 0 for coefficients and 1 for calibration
			// points.
			if (rbFactoryDefaultCalWL.Checked)
			{
				sRet = m_KSPLIB_NSeries.NGetWLTable(m_stDeviceInfo[selDev].dWLTable, m_stDeviceInfo[selDev].sChannel);
				if(sRet< 0)
				{
					MessageBox.Show("Error Function : spNGetWLTable().\n" + "Error String : "
						+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			else if(rbCoefficientCalWL.Checked)
			{
				sRet = m_KSPLIB_NSeries.NGetWLTable_User(m_stDeviceInfo[selDev].dWLTable, 0,m_stDeviceInfo[selDev].sChannel);
				if(sRet< 0)
				{
					MessageBox.Show("Error Function : NGetWLTable_User().\n" + "Error String : "
						+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			else if(rbCalPointCalWL.Checked)
			{
				sRet = m_KSPLIB_NSeries.NGetWLTable_User(m_stDeviceInfo[selDev].dWLTable, 1,m_stDeviceInfo[selDev].sChannel);
				if(sRet< 0)
				{
					MessageBox.Show("Error Function : NGetWLTable_User().\n" + "Error String : "
						+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			btnGraph.Enabled = true;
		}

		private void btnDataSave_Click(object sender, EventArgs e)
		{
			GetDataSet();
		}

		/// <summary>
		/// Maps the trigger radios to codes 1 to 5 and caches the chosen code. It then sends the
		/// integration time, the averaging count and the trigger mode in that order, stopping at
		/// the first failure. The cached integration time and averaging count are updated only
		/// after all three calls succeed.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			int iDevNum = dgvDeviceInfo.SelectedRows[0].Index;
			if (iDevNum >= 0)
			{
				if(rb_trigNext.Checked == true)
                    m_stDeviceInfo[iDevNum].sTrgMode = 2;
				else if (rb_trigPrev.Checked == true)
					m_stDeviceInfo[iDevNum].sTrgMode = 1;
                else if (rb_trigSW.Checked == true)
					m_stDeviceInfo[iDevNum].sTrgMode = 3;
				else if (rb_trigExternal.Checked == true)
					m_stDeviceInfo[iDevNum].sTrgMode = 4;
				else if(rb_SyncTrgMode.Checked== true)
					m_stDeviceInfo[iDevNum].sTrgMode = 5;
			}

			short sRet;

			// CCD type 0 takes an integer integration time; any other type takes a double through
			// NSetDBLIntTime.
			if(m_stDeviceInfo[iDevNum].sCCDType == 0)
				sRet = m_KSPLIB_NSeries.NSetIntTime((int)m_dIntTime.Value, m_stDeviceInfo[iDevNum].sChannel);
			else
				sRet = m_KSPLIB_NSeries.NSetDBLIntTime((double)m_dIntTime.Value, m_stDeviceInfo[iDevNum].sChannel);


			if(sRet< 0)
			{
				MessageBox.Show("Error Function : spNSetIntTime().\n" + "Error String : "
					+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			sRet = m_KSPLIB_NSeries.NSetTimeAvg((short)m_iTimeAvg.Value, m_stDeviceInfo[iDevNum].sChannel);
			if(sRet< 0)
			{
				MessageBox.Show("Error Function : spNSetTimeAvg().\n" + "Error String : "
					+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			sRet = m_KSPLIB_NSeries.NSetTrgMode(m_stDeviceInfo[iDevNum].sTrgMode, m_stDeviceInfo[iDevNum].sChannel);
			if(sRet < 0)
			{
				MessageBox.Show("Error Function : spNSetTrgMode().\n" + "Error String : "
					+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// This reverses the division done in Connect: for a non-zero CCD type, 35 in the box
			// is stored as 35000.
			if(m_stDeviceInfo[iDevNum].sCCDType == 0)
				m_stDeviceInfo[iDevNum].iInttime = (int)m_dIntTime.Value;
			else
				m_stDeviceInfo[iDevNum].iInttime = (int)m_dIntTime.Value*1000;

			m_stDeviceInfo[iDevNum].iTimeavg = (int)m_iTimeAvg.Value;

		}

		private void btnSaveData_Click(object sender, EventArgs e)
		{
			GetDataSet();
		}

		/// <summary>
		/// Opens a new Graph window with buffers sized for iTotPixel raw samples and iRealPixel
		/// plotted points. It then starts a background worker running graph.Worker, unless the
		/// Graph already has a worker that is busy.
		/// </summary>
		private void btnGraph_Click(object sender, EventArgs e)
		{
			Graph graph = new Graph();

			graph.pParent = this;
			selDev = dgvDeviceInfo.SelectedRows[0].Index;
			graph.DataArray = new int[m_stDeviceInfo[selDev].iTotPixel];
			graph.YPlotDataArray = new int[m_stDeviceInfo[selDev].iRealPixel];

			graph.Show();
			if (graph._worker == null)
			{
				graph._worker = new BackgroundWorker();
				graph._worker.DoWork += graph.Worker;
				graph._worker.WorkerSupportsCancellation = true;
				graph._worker.RunWorkerAsync();
			}
			else
			{
				if (!graph._worker.IsBusy)
				{
					graph._worker = new BackgroundWorker();
					graph._worker.DoWork += graph.Worker;
					graph._worker.WorkerSupportsCancellation = true;
					graph._worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Sends 1 to turn auto dark on and 0 to turn it off, for the channel of the selected row.
		/// </summary>
		private void chkAutoDark_CheckedChanged(object sender, EventArgs e)
		{
			selDev = dgvDeviceInfo.SelectedRows[0].Index;
			short sRet;
			
			if(chkAutoDark.Checked)
				sRet = m_KSPLIB_NSeries.NAutoDark(1, m_stDeviceInfo[selDev].sChannel);
			else
				sRet = m_KSPLIB_NSeries.NAutoDark(0, m_stDeviceInfo[selDev].sChannel);

			if(sRet< 0)
			{
				MessageBox.Show("Error Function : NAutoDark().\n" + "Error String : "
					+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// The In Use cell is left as it is, so the form closing handler will close this
			// channel again. Before a scan has found a device there is none to close.
			if (sTotChnl == 0) return;
			m_KSPLIB_NSeries.NDevClose(m_stDeviceInfo[selDev].sChannel);
		}

		/// <summary>
		/// Loops only over the rows counted by the last scan and reads each row's In Use cell as a
		/// bool.
		/// </summary>
		private void NSeries_FormClosing(object sender, FormClosingEventArgs e)
		{
			for(int i=0; i< sTotChnl; ++i)
			{
				if ((bool)dgvDeviceInfo.Rows[i].Cells[2].Value == true)
					m_KSPLIB_NSeries.NDevClose(m_stDeviceInfo[i].sChannel);
			}
		}

		/// <summary>
		/// The IP range fields are editable only while the box is checked, and ScanDevice reads
		/// them only in that case.
		/// </summary>
		private void chkIPRangeScan_CheckedChanged(object sender, EventArgs e)
		{
			if(chkIPRangeScan.Checked)
			{
				txtScanStartHostID.Enabled = true;
				txtScanEndHostID.Enabled = true;
				txtScanNetworkID.Enabled = true;
			}
			else
			{
				txtScanStartHostID.Enabled = false;
				txtScanEndHostID.Enabled = false;
				txtScanNetworkID.Enabled = false;
			}
		}

		/// <summary>
		/// Passes the selected row index to the burst window. Its synchronous trigger checkbox is
		/// shown only for the two compared models, and it starts checked when the cached trigger
		/// mode is 5 (set by Apply).
		/// </summary>
		private void btnBurstMode_Click(object sender, EventArgs e)
		{
			BurstMode burstmode = new BurstMode();		
			burstmode.pParent = this;
			burstmode.iSelDev = dgvDeviceInfo.SelectedRows[0].Index;
			if (m_stDeviceInfo[burstmode.iSelDev].strModel == "SM303NP" || m_stDeviceInfo[burstmode.iSelDev].strModel == "SM303N")
				burstmode.chkSyncTriggerMode.Visible = true;

			if (m_stDeviceInfo[burstmode.iSelDev].sTrgMode == 5)
				burstmode.chkSyncTriggerMode.Checked = true;

			burstmode.Show();
		}

		private void btnWLCalibration_Click(object sender, EventArgs e)
		{
			CalWavelength calwavelength = new CalWavelength(this);
			calwavelength.Show();
		}

		/// <summary>
		/// CheckedChanged fires both for the radio being cleared and for the one being set, so only
		/// the newly checked radio acts. The designer Tags "Coefficient", "Point" and "Factory"
		/// choose user mode 0, user mode 1 or the factory table, which is reloaded into dWLTable
		/// for selDev. Errors are shown and nothing else changes.
		/// </summary>
		public void SelWLTableRadio_CheckChanged(object sender, EventArgs e)
		{
			RadioButton radiobtn = sender as RadioButton;
			if (radiobtn.Checked)
			{
				short sRet;
				if( (string)radiobtn.Tag == "Coefficient")
				{
					
					sRet = m_KSPLIB_NSeries.NGetWLTable_User(m_stDeviceInfo[selDev].dWLTable, 0, m_stDeviceInfo[selDev].sChannel);
					if (sRet < 0)
						MessageBox.Show("Error Function : NGetWLTable_User().\n" + "Error String : "
						+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

				}
				else if ( (string)radiobtn.Tag == "Point")
				{
					
					sRet = m_KSPLIB_NSeries.NGetWLTable_User(m_stDeviceInfo[selDev].dWLTable, 1, m_stDeviceInfo[selDev].sChannel);
					if (sRet < 0)
						MessageBox.Show("Error Function : NGetWLTable_User().\n" + "Error String : "
						+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

				}
				else if ((string)radiobtn.Tag == "Factory")
				{
					sRet = m_KSPLIB_NSeries.NGetWLTable(m_stDeviceInfo[selDev].dWLTable, m_stDeviceInfo[selDev].sChannel);
					if (sRet < 0)
						MessageBox.Show("Error Function : spNGetWLTable().\n" + "Error String : "
						+ m_KSPLIB_NSeries.NGetErrorString(sRet).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so here it stays null and only the
			// base disposal runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			DataAcq = new System.Windows.Forms.GroupBox();
			m_iTimeAvg = new System.Windows.Forms.NumericUpDown();
			m_dIntTime = new System.Windows.Forms.NumericUpDown();
			label2 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			comboBox1 = new System.Windows.Forms.ComboBox();
			btnApply = new System.Windows.Forms.Button();
			groupBox2 = new System.Windows.Forms.GroupBox();
			rb_SyncTrgMode = new System.Windows.Forms.RadioButton();
			rb_trigPrev = new System.Windows.Forms.RadioButton();
			rb_trigNext = new System.Windows.Forms.RadioButton();
			rb_trigExternal = new System.Windows.Forms.RadioButton();
			rb_trigSW = new System.Windows.Forms.RadioButton();
			btnGraph = new System.Windows.Forms.Button();
			btnClose = new System.Windows.Forms.Button();
			btnSaveData = new System.Windows.Forms.Button();
			dgvDeviceInfo = new System.Windows.Forms.DataGridView();
			dgvNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dgvInUse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			dgvName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dgvIPAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dgvPortNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			textBox1 = new System.Windows.Forms.TextBox();
			btnRescan = new System.Windows.Forms.Button();
			btnConnect = new System.Windows.Forms.Button();
			groupBox1 = new System.Windows.Forms.GroupBox();
			chkAutoDark = new System.Windows.Forms.CheckBox();
			chkIPRangeScan = new System.Windows.Forms.CheckBox();
			txtScanNetworkID = new System.Windows.Forms.TextBox();
			label6 = new System.Windows.Forms.Label();
			txtScanStartHostID = new System.Windows.Forms.TextBox();
			label7 = new System.Windows.Forms.Label();
			groupBox4 = new System.Windows.Forms.GroupBox();
			txtScanEndHostID = new System.Windows.Forms.TextBox();
			label8 = new System.Windows.Forms.Label();
			groupBox5 = new System.Windows.Forms.GroupBox();
			btnWLCalibration = new System.Windows.Forms.Button();
			btnBurstMode = new System.Windows.Forms.Button();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			groupBox3 = new System.Windows.Forms.GroupBox();
			rbFactoryDefaultCalWL = new System.Windows.Forms.RadioButton();
			rbCalPointCalWL = new System.Windows.Forms.RadioButton();
			rbCoefficientCalWL = new System.Windows.Forms.RadioButton();
			DataAcq.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(m_iTimeAvg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(m_dIntTime)).BeginInit();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dgvDeviceInfo)).BeginInit();
			groupBox1.SuspendLayout();
			groupBox4.SuspendLayout();
			groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			groupBox3.SuspendLayout();
			SuspendLayout();
			// 
			// DataAcq
			// 
			DataAcq.Controls.Add(m_iTimeAvg);
			DataAcq.Controls.Add(m_dIntTime);
			DataAcq.Controls.Add(label2);
			DataAcq.Controls.Add(label4);
			DataAcq.Controls.Add(comboBox1);
			DataAcq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			DataAcq.Location = new System.Drawing.Point(175, 16);
			DataAcq.Name = "DataAcq";
			DataAcq.Size = new System.Drawing.Size(225, 93);
			DataAcq.TabIndex = 14;
			DataAcq.TabStop = false;
			DataAcq.Text = "Data Acquisition";
			// 
			// m_iTimeAvg
			// 
			m_iTimeAvg.Enabled = false;
			m_iTimeAvg.Location = new System.Drawing.Point(125, 52);
			m_iTimeAvg.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			m_iTimeAvg.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			m_iTimeAvg.Name = "m_iTimeAvg";
			m_iTimeAvg.Size = new System.Drawing.Size(80, 21);
			m_iTimeAvg.TabIndex = 26;
			m_iTimeAvg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// m_dIntTime
			// 
			m_dIntTime.Enabled = false;
			m_dIntTime.Location = new System.Drawing.Point(125, 21);
			m_dIntTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			m_dIntTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			m_dIntTime.Name = "m_dIntTime";
			m_dIntTime.Size = new System.Drawing.Size(80, 21);
			m_dIntTime.TabIndex = 26;
			m_dIntTime.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(16, 26);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(107, 12);
			label2.TabIndex = 13;
			label2.Text = "Integeration Time:";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(35, 54);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(88, 12);
			label4.TabIndex = 15;
			label4.Text = "Time Average:";
			// 
			// comboBox1
			// 
			comboBox1.FormattingEnabled = true;
			comboBox1.Location = new System.Drawing.Point(176, -23);
			comboBox1.Name = "comboBox1";
			comboBox1.Size = new System.Drawing.Size(121, 20);
			comboBox1.TabIndex = 2;
			// 
			// btnApply
			// 
			btnApply.Enabled = false;
			btnApply.Location = new System.Drawing.Point(336, 119);
			btnApply.Name = "btnApply";
			btnApply.Size = new System.Drawing.Size(64, 24);
			btnApply.TabIndex = 26;
			btnApply.Text = "Apply";
			btnApply.UseVisualStyleBackColor = true;
			btnApply.Click += new System.EventHandler(btnApply_Click);
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(rb_SyncTrgMode);
			groupBox2.Controls.Add(rb_trigPrev);
			groupBox2.Controls.Add(rb_trigNext);
			groupBox2.Controls.Add(rb_trigExternal);
			groupBox2.Controls.Add(rb_trigSW);
			groupBox2.Location = new System.Drawing.Point(12, 17);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(159, 127);
			groupBox2.TabIndex = 29;
			groupBox2.TabStop = false;
			groupBox2.Text = "Trigger Mode";
			// 
			// rb_SyncTrgMode
			// 
			rb_SyncTrgMode.AutoSize = true;
			rb_SyncTrgMode.Enabled = false;
			rb_SyncTrgMode.Location = new System.Drawing.Point(15, 103);
			rb_SyncTrgMode.Name = "rb_SyncTrgMode";
			rb_SyncTrgMode.Size = new System.Drawing.Size(142, 16);
			rb_SyncTrgMode.TabIndex = 31;
			rb_SyncTrgMode.TabStop = true;
			rb_SyncTrgMode.Text = "Synchronous Trigger";
			rb_SyncTrgMode.UseVisualStyleBackColor = true;
			// 
			// rb_trigPrev
			// 
			rb_trigPrev.AutoSize = true;
			rb_trigPrev.Enabled = false;
			rb_trigPrev.Location = new System.Drawing.Point(15, 82);
			rb_trigPrev.Name = "rb_trigPrev";
			rb_trigPrev.Size = new System.Drawing.Size(127, 16);
			rb_trigPrev.TabIndex = 29;
			rb_trigPrev.TabStop = true;
			rb_trigPrev.Text = "Free Run Previous";
			rb_trigPrev.UseVisualStyleBackColor = true;
			// 
			// rb_trigNext
			// 
			rb_trigNext.AutoSize = true;
			rb_trigNext.Enabled = false;
			rb_trigNext.Location = new System.Drawing.Point(15, 17);
			rb_trigNext.Name = "rb_trigNext";
			rb_trigNext.Size = new System.Drawing.Size(104, 16);
			rb_trigNext.TabIndex = 27;
			rb_trigNext.TabStop = true;
			rb_trigNext.Text = "Free Run Next";
			rb_trigNext.UseVisualStyleBackColor = true;
			// 
			// rb_trigExternal
			// 
			rb_trigExternal.AutoSize = true;
			rb_trigExternal.Enabled = false;
			rb_trigExternal.Location = new System.Drawing.Point(15, 61);
			rb_trigExternal.Name = "rb_trigExternal";
			rb_trigExternal.Size = new System.Drawing.Size(113, 16);
			rb_trigExternal.TabIndex = 30;
			rb_trigExternal.TabStop = true;
			rb_trigExternal.Text = "External Trigger";
			rb_trigExternal.UseVisualStyleBackColor = true;
			// 
			// rb_trigSW
			// 
			rb_trigSW.AutoSize = true;
			rb_trigSW.Enabled = false;
			rb_trigSW.Location = new System.Drawing.Point(15, 39);
			rb_trigSW.Name = "rb_trigSW";
			rb_trigSW.Size = new System.Drawing.Size(91, 16);
			rb_trigSW.TabIndex = 28;
			rb_trigSW.TabStop = true;
			rb_trigSW.Text = "S/W Trigger";
			rb_trigSW.UseVisualStyleBackColor = true;
			// 
			// btnGraph
			// 
			btnGraph.Enabled = false;
			btnGraph.Location = new System.Drawing.Point(429, 493);
			btnGraph.Name = "btnGraph";
			btnGraph.Size = new System.Drawing.Size(64, 59);
			btnGraph.TabIndex = 5;
			btnGraph.Text = "Get Data\r\n(Graph)";
			btnGraph.UseVisualStyleBackColor = true;
			btnGraph.Click += new System.EventHandler(btnGraph_Click);
			// 
			// btnClose
			// 
			btnClose.Location = new System.Drawing.Point(422, 255);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(64, 23);
			btnClose.TabIndex = 6;
			btnClose.Text = "Close";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new System.EventHandler(btnClose_Click);
			// 
			// btnSaveData
			// 
			btnSaveData.Enabled = false;
			btnSaveData.Location = new System.Drawing.Point(429, 426);
			btnSaveData.Name = "btnSaveData";
			btnSaveData.Size = new System.Drawing.Size(64, 59);
			btnSaveData.TabIndex = 4;
			btnSaveData.Text = "Get Data\r\n(Text)";
			btnSaveData.UseVisualStyleBackColor = true;
			btnSaveData.Click += new System.EventHandler(btnSaveData_Click);
			// 
			// dgvDeviceInfo
			// 
			dgvDeviceInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvDeviceInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            dgvNo,
            Type,
            dgvInUse,
            dgvName,
            Serial,
            dgvIPAddr,
            dgvPortNum});
			dgvDeviceInfo.Location = new System.Drawing.Point(12, 89);
			dgvDeviceInfo.MultiSelect = false;
			dgvDeviceInfo.Name = "dgvDeviceInfo";
			dgvDeviceInfo.ReadOnly = true;
			dgvDeviceInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dgvDeviceInfo.RowHeadersVisible = false;
			dgvDeviceInfo.RowTemplate.Height = 23;
			dgvDeviceInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			dgvDeviceInfo.Size = new System.Drawing.Size(481, 160);
			dgvDeviceInfo.TabIndex = 20;
			// 
			// dgvNo
			// 
			dgvNo.HeaderText = "No";
			dgvNo.Name = "dgvNo";
			dgvNo.ReadOnly = true;
			dgvNo.Width = 30;
			// 
			// Type
			// 
			Type.HeaderText = "Type";
			Type.Name = "Type";
			Type.ReadOnly = true;
			Type.Width = 60;
			// 
			// dgvInUse
			// 
			dgvInUse.HeaderText = "In Use";
			dgvInUse.Name = "dgvInUse";
			dgvInUse.ReadOnly = true;
			dgvInUse.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			dgvInUse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			dgvInUse.Width = 50;
			// 
			// dgvName
			// 
			dgvName.HeaderText = "Device";
			dgvName.Name = "dgvName";
			dgvName.ReadOnly = true;
			dgvName.Width = 60;
			// 
			// Serial
			// 
			Serial.HeaderText = "Serial";
			Serial.Name = "Serial";
			Serial.ReadOnly = true;
			Serial.Width = 120;
			// 
			// dgvIPAddr
			// 
			dgvIPAddr.HeaderText = "IP Address";
			dgvIPAddr.Name = "dgvIPAddr";
			dgvIPAddr.ReadOnly = true;
			// 
			// dgvPortNum
			// 
			dgvPortNum.HeaderText = "Port";
			dgvPortNum.Name = "dgvPortNum";
			dgvPortNum.ReadOnly = true;
			dgvPortNum.Width = 60;
			// 
			// textBox1
			// 
			textBox1.ForeColor = System.Drawing.SystemColors.ScrollBar;
			textBox1.Location = new System.Drawing.Point(133, 10);
			textBox1.Multiline = true;
			textBox1.Name = "textBox1";
			textBox1.Size = new System.Drawing.Size(360, 73);
			textBox1.TabIndex = 21;
			textBox1.Text = "\r\n\r\nSpectrometer from Northwind Optics";
			// 
			// btnRescan
			// 
			btnRescan.Location = new System.Drawing.Point(151, 54);
			btnRescan.Name = "btnRescan";
			btnRescan.Size = new System.Drawing.Size(92, 23);
			btnRescan.TabIndex = 32;
			btnRescan.Text = "Device Scan";
			btnRescan.UseVisualStyleBackColor = true;
			btnRescan.Click += new System.EventHandler(btnRescan_Click_1);
			// 
			// btnConnect
			// 
			btnConnect.Location = new System.Drawing.Point(281, 255);
			btnConnect.Name = "btnConnect";
			btnConnect.Size = new System.Drawing.Size(137, 23);
			btnConnect.TabIndex = 31;
			btnConnect.Text = "Connect";
			btnConnect.UseVisualStyleBackColor = true;
			btnConnect.Click += new System.EventHandler(btnConnect_Click_1);
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(chkAutoDark);
			groupBox1.Controls.Add(DataAcq);
			groupBox1.Controls.Add(btnApply);
			groupBox1.Controls.Add(groupBox2);
			groupBox1.Location = new System.Drawing.Point(12, 336);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(406, 149);
			groupBox1.TabIndex = 33;
			groupBox1.TabStop = false;
			// 
			// chkAutoDark
			// 
			chkAutoDark.AutoSize = true;
			chkAutoDark.Enabled = false;
			chkAutoDark.Location = new System.Drawing.Point(252, 124);
			chkAutoDark.Name = "chkAutoDark";
			chkAutoDark.Size = new System.Drawing.Size(78, 16);
			chkAutoDark.TabIndex = 30;
			chkAutoDark.Text = "Auto Dark";
			chkAutoDark.UseVisualStyleBackColor = true;
			chkAutoDark.CheckedChanged += new System.EventHandler(chkAutoDark_CheckedChanged);
			// 
			// chkIPRangeScan
			// 
			chkIPRangeScan.AutoSize = true;
			chkIPRangeScan.Location = new System.Drawing.Point(11, 58);
			chkIPRangeScan.Name = "chkIPRangeScan";
			chkIPRangeScan.Size = new System.Drawing.Size(136, 16);
			chkIPRangeScan.TabIndex = 35;
			chkIPRangeScan.Text = "ETH IP Range Scan";
			chkIPRangeScan.UseVisualStyleBackColor = true;
			chkIPRangeScan.CheckedChanged += new System.EventHandler(chkIPRangeScan_CheckedChanged);
			// 
			// txtScanNetworkID
			// 
			txtScanNetworkID.Location = new System.Drawing.Point(11, 29);
			txtScanNetworkID.Name = "txtScanNetworkID";
			txtScanNetworkID.Size = new System.Drawing.Size(67, 21);
			txtScanNetworkID.TabIndex = 36;
			txtScanNetworkID.Text = "192.168.1";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(13, 14);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(62, 12);
			label6.TabIndex = 37;
			label6.Text = "NetworkID";
			// 
			// txtScanStartHostID
			// 
			txtScanStartHostID.Location = new System.Drawing.Point(93, 29);
			txtScanStartHostID.Name = "txtScanStartHostID";
			txtScanStartHostID.Size = new System.Drawing.Size(29, 21);
			txtScanStartHostID.TabIndex = 38;
			txtScanStartHostID.Text = "1";
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(96, 13);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(81, 12);
			label7.TabIndex = 37;
			label7.Text = "HostID Range";
			// 
			// groupBox4
			// 
			groupBox4.Controls.Add(btnRescan);
			groupBox4.Controls.Add(txtScanEndHostID);
			groupBox4.Controls.Add(txtScanStartHostID);
			groupBox4.Controls.Add(label8);
			groupBox4.Controls.Add(label7);
			groupBox4.Controls.Add(chkIPRangeScan);
			groupBox4.Controls.Add(txtScanNetworkID);
			groupBox4.Controls.Add(label6);
			groupBox4.Location = new System.Drawing.Point(12, 253);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new System.Drawing.Size(249, 83);
			groupBox4.TabIndex = 39;
			groupBox4.TabStop = false;
			// 
			// txtScanEndHostID
			// 
			txtScanEndHostID.Location = new System.Drawing.Point(148, 29);
			txtScanEndHostID.Name = "txtScanEndHostID";
			txtScanEndHostID.Size = new System.Drawing.Size(31, 21);
			txtScanEndHostID.TabIndex = 38;
			txtScanEndHostID.Text = "255";
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(129, 34);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(11, 12);
			label8.TabIndex = 37;
			label8.Text = "-";
			// 
			// groupBox5
			// 
			groupBox5.Controls.Add(btnWLCalibration);
			groupBox5.Controls.Add(btnBurstMode);
			groupBox5.Location = new System.Drawing.Point(281, 282);
			groupBox5.Name = "groupBox5";
			groupBox5.Size = new System.Drawing.Size(205, 54);
			groupBox5.TabIndex = 40;
			groupBox5.TabStop = false;
			groupBox5.Text = "Memory Control";
			// 
			// btnWLCalibration
			// 
			btnWLCalibration.Enabled = false;
			btnWLCalibration.Location = new System.Drawing.Point(8, 16);
			btnWLCalibration.Name = "btnWLCalibration";
			btnWLCalibration.Size = new System.Drawing.Size(91, 34);
			btnWLCalibration.TabIndex = 1;
			btnWLCalibration.Text = "Wavelength Calibration";
			btnWLCalibration.UseVisualStyleBackColor = true;
			btnWLCalibration.Click += new System.EventHandler(btnWLCalibration_Click);
			// 
			// btnBurstMode
			// 
			btnBurstMode.Enabled = false;
			btnBurstMode.Location = new System.Drawing.Point(108, 16);
			btnBurstMode.Name = "btnBurstMode";
			btnBurstMode.Size = new System.Drawing.Size(91, 34);
			btnBurstMode.TabIndex = 0;
			btnBurstMode.Text = "Burst Mode";
			btnBurstMode.UseVisualStyleBackColor = true;
			btnBurstMode.Click += new System.EventHandler(btnBurstMode_Click);
			// 
			// pictureBox1
			// 
			pictureBox1.Image = Resources.SM32ProMX_SP_ICO;
			pictureBox1.Location = new System.Drawing.Point(19, 6);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(100, 80);
			pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			pictureBox1.TabIndex = 22;
			pictureBox1.TabStop = false;
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(rbFactoryDefaultCalWL);
			groupBox3.Controls.Add(rbCalPointCalWL);
			groupBox3.Controls.Add(rbCoefficientCalWL);
			groupBox3.Location = new System.Drawing.Point(15, 490);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(403, 62);
			groupBox3.TabIndex = 41;
			groupBox3.TabStop = false;
			groupBox3.Text = "Select Wavelength Table";
			// 
			// rbFactoryDefaultCalWL
			// 
			rbFactoryDefaultCalWL.AutoSize = true;
			rbFactoryDefaultCalWL.Checked = true;
			rbFactoryDefaultCalWL.Enabled = false;
			rbFactoryDefaultCalWL.Location = new System.Drawing.Point(258, 20);
			rbFactoryDefaultCalWL.Name = "rbFactoryDefaultCalWL";
			rbFactoryDefaultCalWL.Size = new System.Drawing.Size(107, 16);
			rbFactoryDefaultCalWL.TabIndex = 0;
			rbFactoryDefaultCalWL.TabStop = true;
			rbFactoryDefaultCalWL.Tag = "Factory";
			rbFactoryDefaultCalWL.Text = "Factory Default";
			rbFactoryDefaultCalWL.UseVisualStyleBackColor = true;
			// 
			// rbCalPointCalWL
			// 
			rbCalPointCalWL.AutoSize = true;
			rbCalPointCalWL.Enabled = false;
			rbCalPointCalWL.Location = new System.Drawing.Point(23, 40);
			rbCalPointCalWL.Name = "rbCalPointCalWL";
			rbCalPointCalWL.Size = new System.Drawing.Size(207, 16);
			rbCalPointCalWL.TabIndex = 0;
			rbCalPointCalWL.Tag = "Point";
			rbCalPointCalWL.Text = "Cal Point stored in user memory";
			rbCalPointCalWL.UseVisualStyleBackColor = true;
			// 
			// rbCoefficientCalWL
			// 
			rbCoefficientCalWL.AutoSize = true;
			rbCoefficientCalWL.Enabled = false;
			rbCoefficientCalWL.Location = new System.Drawing.Point(23, 20);
			rbCoefficientCalWL.Name = "rbCoefficientCalWL";
			rbCoefficientCalWL.Size = new System.Drawing.Size(215, 16);
			rbCoefficientCalWL.TabIndex = 0;
			rbCoefficientCalWL.Tag = "Coefficient";
			rbCoefficientCalWL.Text = "Coefficient stored in user memory";
			rbCoefficientCalWL.UseVisualStyleBackColor = true;
			// 
			// NSeries
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(504, 564);
			Controls.Add(groupBox3);
			Controls.Add(groupBox5);
			Controls.Add(btnConnect);
			Controls.Add(pictureBox1);
			Controls.Add(textBox1);
			Controls.Add(btnSaveData);
			Controls.Add(btnGraph);
			Controls.Add(dgvDeviceInfo);
			Controls.Add(btnClose);
			Controls.Add(groupBox4);
			Controls.Add(groupBox1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Name = "NSeries";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "NSeries SDK";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(NSeries_FormClosing);
			DataAcq.ResumeLayout(false);
			DataAcq.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(m_iTimeAvg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(m_dIntTime)).EndInit();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(dgvDeviceInfo)).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

		}

	}


}
