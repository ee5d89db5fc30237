namespace N_Series_SDK
{
    partial class CalWavelength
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSetCoeff = new System.Windows.Forms.TabPage();
            this.dgvSetCoefficient = new System.Windows.Forms.DataGridView();
            this.columnSetOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSetCoefficient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReadMemCoeff = new System.Windows.Forms.Button();
            this.btnWriteMemCoeff = new System.Windows.Forms.Button();
            this.tabSetCalPoint = new System.Windows.Forms.TabPage();
            this.dgvSetCalPoint = new System.Windows.Forms.DataGridView();
            this.columnSetPixel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSetWL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReadMemPoint = new System.Windows.Forms.Button();
            this.btnWriteMemPoint = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvCurrentCalPoint = new System.Windows.Forms.DataGridView();
            this.columnCurrentPixel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCurrentWL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCurrentCoefficient = new System.Windows.Forms.DataGridView();
            this.columnCurrentOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCurrentCoefficient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnWLTable = new System.Windows.Forms.Button();
            this.cbSelWLTable = new System.Windows.Forms.ComboBox();
            this.dgvGetWLTable = new System.Windows.Forms.DataGridView();
            this.columnPixel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabSetCoeff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetCoefficient)).BeginInit();
            this.tabSetCalPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetCalPoint)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentCalPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentCoefficient)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGetWLTable)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSetCoeff);
            this.tabControl1.Controls.Add(this.tabSetCalPoint);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 17);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(379, 211);
            this.tabControl1.TabIndex = 0;
            // 
            // tabSetCoeff
            // 
            this.tabSetCoeff.Controls.Add(this.dgvSetCoefficient);
            this.tabSetCoeff.Controls.Add(this.btnReadMemCoeff);
            this.tabSetCoeff.Controls.Add(this.btnWriteMemCoeff);
            this.tabSetCoeff.Location = new System.Drawing.Point(4, 22);
            this.tabSetCoeff.Name = "tabSetCoeff";
            this.tabSetCoeff.Padding = new System.Windows.Forms.Padding(3);
            this.tabSetCoeff.Size = new System.Drawing.Size(371, 185);
            this.tabSetCoeff.TabIndex = 0;
            this.tabSetCoeff.Text = "Coefficient";
            this.tabSetCoeff.UseVisualStyleBackColor = true;
            // 
            // dgvSetCoefficient
            // 
            this.dgvSetCoefficient.AllowUserToResizeColumns = false;
            this.dgvSetCoefficient.AllowUserToResizeRows = false;
            this.dgvSetCoefficient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSetCoefficient.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSetOrder,
            this.columnSetCoefficient});
            this.dgvSetCoefficient.Location = new System.Drawing.Point(162, 16);
            this.dgvSetCoefficient.MultiSelect = false;
            this.dgvSetCoefficient.Name = "dgvSetCoefficient";
            this.dgvSetCoefficient.RowHeadersVisible = false;
            this.dgvSetCoefficient.RowTemplate.Height = 23;
            this.dgvSetCoefficient.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSetCoefficient.Size = new System.Drawing.Size(156, 159);
            this.dgvSetCoefficient.TabIndex = 1;
            // 
            // columnSetOrder
            // 
            this.columnSetOrder.HeaderText = "Order";
            this.columnSetOrder.Name = "columnSetOrder";
            this.columnSetOrder.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnSetOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnSetOrder.Width = 60;
            // 
            // columnSetCoefficient
            // 
            this.columnSetCoefficient.HeaderText = "Coefficient";
            this.columnSetCoefficient.Name = "columnSetCoefficient";
            this.columnSetCoefficient.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnSetCoefficient.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnSetCoefficient.Width = 75;
            // 
            // btnReadMemCoeff
            // 
            this.btnReadMemCoeff.Location = new System.Drawing.Point(49, 68);
            this.btnReadMemCoeff.Name = "btnReadMemCoeff";
            this.btnReadMemCoeff.Size = new System.Drawing.Size(78, 34);
            this.btnReadMemCoeff.TabIndex = 0;
            this.btnReadMemCoeff.Text = "Read Memory";
            this.btnReadMemCoeff.UseVisualStyleBackColor = true;
            this.btnReadMemCoeff.Click += new System.EventHandler(this.btnReadMemCoeff_Click);
            // 
            // btnWriteMemCoeff
            // 
            this.btnWriteMemCoeff.Location = new System.Drawing.Point(49, 16);
            this.btnWriteMemCoeff.Name = "btnWriteMemCoeff";
            this.btnWriteMemCoeff.Size = new System.Drawing.Size(78, 34);
            this.btnWriteMemCoeff.TabIndex = 0;
            this.btnWriteMemCoeff.Text = "Write Memory";
            this.btnWriteMemCoeff.UseVisualStyleBackColor = true;
            this.btnWriteMemCoeff.Click += new System.EventHandler(this.btnWriteMemCoeff_Click);
            // 
            // tabSetCalPoint
            // 
            this.tabSetCalPoint.Controls.Add(this.dgvSetCalPoint);
            this.tabSetCalPoint.Controls.Add(this.btnReadMemPoint);
            this.tabSetCalPoint.Controls.Add(this.btnWriteMemPoint);
            this.tabSetCalPoint.Location = new System.Drawing.Point(4, 22);
            this.tabSetCalPoint.Name = "tabSetCalPoint";
            this.tabSetCalPoint.Padding = new System.Windows.Forms.Padding(3);
            this.tabSetCalPoint.Size = new System.Drawing.Size(371, 185);
            this.tabSetCalPoint.TabIndex = 1;
            this.tabSetCalPoint.Text = "Cal Point";
            this.tabSetCalPoint.UseVisualStyleBackColor = true;
            // 
            // dgvSetCalPoint
            // 
            this.dgvSetCalPoint.AllowUserToResizeColumns = false;
            this.dgvSetCalPoint.AllowUserToResizeRows = false;
            this.dgvSetCalPoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSetCalPoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSetPixel,
            this.columnSetWL});
            this.dgvSetCalPoint.Location = new System.Drawing.Point(162, 16);
            this.dgvSetCalPoint.MultiSelect = false;
            this.dgvSetCalPoint.Name = "dgvSetCalPoint";
            this.dgvSetCalPoint.RowHeadersVisible = false;
            this.dgvSetCalPoint.RowTemplate.Height = 23;
            this.dgvSetCalPoint.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSetCalPoint.Size = new System.Drawing.Size(187, 163);
            this.dgvSetCalPoint.TabIndex = 1;
            // 
            // columnSetPixel
            // 
            this.columnSetPixel.HeaderText = "Pixel";
            this.columnSetPixel.Name = "columnSetPixel";
            this.columnSetPixel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnSetPixel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnSetPixel.Width = 60;
            // 
            // columnSetWL
            // 
            this.columnSetWL.HeaderText = "Wavelength(nm)";
            this.columnSetWL.Name = "columnSetWL";
            this.columnSetWL.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnSetWL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnSetWL.Width = 110;
            // 
            // btnReadMemPoint
            // 
            this.btnReadMemPoint.Location = new System.Drawing.Point(49, 68);
            this.btnReadMemPoint.Name = "btnReadMemPoint";
            this.btnReadMemPoint.Size = new System.Drawing.Size(78, 34);
            this.btnReadMemPoint.TabIndex = 0;
            this.btnReadMemPoint.Text = "Read Memory";
            this.btnReadMemPoint.UseVisualStyleBackColor = true;
            this.btnReadMemPoint.Click += new System.EventHandler(this.btnReadMemPoint_Click);
            // 
            // btnWriteMemPoint
            // 
            this.btnWriteMemPoint.Location = new System.Drawing.Point(49, 16);
            this.btnWriteMemPoint.Name = "btnWriteMemPoint";
            this.btnWriteMemPoint.Size = new System.Drawing.Size(78, 34);
            this.btnWriteMemPoint.TabIndex = 0;
            this.btnWriteMemPoint.Text = "Write Memory";
            this.btnWriteMemPoint.UseVisualStyleBackColor = true;
            this.btnWriteMemPoint.Click += new System.EventHandler(this.btnWriteMemPoint_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dgvCurrentCalPoint);
            this.groupBox1.Controls.Add(this.dgvCurrentCoefficient);
            this.groupBox1.Location = new System.Drawing.Point(6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(386, 238);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Current Calibration Memory";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(228, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Calibration Point";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "Coefficient";
            // 
            // dgvCurrentCalPoint
            // 
            this.dgvCurrentCalPoint.AllowUserToAddRows = false;
            this.dgvCurrentCalPoint.AllowUserToDeleteRows = false;
            this.dgvCurrentCalPoint.AllowUserToResizeColumns = false;
            this.dgvCurrentCalPoint.AllowUserToResizeRows = false;
            this.dgvCurrentCalPoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCurrentCalPoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnCurrentPixel,
            this.columnCurrentWL});
            this.dgvCurrentCalPoint.Location = new System.Drawing.Point(182, 44);
            this.dgvCurrentCalPoint.MultiSelect = false;
            this.dgvCurrentCalPoint.Name = "dgvCurrentCalPoint";
            this.dgvCurrentCalPoint.RowHeadersVisible = false;
            this.dgvCurrentCalPoint.RowTemplate.Height = 23;
            this.dgvCurrentCalPoint.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCurrentCalPoint.Size = new System.Drawing.Size(187, 178);
            this.dgvCurrentCalPoint.TabIndex = 1;
            // 
            // columnCurrentPixel
            // 
            this.columnCurrentPixel.HeaderText = "Pixel";
            this.columnCurrentPixel.Name = "columnCurrentPixel";
            this.columnCurrentPixel.ReadOnly = true;
            this.columnCurrentPixel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnCurrentPixel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnCurrentPixel.Width = 60;
            // 
            // columnCurrentWL
            // 
            this.columnCurrentWL.HeaderText = "Wavelength(nm)";
            this.columnCurrentWL.Name = "columnCurrentWL";
            this.columnCurrentWL.ReadOnly = true;
            this.columnCurrentWL.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnCurrentWL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnCurrentWL.Width = 130;
            // 
            // dgvCurrentCoefficient
            // 
            this.dgvCurrentCoefficient.AllowUserToAddRows = false;
            this.dgvCurrentCoefficient.AllowUserToDeleteRows = false;
            this.dgvCurrentCoefficient.AllowUserToResizeColumns = false;
            this.dgvCurrentCoefficient.AllowUserToResizeRows = false;
            this.dgvCurrentCoefficient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCurrentCoefficient.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnCurrentOrder,
            this.columnCurrentCoefficient});
            this.dgvCurrentCoefficient.Location = new System.Drawing.Point(6, 42);
            this.dgvCurrentCoefficient.MultiSelect = false;
            this.dgvCurrentCoefficient.Name = "dgvCurrentCoefficient";
            this.dgvCurrentCoefficient.RowHeadersVisible = false;
            this.dgvCurrentCoefficient.RowTemplate.Height = 23;
            this.dgvCurrentCoefficient.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCurrentCoefficient.Size = new System.Drawing.Size(157, 180);
            this.dgvCurrentCoefficient.TabIndex = 0;
            // 
            // columnCurrentOrder
            // 
            this.columnCurrentOrder.HeaderText = "Order";
            this.columnCurrentOrder.Name = "columnCurrentOrder";
            this.columnCurrentOrder.ReadOnly = true;
            this.columnCurrentOrder.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnCurrentOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnCurrentOrder.Width = 60;
            // 
            // columnCurrentCoefficient
            // 
            this.columnCurrentCoefficient.HeaderText = "Coefficient";
            this.columnCurrentCoefficient.Name = "columnCurrentCoefficient";
            this.columnCurrentCoefficient.ReadOnly = true;
            this.columnCurrentCoefficient.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnCurrentCoefficient.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tabControl1);
            this.groupBox2.Location = new System.Drawing.Point(7, 248);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(385, 231);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Write Memory";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnWLTable);
            this.groupBox3.Controls.Add(this.cbSelWLTable);
            this.groupBox3.Controls.Add(this.dgvGetWLTable);
            this.groupBox3.Location = new System.Drawing.Point(398, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(201, 474);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Get Wavelength Table";
            // 
            // btnWLTable
            // 
            this.btnWLTable.Location = new System.Drawing.Point(100, 444);
            this.btnWLTable.Name = "btnWLTable";
            this.btnWLTable.Size = new System.Drawing.Size(94, 23);
            this.btnWLTable.TabIndex = 2;
            this.btnWLTable.Text = "Export .csv";
            this.btnWLTable.UseVisualStyleBackColor = true;
            this.btnWLTable.Click += new System.EventHandler(this.btnWLTable_Click);
            // 
            // cbSelWLTable
            // 
            this.cbSelWLTable.FormattingEnabled = true;
            this.cbSelWLTable.Items.AddRange(new object[] {
            "Coefficient Memory WL Table",
            "Cal Point Memory WL Table"});
            this.cbSelWLTable.Location = new System.Drawing.Point(8, 16);
            this.cbSelWLTable.Name = "cbSelWLTable";
            this.cbSelWLTable.Size = new System.Drawing.Size(186, 20);
            this.cbSelWLTable.TabIndex = 1;
            this.cbSelWLTable.SelectedIndexChanged += new System.EventHandler(this.cbSelWLTable_SelectedIndexChanged);
            // 
            // dgvGetWLTable
            // 
            this.dgvGetWLTable.AllowUserToAddRows = false;
            this.dgvGetWLTable.AllowUserToDeleteRows = false;
            this.dgvGetWLTable.AllowUserToResizeColumns = false;
            this.dgvGetWLTable.AllowUserToResizeRows = false;
            this.dgvGetWLTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGetWLTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnPixel,
            this.columnWL});
            this.dgvGetWLTable.Location = new System.Drawing.Point(8, 37);
            this.dgvGetWLTable.MultiSelect = false;
            this.dgvGetWLTable.Name = "dgvGetWLTable";
            this.dgvGetWLTable.RowHeadersVisible = false;
            this.dgvGetWLTable.RowTemplate.Height = 23;
            this.dgvGetWLTable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvGetWLTable.Size = new System.Drawing.Size(186, 403);
            this.dgvGetWLTable.TabIndex = 0;
            // 
            // columnPixel
            // 
            this.columnPixel.HeaderText = "Pixel";
            this.columnPixel.Name = "columnPixel";
            this.columnPixel.ReadOnly = true;
            this.columnPixel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnPixel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnPixel.Width = 60;
            // 
            // columnWL
            // 
            this.columnWL.HeaderText = "Wavelength(nm)";
            this.columnWL.Name = "columnWL";
            this.columnWL.ReadOnly = true;
            this.columnWL.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnWL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnWL.Width = 130;
            // 
            // CalWavelength
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 489);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CalWavelength";
            this.Text = "CalWavelength";
            this.tabControl1.ResumeLayout(false);
            this.tabSetCoeff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetCoefficient)).EndInit();
            this.tabSetCalPoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetCalPoint)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentCalPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentCoefficient)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGetWLTable)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSetCoeff;
        private System.Windows.Forms.TabPage tabSetCalPoint;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvCurrentCalPoint;
        private System.Windows.Forms.DataGridView dgvCurrentCoefficient;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgvGetWLTable;
        private System.Windows.Forms.ComboBox cbSelWLTable;
        private System.Windows.Forms.DataGridView dgvSetCoefficient;
        private System.Windows.Forms.Button btnReadMemCoeff;
        private System.Windows.Forms.Button btnWriteMemCoeff;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCurrentOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCurrentCoefficient;
        private System.Windows.Forms.Button btnWLTable;
        private System.Windows.Forms.DataGridView dgvSetCalPoint;
        private System.Windows.Forms.Button btnReadMemPoint;
        private System.Windows.Forms.Button btnWriteMemPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSetPixel;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSetWL;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCurrentPixel;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCurrentWL;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPixel;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnWL;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSetOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSetCoefficient;
    }
}
