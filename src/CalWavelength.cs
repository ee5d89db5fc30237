/*
 * Shows and edits one channel's wavelength calibration memory through the parent form's library
 * object, and turns it into a per-pixel wavelength table. The constructor copies the selected
 * device and channel from the parent, sizes the table buffer, then calls MemDataDisplay, which
 * reads coefficient and cal point memory into the read-only grids and builds the table. The write
 * buttons parse the editable grids, write memory, and on success call MemDataDisplay again. The
 * combo box chooses whether the table comes straight from stored coefficients or from a polynomial
 * fitted to stored cal points. Export writes the displayed table to a CSV file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace N_Series_SDK
{
    public partial class CalWavelength : Form
    {
        /// <summary>
        /// Source of the device list, selected device and library calls; every memory access goes
        /// through it.
        /// </summary>
        public NSeries pParent;
        /// <summary>
        /// Taken once at construction, so a later change of the parent's selection does not reach
        /// this form.
        /// </summary>
        public int iSelDev;
        /// <summary>
        /// Shared output of both table paths, one wavelength per pixel; each recompute overwrites
        /// it in place.
        /// </summary>
        public double[] dGetWLTable;
        public short sSelChannel;

        /// <summary>
        /// MemDataDisplay runs while the combo box still has SelectedIndex -1, so it builds the
        /// table from fitted cal points; setting SelectedIndex to 0 afterwards raises
        /// SelectedIndexChanged, which rebuilds it from coefficients.
        /// </summary>
        public CalWavelength(NSeries hHwnd)
        {
            InitializeComponent();

            // 부모 윈도우 핸들 수신
            pParent = hHwnd;
            iSelDev = pParent.selDev;
            // Every table loop in this class uses iRealPixel as its bound, which keeps indexes
            // inside this array.
            dGetWLTable = new double[pParent.m_stDeviceInfo[iSelDev].iRealPixel];

            // 파장변환 채널 설정
            sSelChannel = pParent.m_stDeviceInfo[iSelDev].sChannel;

            // Memory 정보 표시
            MemDataDisplay();

            // 파장변환표 콤보박스 초기 설정
            cbSelWLTable.SelectedIndex = 0;
        }

        /// <summary>
        /// Current Calibration Memory 정보 Display
        /// </summary>
        public void MemDataDisplay()
        {
            short sRtn;
            
            // Coefficient Memory 정보 획득
            double[] dBuffer = new double[30];
            short sCnt = 0;
            sRtn = pParent.m_KSPLIB_NSeries.NReadWLCalCoeff_User(dBuffer, ref sCnt, sSelChannel);
            // Only -113, which the read handlers report as empty memory, stops the display here;
            // the grids keep their earlier rows.
            if (sRtn == -113)
            {
                return ;
            }
                      
            // Coefficient Memory 정보 표시
            dgvCurrentCoefficient.Rows.Clear();
            // sCnt is the highest polynomial order, not a count: sCnt = 3 gives rows for orders 0
            // to 3, four coefficients.
            for (int i = 0; i < sCnt + 1; i++)
                dgvCurrentCoefficient.Rows.Add(i.ToString(), dBuffer[i].ToString());

            // 파장변환 Cal Point Memory 정보 획득
            double[] dPixel = new double[30];
            double[] dWL = new double[30];
            short sCalPointCnt = 0;
            sRtn = pParent.m_KSPLIB_NSeries.NReadWLCalPoint_User(dPixel, dWL, ref sCalPointCnt, sSelChannel);
            if (sRtn == -113)
            {
                return;
            }

            // Cal Point Memory 정보 표시
            dgvCurrentCalPoint.Rows.Clear();
            // Unlike the coefficient count, the cal point count is the number of points, so no +1
            // here.
            for (int i = 0; i < sCalPointCnt; i++)
                dgvCurrentCalPoint.Rows.Add(dPixel[i].ToString(), dWL[i].ToString());

            // Coefficient 기반 파장변환표 획득
            if (cbSelWLTable.SelectedIndex == 0)
            {
                // Pixels are numbered from 1: entry i is evaluated at pixel i + 1 and shown as i +
                // 1 below.
                for (int i = 0; i < pParent.m_stDeviceInfo[iSelDev].iRealPixel; i++)
                    pParent.m_KSPLIB_NSeries.NPolyCalc(dBuffer, sCnt, i + 1, ref dGetWLTable[i]);
            }

            // Cal Point 기반 파장변환표 획득
            else
            {
                // Two points give a linear fit and three a quadratic; any other count, including
                // 0, 1 or 4 to 30, asks for order 3.
                short sOrder = 0;
                double[] dCoef = new double[30];

                // 파장변환 다항식 차수 설정
                if (sCalPointCnt == 2) sOrder = 1;
                else if (sCalPointCnt == 3) sOrder = 2;
                else sOrder = 3;

                // 파장변환 계수 획득
                pParent.m_KSPLIB_NSeries.NPolyFit(dPixel, dWL, sCalPointCnt, dCoef, sOrder);

                // 파장변환표 획득
                for (int i = 0; i < pParent.m_stDeviceInfo[iSelDev].iRealPixel; i++)
                    pParent.m_KSPLIB_NSeries.NPolyCalc(dCoef, sOrder, i + 1, ref dGetWLTable[i]);
            }

            // 파장변환표 표시
            dgvGetWLTable.Rows.Clear();
            // With the "#.####" format values print with at most four decimals and no leading
            // zero, so 0.5 shows as ".5" and exactly 0 shows as empty text.
            for (int i = 0; i < pParent.m_stDeviceInfo[iSelDev].iRealPixel; i++)
                dgvGetWLTable.Rows.Add((i + 1).ToString(), dGetWLTable[i].ToString("#.####"));
        }

        //
        // Coefficient memory 설정
        //
        private void btnWriteMemCoeff_Click(object sender, EventArgs e)
        {
            double[] dBuffer = new double[30];
            short sCnt = 0;

            // 데이터 수신 및 잘못된 데이터 확인
            for (int i = 0; i < dgvSetCoefficient.Rows.Count; i++)
            {
                // Rows are read in order and reading stops at the first row whose cells do not
                // parse, which includes the grid's empty new-row line whose values are null.
                double dSetData = 0f;
                try
                {
                    dSetData = double.Parse((string)dgvSetCoefficient.Rows[i].Cells[1].Value);
                    // The order cell only has to be an integer; its value is ignored and each
                    // coefficient is stored by row position.
                    int.Parse((string)dgvSetCoefficient.Rows[i].Cells[0].Value);
                }
                catch (Exception)
                {
                    break;
                }
                dBuffer[i] = dSetData;
                // sCnt ends as the index of the last valid row, the highest order, matching the
                // read convention: rows 0, 1 and 2 give sCnt = 2.
                sCnt = (short)i;
                // Stops at index 29 so dBuffer's 30 slots are never exceeded.
                if (sCnt >= 29) break;
            }

            // Zero means no valid row or only the order-0 row, and in both cases nothing is
            // written.
            if (sCnt != 0)
            {
                // 파장변환 계수 Memory 설정
                short sRtn = pParent.m_KSPLIB_NSeries.NWriteWLCalCoeff_User(dBuffer, sCnt, sSelChannel);
                // Negative returns are errors whose text comes from NGetErrorString; a success
                // reloads memory so the displayed grids and table reflect what was written.
                if (sRtn < 0)
                { // 함수 에러
                    System.Windows.Forms.MessageBox.Show("Error Function : NWriteWLCalCoeff_User().\n" + "Error String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(sRtn).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else MemDataDisplay();
            }
        }

        private void btnReadMemCoeff_Click(object sender, EventArgs e)
        {  
            // 파장변환 계수 Memory 정보 획득
            short sRtn;
            double[] dGetCoeff = new double[30];
            short sGetFunCnt = 0;

            sRtn = pParent.m_KSPLIB_NSeries.NReadWLCalCoeff_User(dGetCoeff, ref sGetFunCnt, sSelChannel);
            if (sRtn == -113)
            { // 메모리 empty
                System.Windows.Forms.MessageBox.Show("Error Function : NReadWLCalCoeff_User().\n" + "Error String : Empty EEPROM.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dgvSetCoefficient.Rows.Clear();
            }
            else
            { // 파장변환 계수 정보 표시
                dgvSetCoefficient.Rows.Clear();
                // Uses the same highest-order convention as MemDataDisplay, so the loaded rows can
                // be written back unchanged.
                for (int i = 0; i < sGetFunCnt + 1; i++)
                    dgvSetCoefficient.Rows.Add(i.ToString(), dGetCoeff[i].ToString());
            }
        }

        //
        // 파장변화 Cal Point memory 설정
        //
        private void btnWriteMemPoint_Click(object sender, EventArgs e)
        {
            double[] dWL = new double[30];
            double[] dPixel = new double[30];
            short sCnt = 0;

            // 데이터 수신 및 잘못된 데이터 확인
            for (int i = 0; i < dgvSetCalPoint.Rows.Count; i++)
            {
                // Parsing stops at the first row where either cell fails, as in the coefficient
                // writer.
                double dSetPixel = 0f;
                double dSetWL = 0f;
                try
                {
                    dSetPixel = double.Parse((string)dgvSetCalPoint.Rows[i].Cells[0].Value);
                    dSetWL = double.Parse((string)dgvSetCalPoint.Rows[i].Cells[1].Value);
                }
                catch (Exception)
                {
                    break;
                }
                dPixel[i] = dSetPixel;
                dWL[i] = dSetWL;
                // Here sCnt is a count (i + 1), so a single valid row is written as one point; the
                // cap at 30 matches the buffer size.
                sCnt = (short)(i + 1);
                if (sCnt >= 30) break;
            }

            if (sCnt != 0)
            {
                // 파장변환 Cal Point Memory 설정
                short sRtn = pParent.m_KSPLIB_NSeries.NWriteWLCalPoint_User(dPixel, dWL, sCnt, sSelChannel);
                if (sRtn < 0)
                { // 함수 에러
                    System.Windows.Forms.MessageBox.Show("Error Function : NWriteWLCalPoint_User().\n" + "Error String : " + pParent.m_KSPLIB_NSeries.NGetErrorString(sRtn).ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else MemDataDisplay();
            }
        }

        private void btnReadMemPoint_Click(object sender, EventArgs e)
        {
            // 파장변환 Cal Point Memory 정보 획득
            short sRtn;
            double[] dGetPixel = new double[30];
            double[] dGetWL = new double[30];
            short sGetCalPointCnt = 0;

            sRtn = pParent.m_KSPLIB_NSeries.NReadWLCalPoint_User(dGetPixel, dGetWL, ref sGetCalPointCnt, sSelChannel);
            if (sRtn == -113)
            { // 메모리 empty
                System.Windows.Forms.MessageBox.Show("Error Function : NReadWLCalCoeff_User().\n" + "Error String : Empty EEPROM.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dgvSetCalPoint.Rows.Clear();
            }
            else
            { // 파장변환 Cal Point 정보 표시
                dgvSetCalPoint.Rows.Clear();
                // Loads stored points into the editable grid so they can be changed and written
                // back.
                for (int i = 0; i < sGetCalPointCnt; i++)
                    dgvSetCalPoint.Rows.Add(dGetPixel[i].ToString(), dGetWL[i].ToString());
            }
        }

        /// <summary>
        /// 파장변환표 콤보박스 변경에 따른 파장변환표 획득
        /// </summary>
        private void cbSelWLTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rereads memory on each change instead of using the arrays MemDataDisplay filled, so
            // the table follows what is stored now.
            short sRtn;
            // Coefficient 선택
            if (cbSelWLTable.SelectedIndex == 0)
            {
                // Current Call Memory 설정값 획득
                double[] dBuffer = new double[30];
                short sCnt = 0;
                sRtn = pParent.m_KSPLIB_NSeries.NReadWLCalCoeff_User(dBuffer, ref sCnt, sSelChannel);
                if (sRtn == -113)
                { // 메모리 empty
                    System.Windows.Forms.MessageBox.Show("Error Function : NReadWLCalCoeff_User().\n" + "Error String : Empty EEPROM.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvSetCoefficient.Rows.Clear();
                    // Returning here leaves dGetWLTable and the displayed table from the previous
                    // selection unchanged.
                    return;
                }
                                
                // 파장변환 계수 기반 파장변환표 획득
                for (int i = 0; i < pParent.m_stDeviceInfo[iSelDev].iRealPixel; i++)
                    pParent.m_KSPLIB_NSeries.NPolyCalc(dBuffer, sCnt, i + 1, ref dGetWLTable[i]);
            }
            // Cal Point 선택
            else
            {
                // Current Call Memory 설정값 획득
                double[] dPixel = new double[30];
                double[] dWL = new double[30];
                short sNumCalPoint = 0;
                short sOrder = 0;
                double[] dCoef = new double[30];

                sRtn = pParent.m_KSPLIB_NSeries.NReadWLCalPoint_User(dPixel, dWL, ref sNumCalPoint, sSelChannel);
                if (sRtn == -113)
                { // 메모리 empty
                    System.Windows.Forms.MessageBox.Show("Error Function : NReadWLCalCoeff_User().\n" + "Error String : Empty EEPROM.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvSetCalPoint.Rows.Clear();
                    return;
                }
                

                // 파장변환 다항식 차수 설정
                if (sNumCalPoint == 2) sOrder = 1;
                else if (sNumCalPoint == 3) sOrder = 2;
                else sOrder = 3;

                // 파장변환 계수 획득
                pParent.m_KSPLIB_NSeries.NPolyFit(dPixel, dWL, sNumCalPoint, dCoef, sOrder);

                // Cal Point 기반 파장변환표 획득
                for (int i = 0; i < pParent.m_stDeviceInfo[iSelDev].iRealPixel; i++)
                    pParent.m_KSPLIB_NSeries.NPolyCalc(dCoef, sOrder, i + 1, ref dGetWLTable[i]);
            }

            // 파장변환표 표시
            dgvGetWLTable.Rows.Clear();
            for (int i = 0; i < pParent.m_stDeviceInfo[iSelDev].iRealPixel; i++)
                dgvGetWLTable.Rows.Add((i + 1).ToString(), dGetWLTable[i].ToString("#.####"));
        }

        /// <summary>
        /// csv 파일로 파장변환표 추출
        /// </summary>
        private void btnWLTable_Click(object sender, EventArgs e)
        {
            // Exports only when the table grid has rows.
            if (dgvGetWLTable.Rows.Count > 0)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "csv Files(*.csv)|*.csv|All Files(*.*)|*.*";
                dlg.FileName = "WLTable.csv";
                dlg.Title = "Please specify the location to save";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    System.IO.FileStream fs = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    System.IO.StreamWriter m_streamWriter = new System.IO.StreamWriter(fs);
                    // The file is one string: a title line, a blank line, a column header, then
                    // one "pixel,wavelength" line per row, all ending in "\n"; WriteLine then adds
                    // one more line break.
                    string Str = "[Wavelength Table]\n\n";
                    Str = Str + "Pixel,Wavelength(nm)\n";
                    // Values come from the grid cells, so the file holds the same four-decimal
                    // formatted text as the display.
                    for (int i = 0; i < dgvGetWLTable.Rows.Count; i++)
                        Str = Str + dgvGetWLTable.Rows[i].Cells[0].Value.ToString() + "," + dgvGetWLTable.Rows[i].Cells[1].Value.ToString() + "\n";
                    m_streamWriter.WriteLine(Str);

                    // Closing the writer also closes the underlying FileStream.
                    m_streamWriter.Close();
                }
            }
        }
        
    }
}
