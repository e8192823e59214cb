namespace LB_SmartVision.Forms.Pages.LEDLightSourceControlPage
{
    partial class LEDLightSourceControlEditPage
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
            this.grpLEDControl = new ReaLTaiizor.Controls.ParrotGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.cobParityBit = new Sunny.UI.UIComboBox();
            this.cobStopBit = new Sunny.UI.UIComboBox();
            this.cobDataBit = new Sunny.UI.UIComboBox();
            this.cobBaudRate = new Sunny.UI.UIComboBox();
            this.lbPortName = new ReaLTaiizor.Controls.BigLabel();
            this.lbBaudRate = new ReaLTaiizor.Controls.BigLabel();
            this.lbDataBit = new ReaLTaiizor.Controls.BigLabel();
            this.lbStopBit = new ReaLTaiizor.Controls.BigLabel();
            this.lbParityBit = new ReaLTaiizor.Controls.BigLabel();
            this.cobPortName = new Sunny.UI.UIComboBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClosePort = new ReaLTaiizor.Controls.HopeButton();
            this.btnOpenPort = new ReaLTaiizor.Controls.HopeButton();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lbStatus = new ReaLTaiizor.Controls.BigLabel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.grbReceive = new System.Windows.Forms.GroupBox();
            this.rtxtReceive = new System.Windows.Forms.RichTextBox();
            this.grbSend = new System.Windows.Forms.GroupBox();
            this.rtxtSend = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.grbLEDluminosity = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nupdSetValueCH3 = new System.Windows.Forms.NumericUpDown();
            this.nupdSetValueCH4 = new System.Windows.Forms.NumericUpDown();
            this.nupdSetValueCH2 = new System.Windows.Forms.NumericUpDown();
            this.nupdSetValueCH1 = new System.Windows.Forms.NumericUpDown();
            this.trackBarCH1 = new System.Windows.Forms.TrackBar();
            this.trackBarCH2 = new System.Windows.Forms.TrackBar();
            this.trackBarCH3 = new System.Windows.Forms.TrackBar();
            this.trackBarCH4 = new System.Windows.Forms.TrackBar();
            this.通道1 = new System.Windows.Forms.Label();
            this.通道4 = new System.Windows.Forms.Label();
            this.通道2 = new System.Windows.Forms.Label();
            this.通道3 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSerialPortRemove = new ReaLTaiizor.Controls.HopeButton();
            this.btnSerialPortSave = new ReaLTaiizor.Controls.HopeButton();
            this.btnSerialPortAdd = new ReaLTaiizor.Controls.HopeButton();
            this.grpLEDControl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.grbReceive.SuspendLayout();
            this.grbSend.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.grbLEDluminosity.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSetValueCH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSetValueCH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSetValueCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSetValueCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLEDControl
            // 
            this.grpLEDControl.BorderColor = System.Drawing.Color.DodgerBlue;
            this.grpLEDControl.BorderWidth = 1;
            this.grpLEDControl.Controls.Add(this.tableLayoutPanel1);
            this.grpLEDControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLEDControl.Font = new System.Drawing.Font("宋体", 12F);
            this.grpLEDControl.Location = new System.Drawing.Point(0, 0);
            this.grpLEDControl.Name = "grpLEDControl";
            this.grpLEDControl.ShowText = true;
            this.grpLEDControl.Size = new System.Drawing.Size(866, 580);
            this.grpLEDControl.TabIndex = 0;
            this.grpLEDControl.TabStop = false;
            this.grpLEDControl.Text = "光源控制配置";
            this.grpLEDControl.TextColor = System.Drawing.Color.DodgerBlue;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(860, 555);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel8, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(854, 504);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.uiGroupBox1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel9, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(334, 498);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.tableLayoutPanel5);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.FillColor = System.Drawing.Color.FromArgb(32, 41, 50);
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.ForeColor = System.Drawing.Color.White;
            this.uiGroupBox1.Location = new System.Drawing.Point(4, 5);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(326, 250);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "串口设置：";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel5.Controls.Add(this.cobParityBit, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.cobStopBit, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.cobDataBit, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.cobBaudRate, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbPortName, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbBaudRate, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbDataBit, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.lbStopBit, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.lbParityBit, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.cobPortName, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 32);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 5;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(326, 218);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // cobParityBit
            // 
            this.cobParityBit.DataSource = null;
            this.cobParityBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobParityBit.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cobParityBit.FillColor = System.Drawing.Color.FromArgb(32, 41, 50);
            this.cobParityBit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cobParityBit.ForeColor = System.Drawing.Color.White;
            this.cobParityBit.ItemHoverColor = System.Drawing.Color.FromArgb(155, 200, 255);
            this.cobParityBit.ItemSelectForeColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.cobParityBit.Location = new System.Drawing.Point(134, 177);
            this.cobParityBit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cobParityBit.MinimumSize = new System.Drawing.Size(63, 0);
            this.cobParityBit.Name = "cobParityBit";
            this.cobParityBit.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cobParityBit.Size = new System.Drawing.Size(188, 36);
            this.cobParityBit.SymbolSize = 24;
            this.cobParityBit.TabIndex = 9;
            this.cobParityBit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cobParityBit.Watermark = "";
            this.cobParityBit.SelectedIndexChanged += new System.EventHandler(this.cobParityBit_SelectedIndexChanged);
            // 
            // cobStopBit
            // 
            this.cobStopBit.DataSource = null;
            this.cobStopBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobStopBit.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cobStopBit.FillColor = System.Drawing.Color.FromArgb(32, 41, 50);
            this.cobStopBit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cobStopBit.ForeColor = System.Drawing.Color.White;
            this.cobStopBit.ItemHoverColor = System.Drawing.Color.FromArgb(155, 200, 255);
            this.cobStopBit.ItemSelectForeColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.cobStopBit.Location = new System.Drawing.Point(134, 134);
            this.cobStopBit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cobStopBit.MinimumSize = new System.Drawing.Size(63, 0);
            this.cobStopBit.Name = "cobStopBit";
            this.cobStopBit.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cobStopBit.Size = new System.Drawing.Size(188, 33);
            this.cobStopBit.SymbolSize = 24;
            this.cobStopBit.TabIndex = 8;
            this.cobStopBit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cobStopBit.Watermark = "";
            this.cobStopBit.SelectedIndexChanged += new System.EventHandler(this.cobStopBit_SelectedIndexChanged);
            // 
            // cobDataBit
            // 
            this.cobDataBit.DataSource = null;
            this.cobDataBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobDataBit.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cobDataBit.FillColor = System.Drawing.Color.FromArgb(32, 41, 50);
            this.cobDataBit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cobDataBit.ForeColor = System.Drawing.Color.White;
            this.cobDataBit.ItemHoverColor = System.Drawing.Color.FromArgb(155, 200, 255);
            this.cobDataBit.Items.AddRange(new object[] {
            "8"});
            this.cobDataBit.ItemSelectForeColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.cobDataBit.Location = new System.Drawing.Point(134, 91);
            this.cobDataBit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cobDataBit.MinimumSize = new System.Drawing.Size(63, 0);
            this.cobDataBit.Name = "cobDataBit";
            this.cobDataBit.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cobDataBit.Size = new System.Drawing.Size(188, 33);
            this.cobDataBit.SymbolSize = 24;
            this.cobDataBit.TabIndex = 7;
            this.cobDataBit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cobDataBit.Watermark = "";
            this.cobDataBit.SelectedIndexChanged += new System.EventHandler(this.cobDataBit_SelectedIndexChanged);
            // 
            // cobBaudRate
            // 
            this.cobBaudRate.DataSource = null;
            this.cobBaudRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobBaudRate.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cobBaudRate.FillColor = System.Drawing.Color.FromArgb(32, 41, 50);
            this.cobBaudRate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cobBaudRate.ForeColor = System.Drawing.Color.White;
            this.cobBaudRate.ItemHoverColor = System.Drawing.Color.FromArgb(155, 200, 255);
            this.cobBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "115200"});
            this.cobBaudRate.ItemSelectForeColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.cobBaudRate.Location = new System.Drawing.Point(134, 48);
            this.cobBaudRate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cobBaudRate.MinimumSize = new System.Drawing.Size(63, 0);
            this.cobBaudRate.Name = "cobBaudRate";
            this.cobBaudRate.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cobBaudRate.Size = new System.Drawing.Size(188, 33);
            this.cobBaudRate.SymbolSize = 24;
            this.cobBaudRate.TabIndex = 6;
            this.cobBaudRate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cobBaudRate.Watermark = "";
            this.cobBaudRate.SelectedIndexChanged += new System.EventHandler(this.cobBaudRate_SelectedIndexChanged);
            // 
            // lbPortName
            // 
            this.lbPortName.AutoSize = true;
            this.lbPortName.BackColor = System.Drawing.Color.Transparent;
            this.lbPortName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPortName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPortName.ForeColor = System.Drawing.Color.White;
            this.lbPortName.Location = new System.Drawing.Point(3, 0);
            this.lbPortName.Name = "lbPortName";
            this.lbPortName.Size = new System.Drawing.Size(124, 43);
            this.lbPortName.TabIndex = 0;
            this.lbPortName.Text = "端口号：";
            this.lbPortName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBaudRate
            // 
            this.lbBaudRate.AutoSize = true;
            this.lbBaudRate.BackColor = System.Drawing.Color.Transparent;
            this.lbBaudRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBaudRate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBaudRate.ForeColor = System.Drawing.Color.White;
            this.lbBaudRate.Location = new System.Drawing.Point(3, 43);
            this.lbBaudRate.Name = "lbBaudRate";
            this.lbBaudRate.Size = new System.Drawing.Size(124, 43);
            this.lbBaudRate.TabIndex = 1;
            this.lbBaudRate.Text = "波特率：";
            this.lbBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDataBit
            // 
            this.lbDataBit.AutoSize = true;
            this.lbDataBit.BackColor = System.Drawing.Color.Transparent;
            this.lbDataBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDataBit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDataBit.ForeColor = System.Drawing.Color.White;
            this.lbDataBit.Location = new System.Drawing.Point(3, 86);
            this.lbDataBit.Name = "lbDataBit";
            this.lbDataBit.Size = new System.Drawing.Size(124, 43);
            this.lbDataBit.TabIndex = 2;
            this.lbDataBit.Text = "数据位：";
            this.lbDataBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStopBit
            // 
            this.lbStopBit.AutoSize = true;
            this.lbStopBit.BackColor = System.Drawing.Color.Transparent;
            this.lbStopBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStopBit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStopBit.ForeColor = System.Drawing.Color.White;
            this.lbStopBit.Location = new System.Drawing.Point(3, 129);
            this.lbStopBit.Name = "lbStopBit";
            this.lbStopBit.Size = new System.Drawing.Size(124, 43);
            this.lbStopBit.TabIndex = 3;
            this.lbStopBit.Text = "停止位：";
            this.lbStopBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbParityBit
            // 
            this.lbParityBit.AutoSize = true;
            this.lbParityBit.BackColor = System.Drawing.Color.Transparent;
            this.lbParityBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbParityBit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbParityBit.ForeColor = System.Drawing.Color.White;
            this.lbParityBit.Location = new System.Drawing.Point(3, 172);
            this.lbParityBit.Name = "lbParityBit";
            this.lbParityBit.Size = new System.Drawing.Size(124, 46);
            this.lbParityBit.TabIndex = 4;
            this.lbParityBit.Text = "校验位：";
            this.lbParityBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cobPortName
            // 
            this.cobPortName.DataSource = null;
            this.cobPortName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobPortName.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cobPortName.FillColor = System.Drawing.Color.FromArgb(32, 41, 50);
            this.cobPortName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cobPortName.ForeColor = System.Drawing.Color.White;
            this.cobPortName.ItemHoverColor = System.Drawing.Color.FromArgb(155, 200, 255);
            this.cobPortName.ItemSelectForeColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.cobPortName.Location = new System.Drawing.Point(134, 5);
            this.cobPortName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cobPortName.MinimumSize = new System.Drawing.Size(63, 0);
            this.cobPortName.Name = "cobPortName";
            this.cobPortName.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cobPortName.Size = new System.Drawing.Size(188, 33);
            this.cobPortName.SymbolSize = 24;
            this.cobPortName.TabIndex = 5;
            this.cobPortName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cobPortName.Watermark = "";
            this.cobPortName.SelectedIndexChanged += new System.EventHandler(this.cobPortName_SelectedIndexChanged);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.btnClosePort, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnOpenPort, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 263);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(328, 39);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // btnClosePort
            // 
            this.btnClosePort.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            this.btnClosePort.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.btnClosePort.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            this.btnClosePort.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnClosePort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClosePort.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnClosePort.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.btnClosePort.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            this.btnClosePort.Location = new System.Drawing.Point(167, 3);
            this.btnClosePort.Name = "btnClosePort";
            this.btnClosePort.PrimaryColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.btnClosePort.Size = new System.Drawing.Size(158, 33);
            this.btnClosePort.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.btnClosePort.TabIndex = 3;
            this.btnClosePort.Text = "关闭串口";
            this.btnClosePort.TextColor = System.Drawing.Color.White;
            this.btnClosePort.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            this.btnClosePort.Click += new System.EventHandler(this.btnClosePort_Click);
            // 
            // btnOpenPort
            // 
            this.btnOpenPort.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            this.btnOpenPort.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.btnOpenPort.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            this.btnOpenPort.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnOpenPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenPort.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnOpenPort.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.btnOpenPort.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            this.btnOpenPort.Location = new System.Drawing.Point(3, 3);
            this.btnOpenPort.Name = "btnOpenPort";
            this.btnOpenPort.PrimaryColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.btnOpenPort.Size = new System.Drawing.Size(158, 33);
            this.btnOpenPort.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.btnOpenPort.TabIndex = 2;
            this.btnOpenPort.Text = "打开串口";
            this.btnOpenPort.TextColor = System.Drawing.Color.White;
            this.btnOpenPort.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            this.btnOpenPort.Click += new System.EventHandler(this.btnOpenPort_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.lbStatus, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 468);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(328, 27);
            this.tableLayoutPanel7.TabIndex = 2;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStatus.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbStatus.ForeColor = System.Drawing.Color.White;
            this.lbStatus.Location = new System.Drawing.Point(3, 0);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(322, 27);
            this.lbStatus.TabIndex = 0;
            this.lbStatus.Text = "状态：";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Controls.Add(this.grbReceive, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.grbSend, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 308);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(328, 154);
            this.tableLayoutPanel9.TabIndex = 3;
            // 
            // grbReceive
            // 
            this.grbReceive.Controls.Add(this.rtxtReceive);
            this.grbReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbReceive.ForeColor = System.Drawing.SystemColors.Control;
            this.grbReceive.Location = new System.Drawing.Point(3, 80);
            this.grbReceive.Name = "grbReceive";
            this.grbReceive.Size = new System.Drawing.Size(322, 71);
            this.grbReceive.TabIndex = 1;
            this.grbReceive.TabStop = false;
            this.grbReceive.Text = "接收：";
            // 
            // rtxtReceive
            // 
            this.rtxtReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtReceive.Location = new System.Drawing.Point(3, 22);
            this.rtxtReceive.Name = "rtxtReceive";
            this.rtxtReceive.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.rtxtReceive.Size = new System.Drawing.Size(316, 46);
            this.rtxtReceive.TabIndex = 1;
            this.rtxtReceive.Text = "";
            // 
            // grbSend
            // 
            this.grbSend.Controls.Add(this.rtxtSend);
            this.grbSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbSend.ForeColor = System.Drawing.SystemColors.Control;
            this.grbSend.Location = new System.Drawing.Point(3, 3);
            this.grbSend.Name = "grbSend";
            this.grbSend.Size = new System.Drawing.Size(322, 71);
            this.grbSend.TabIndex = 0;
            this.grbSend.TabStop = false;
            this.grbSend.Text = "发送：";
            // 
            // rtxtSend
            // 
            this.rtxtSend.BackColor = System.Drawing.Color.White;
            this.rtxtSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtSend.Location = new System.Drawing.Point(3, 22);
            this.rtxtSend.Name = "rtxtSend";
            this.rtxtSend.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.rtxtSend.Size = new System.Drawing.Size(316, 46);
            this.rtxtSend.TabIndex = 0;
            this.rtxtSend.Text = "";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Controls.Add(this.grbLEDluminosity, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.dataGridView1, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(343, 3);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(508, 498);
            this.tableLayoutPanel8.TabIndex = 1;
            // 
            // grbLEDluminosity
            // 
            this.grbLEDluminosity.Controls.Add(this.tableLayoutPanel10);
            this.grbLEDluminosity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbLEDluminosity.ForeColor = System.Drawing.SystemColors.Control;
            this.grbLEDluminosity.Location = new System.Drawing.Point(3, 201);
            this.grbLEDluminosity.Name = "grbLEDluminosity";
            this.grbLEDluminosity.Size = new System.Drawing.Size(502, 294);
            this.grbLEDluminosity.TabIndex = 2;
            this.grbLEDluminosity.TabStop = false;
            this.grbLEDluminosity.Text = "亮度设置：";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 375F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 22);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(496, 269);
            this.tableLayoutPanel10.TabIndex = 32;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.nupdSetValueCH3);
            this.panel1.Controls.Add(this.nupdSetValueCH4);
            this.panel1.Controls.Add(this.nupdSetValueCH2);
            this.panel1.Controls.Add(this.nupdSetValueCH1);
            this.panel1.Controls.Add(this.trackBarCH1);
            this.panel1.Controls.Add(this.trackBarCH2);
            this.panel1.Controls.Add(this.trackBarCH3);
            this.panel1.Controls.Add(this.trackBarCH4);
            this.panel1.Controls.Add(this.通道1);
            this.panel1.Controls.Add(this.通道4);
            this.panel1.Controls.Add(this.通道2);
            this.panel1.Controls.Add(this.通道3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(369, 263);
            this.panel1.TabIndex = 0;
            // 
            // nupdSetValueCH3
            // 
            this.nupdSetValueCH3.Location = new System.Drawing.Point(300, 138);
            this.nupdSetValueCH3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdSetValueCH3.Name = "nupdSetValueCH3";
            this.nupdSetValueCH3.Size = new System.Drawing.Size(57, 26);
            this.nupdSetValueCH3.TabIndex = 1;
            this.nupdSetValueCH3.ValueChanged += new System.EventHandler(this.nupdSetValueCH3_ValueChanged);
            // 
            // nupdSetValueCH4
            // 
            this.nupdSetValueCH4.Location = new System.Drawing.Point(300, 203);
            this.nupdSetValueCH4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdSetValueCH4.Name = "nupdSetValueCH4";
            this.nupdSetValueCH4.Size = new System.Drawing.Size(57, 26);
            this.nupdSetValueCH4.TabIndex = 1;
            this.nupdSetValueCH4.ValueChanged += new System.EventHandler(this.nupdSetValueCH4_ValueChanged);
            // 
            // nupdSetValueCH2
            // 
            this.nupdSetValueCH2.Location = new System.Drawing.Point(300, 75);
            this.nupdSetValueCH2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdSetValueCH2.Name = "nupdSetValueCH2";
            this.nupdSetValueCH2.Size = new System.Drawing.Size(57, 26);
            this.nupdSetValueCH2.TabIndex = 1;
            this.nupdSetValueCH2.ValueChanged += new System.EventHandler(this.nupdSetValueCH2_ValueChanged);
            // 
            // nupdSetValueCH1
            // 
            this.nupdSetValueCH1.Location = new System.Drawing.Point(300, 12);
            this.nupdSetValueCH1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdSetValueCH1.Name = "nupdSetValueCH1";
            this.nupdSetValueCH1.Size = new System.Drawing.Size(57, 26);
            this.nupdSetValueCH1.TabIndex = 1;
            this.nupdSetValueCH1.ValueChanged += new System.EventHandler(this.nupdSetValueCH1_ValueChanged);
            // 
            // trackBarCH1
            // 
            this.trackBarCH1.Location = new System.Drawing.Point(62, 12);
            this.trackBarCH1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.trackBarCH1.Maximum = 255;
            this.trackBarCH1.Name = "trackBarCH1";
            this.trackBarCH1.Size = new System.Drawing.Size(228, 45);
            this.trackBarCH1.TabIndex = 20;
            this.trackBarCH1.Scroll += new System.EventHandler(this.trackBarCH1_Scroll);
            // 
            // trackBarCH2
            // 
            this.trackBarCH2.Location = new System.Drawing.Point(62, 75);
            this.trackBarCH2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.trackBarCH2.Maximum = 255;
            this.trackBarCH2.Name = "trackBarCH2";
            this.trackBarCH2.Size = new System.Drawing.Size(228, 45);
            this.trackBarCH2.TabIndex = 21;
            this.trackBarCH2.Scroll += new System.EventHandler(this.trackBarCH2_Scroll);
            // 
            // trackBarCH3
            // 
            this.trackBarCH3.Location = new System.Drawing.Point(62, 138);
            this.trackBarCH3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.trackBarCH3.Maximum = 255;
            this.trackBarCH3.Name = "trackBarCH3";
            this.trackBarCH3.Size = new System.Drawing.Size(228, 45);
            this.trackBarCH3.TabIndex = 22;
            this.trackBarCH3.Scroll += new System.EventHandler(this.trackBarCH3_Scroll);
            // 
            // trackBarCH4
            // 
            this.trackBarCH4.Location = new System.Drawing.Point(62, 203);
            this.trackBarCH4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.trackBarCH4.Maximum = 255;
            this.trackBarCH4.Name = "trackBarCH4";
            this.trackBarCH4.Size = new System.Drawing.Size(228, 45);
            this.trackBarCH4.TabIndex = 23;
            this.trackBarCH4.Scroll += new System.EventHandler(this.trackBarCH4_Scroll);
            // 
            // 通道1
            // 
            this.通道1.AutoSize = true;
            this.通道1.Location = new System.Drawing.Point(11, 12);
            this.通道1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.通道1.Name = "通道1";
            this.通道1.Size = new System.Drawing.Size(47, 16);
            this.通道1.TabIndex = 24;
            this.通道1.Text = "通道1";
            // 
            // 通道4
            // 
            this.通道4.AutoSize = true;
            this.通道4.Location = new System.Drawing.Point(11, 203);
            this.通道4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.通道4.Name = "通道4";
            this.通道4.Size = new System.Drawing.Size(47, 16);
            this.通道4.TabIndex = 27;
            this.通道4.Text = "通道4";
            // 
            // 通道2
            // 
            this.通道2.AutoSize = true;
            this.通道2.Location = new System.Drawing.Point(11, 75);
            this.通道2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.通道2.Name = "通道2";
            this.通道2.Size = new System.Drawing.Size(47, 16);
            this.通道2.TabIndex = 25;
            this.通道2.Text = "通道2";
            // 
            // 通道3
            // 
            this.通道3.AutoSize = true;
            this.通道3.Location = new System.Drawing.Point(11, 138);
            this.通道3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.通道3.Name = "通道3";
            this.通道3.Size = new System.Drawing.Size(47, 16);
            this.通道3.TabIndex = 26;
            this.通道3.Text = "通道3";
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(32, 41, 50);
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(32, 41, 50);
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(502, 192);
            this.dataGridView1.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel4.Controls.Add(this.btnSerialPortRemove, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnSerialPortSave, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnSerialPortAdd, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(457, 513);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(400, 39);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // btnSerialPortRemove
            // 
            this.btnSerialPortRemove.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            this.btnSerialPortRemove.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.btnSerialPortRemove.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            this.btnSerialPortRemove.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSerialPortRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSerialPortRemove.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnSerialPortRemove.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.btnSerialPortRemove.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            this.btnSerialPortRemove.Location = new System.Drawing.Point(203, 3);
            this.btnSerialPortRemove.Name = "btnSerialPortRemove";
            this.btnSerialPortRemove.PrimaryColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.btnSerialPortRemove.Size = new System.Drawing.Size(94, 33);
            this.btnSerialPortRemove.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.btnSerialPortRemove.TabIndex = 1;
            this.btnSerialPortRemove.Text = "移除";
            this.btnSerialPortRemove.TextColor = System.Drawing.Color.White;
            this.btnSerialPortRemove.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            this.btnSerialPortRemove.Click += new System.EventHandler(this.btnSerialPortRemove_Click);
            // 
            // btnSerialPortSave
            // 
            this.btnSerialPortSave.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            this.btnSerialPortSave.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.btnSerialPortSave.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            this.btnSerialPortSave.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSerialPortSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSerialPortSave.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnSerialPortSave.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.btnSerialPortSave.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            this.btnSerialPortSave.Location = new System.Drawing.Point(303, 3);
            this.btnSerialPortSave.Name = "btnSerialPortSave";
            this.btnSerialPortSave.PrimaryColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.btnSerialPortSave.Size = new System.Drawing.Size(94, 33);
            this.btnSerialPortSave.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.btnSerialPortSave.TabIndex = 0;
            this.btnSerialPortSave.Text = "保存";
            this.btnSerialPortSave.TextColor = System.Drawing.Color.White;
            this.btnSerialPortSave.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            this.btnSerialPortSave.Click += new System.EventHandler(this.btnSerialPortSave_Click);
            // 
            // btnSerialPortAdd
            // 
            this.btnSerialPortAdd.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            this.btnSerialPortAdd.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.btnSerialPortAdd.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            this.btnSerialPortAdd.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSerialPortAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSerialPortAdd.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnSerialPortAdd.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.btnSerialPortAdd.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            this.btnSerialPortAdd.Location = new System.Drawing.Point(103, 3);
            this.btnSerialPortAdd.Name = "btnSerialPortAdd";
            this.btnSerialPortAdd.PrimaryColor = System.Drawing.Color.FromArgb(64, 158, 255);
            this.btnSerialPortAdd.Size = new System.Drawing.Size(94, 33);
            this.btnSerialPortAdd.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.btnSerialPortAdd.TabIndex = 1;
            this.btnSerialPortAdd.Text = "添加";
            this.btnSerialPortAdd.TextColor = System.Drawing.Color.White;
            this.btnSerialPortAdd.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            this.btnSerialPortAdd.Click += new System.EventHandler(this.btnSerialPortAdd_Click);
            // 
            // LEDLightSourceControlEditPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(32, 41, 50);
            this.Controls.Add(this.grpLEDControl);
            this.Name = "LEDLightSourceControlEditPage";
            this.Size = new System.Drawing.Size(866, 580);
            this.Load += new System.EventHandler(this.LEDLightSourceControlEditPage_Load);
            this.Resize += new System.EventHandler(this.LEDLightSourceControlEditPage_Resize);
            this.grpLEDControl.ResumeLayout(false);
            this.grpLEDControl.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.grbReceive.ResumeLayout(false);
            this.grbSend.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.grbLEDluminosity.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSetValueCH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSetValueCH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSetValueCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSetValueCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ReaLTaiizor.Controls.ParrotGroupBox grpLEDControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private ReaLTaiizor.Controls.HopeButton btnSerialPortSave;
        private ReaLTaiizor.Controls.HopeButton btnSerialPortRemove;
        private ReaLTaiizor.Controls.HopeButton btnSerialPortAdd;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private ReaLTaiizor.Controls.BigLabel lbPortName;
        private ReaLTaiizor.Controls.BigLabel lbBaudRate;
        private ReaLTaiizor.Controls.BigLabel lbDataBit;
        private ReaLTaiizor.Controls.BigLabel lbStopBit;
        private ReaLTaiizor.Controls.BigLabel lbParityBit;
        private Sunny.UI.UIComboBox cobParityBit;
        private Sunny.UI.UIComboBox cobStopBit;
        private Sunny.UI.UIComboBox cobDataBit;
        private Sunny.UI.UIComboBox cobBaudRate;
        private Sunny.UI.UIComboBox cobPortName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private ReaLTaiizor.Controls.HopeButton btnClosePort;
        private ReaLTaiizor.Controls.HopeButton btnOpenPort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private ReaLTaiizor.Controls.BigLabel lbStatus;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.GroupBox grbSend;
        private System.Windows.Forms.GroupBox grbReceive;
        private System.Windows.Forms.RichTextBox rtxtReceive;
        private System.Windows.Forms.RichTextBox rtxtSend;
        private System.Windows.Forms.GroupBox grbLEDluminosity;
        private System.Windows.Forms.Label 通道4;
        private System.Windows.Forms.Label 通道3;
        private System.Windows.Forms.Label 通道2;
        private System.Windows.Forms.Label 通道1;
        private System.Windows.Forms.TrackBar trackBarCH4;
        private System.Windows.Forms.TrackBar trackBarCH3;
        private System.Windows.Forms.TrackBar trackBarCH2;
        private System.Windows.Forms.TrackBar trackBarCH1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown nupdSetValueCH1;
        private System.Windows.Forms.NumericUpDown nupdSetValueCH3;
        private System.Windows.Forms.NumericUpDown nupdSetValueCH4;
        private System.Windows.Forms.NumericUpDown nupdSetValueCH2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
    }
}
