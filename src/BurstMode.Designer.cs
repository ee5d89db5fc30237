namespace N_Series_SDK
{
    partial class BurstMode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chartDataList = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lbDataInfo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnMeasureStop = new System.Windows.Forms.Button();
            this.chkSyncTriggerMode = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnMeasureStart = new System.Windows.Forms.Button();
            this.nmDataCount = new System.Windows.Forms.NumericUpDown();
            this.btnGetDataFromMem = new System.Windows.Forms.Button();
            this.tbSlideDataList = new System.Windows.Forms.TrackBar();
            this.nmSelDataNum = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.txtStatusInfo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnGetSingleDataFromMem = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.chartDataList)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmDataCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSlideDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmSelDataNum)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartDataList
            // 
            chartArea1.AxisX.IsMarksNextToAxis = false;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelStyle.Format = "#";
            chartArea1.AxisX.Title = "Wavelength(nm)";
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsMarksNextToAxis = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.Title = "Intensity(cnts)";
            chartArea1.IsSameFontSizeForAllAxes = true;
            chartArea1.Name = "ChartArea1";
            this.chartDataList.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.chartDataList.Legends.Add(legend1);
            this.chartDataList.Location = new System.Drawing.Point(194, 2);
            this.chartDataList.Name = "chartDataList";
            series1.ChartArea = "ChartArea1";
            series1.Color = System.Drawing.Color.Blue;
            series1.Enabled = false;
            series1.IsXValueIndexed = true;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chartDataList.Series.Add(series1);
            this.chartDataList.Size = new System.Drawing.Size(588, 358);
            this.chartDataList.TabIndex = 1;
            this.chartDataList.Text = "chart1";
            // 
            // lbDataInfo
            // 
            this.lbDataInfo.Location = new System.Drawing.Point(698, 364);
            this.lbDataInfo.Name = "lbDataInfo";
            this.lbDataInfo.Size = new System.Drawing.Size(84, 23);
            this.lbDataInfo.TabIndex = 8;
            this.lbDataInfo.Text = "1000/1000";
            this.lbDataInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnMeasureStop);
            this.groupBox1.Controls.Add(this.chkSyncTriggerMode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnMeasureStart);
            this.groupBox1.Controls.Add(this.nmDataCount);
            this.groupBox1.Location = new System.Drawing.Point(2, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(191, 113);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Measure Start";
            // 
            // btnMeasureStop
            // 
            this.btnMeasureStop.Location = new System.Drawing.Point(105, 71);
            this.btnMeasureStop.Name = "btnMeasureStop";
            this.btnMeasureStop.Size = new System.Drawing.Size(75, 33);
            this.btnMeasureStop.TabIndex = 5;
            this.btnMeasureStop.Text = "Stop";
            this.btnMeasureStop.UseVisualStyleBackColor = true;
            this.btnMeasureStop.Click += new System.EventHandler(this.btnMeasureStop_Click);
            // 
            // chkSyncTriggerMode
            // 
            this.chkSyncTriggerMode.AutoSize = true;
            this.chkSyncTriggerMode.Location = new System.Drawing.Point(28, 47);
            this.chkSyncTriggerMode.Name = "chkSyncTriggerMode";
            this.chkSyncTriggerMode.Size = new System.Drawing.Size(143, 16);
            this.chkSyncTriggerMode.TabIndex = 4;
            this.chkSyncTriggerMode.Text = "Synchronous Trigger";
            this.chkSyncTriggerMode.UseVisualStyleBackColor = true;
            this.chkSyncTriggerMode.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "Data Count : ";
            // 
            // btnMeasureStart
            // 
            this.btnMeasureStart.Location = new System.Drawing.Point(16, 71);
            this.btnMeasureStart.Name = "btnMeasureStart";
            this.btnMeasureStart.Size = new System.Drawing.Size(75, 33);
            this.btnMeasureStart.TabIndex = 1;
            this.btnMeasureStart.Text = "Start";
            this.btnMeasureStart.UseVisualStyleBackColor = true;
            this.btnMeasureStart.Click += new System.EventHandler(this.btnMeasureStart_Click);
            // 
            // nmDataCount
            // 
            this.nmDataCount.Location = new System.Drawing.Point(95, 21);
            this.nmDataCount.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.nmDataCount.Name = "nmDataCount";
            this.nmDataCount.Size = new System.Drawing.Size(90, 21);
            this.nmDataCount.TabIndex = 0;
            this.nmDataCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btnGetDataFromMem
            // 
            this.btnGetDataFromMem.Location = new System.Drawing.Point(106, 16);
            this.btnGetDataFromMem.Name = "btnGetDataFromMem";
            this.btnGetDataFromMem.Size = new System.Drawing.Size(75, 40);
            this.btnGetDataFromMem.TabIndex = 2;
            this.btnGetDataFromMem.Text = "Get Data (All)";
            this.btnGetDataFromMem.UseVisualStyleBackColor = true;
            this.btnGetDataFromMem.Click += new System.EventHandler(this.btnGetDataFromMem_Click);
            // 
            // tbSlideDataList
            // 
            this.tbSlideDataList.Location = new System.Drawing.Point(278, 359);
            this.tbSlideDataList.Minimum = 1;
            this.tbSlideDataList.Name = "tbSlideDataList";
            this.tbSlideDataList.Size = new System.Drawing.Size(427, 45);
            this.tbSlideDataList.TabIndex = 10;
            this.tbSlideDataList.Value = 1;
            this.tbSlideDataList.ValueChanged += new System.EventHandler(this.tbSlideDataList_ValueChanged);
            // 
            // nmSelDataNum
            // 
            this.nmSelDataNum.Location = new System.Drawing.Point(194, 362);
            this.nmSelDataNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmSelDataNum.Name = "nmSelDataNum";
            this.nmSelDataNum.Size = new System.Drawing.Size(78, 21);
            this.nmSelDataNum.TabIndex = 11;
            this.nmSelDataNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmSelDataNum.ValueChanged += new System.EventHandler(this.nmSelDataNum_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnExport);
            this.groupBox2.Location = new System.Drawing.Point(2, 193);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(191, 79);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Save File";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(45, 22);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 43);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "Export Data CSV File";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtStatusInfo
            // 
            this.txtStatusInfo.Location = new System.Drawing.Point(1, 293);
            this.txtStatusInfo.MaxLength = 10000000;
            this.txtStatusInfo.Multiline = true;
            this.txtStatusInfo.Name = "txtStatusInfo";
            this.txtStatusInfo.ReadOnly = true;
            this.txtStatusInfo.Size = new System.Drawing.Size(191, 91);
            this.txtStatusInfo.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(41, 278);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 12);
            this.label9.TabIndex = 14;
            this.label9.Text = "#Operation Status#";
            // 
            // btnGetSingleDataFromMem
            // 
            this.btnGetSingleDataFromMem.Location = new System.Drawing.Point(17, 17);
            this.btnGetSingleDataFromMem.Name = "btnGetSingleDataFromMem";
            this.btnGetSingleDataFromMem.Size = new System.Drawing.Size(75, 40);
            this.btnGetSingleDataFromMem.TabIndex = 4;
            this.btnGetSingleDataFromMem.Text = "Get Data (Single)";
            this.btnGetSingleDataFromMem.UseVisualStyleBackColor = true;
            this.btnGetSingleDataFromMem.Click += new System.EventHandler(this.btnGetSingleDataFromMem_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnGetSingleDataFromMem);
            this.groupBox3.Controls.Add(this.btnGetDataFromMem);
            this.groupBox3.Location = new System.Drawing.Point(1, 123);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(191, 64);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Get Data From Memory";
            // 
            // BurstMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 385);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtStatusInfo);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.nmSelDataNum);
            this.Controls.Add(this.tbSlideDataList);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbDataInfo);
            this.Controls.Add(this.chartDataList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "BurstMode";
            this.Text = "Burst Mode Example";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BurstMode_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chartDataList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmDataCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSlideDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmSelDataNum)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chartDataList;
        private System.Windows.Forms.Label lbDataInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnGetDataFromMem;
        private System.Windows.Forms.Button btnMeasureStart;
        private System.Windows.Forms.NumericUpDown nmDataCount;
        private System.Windows.Forms.TrackBar tbSlideDataList;
        private System.Windows.Forms.NumericUpDown nmSelDataNum;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.TextBox txtStatusInfo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnGetSingleDataFromMem;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnMeasureStop;
        public System.Windows.Forms.CheckBox chkSyncTriggerMode;
    }
}
