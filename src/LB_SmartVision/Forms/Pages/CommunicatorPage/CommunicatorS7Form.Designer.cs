namespace LB_SmartVision.Forms.Pages.CommunicatorPage
{
    partial class CommunicatorS7Form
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicatorS7Form));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            dgvSignals = new System.Windows.Forms.DataGridView();
            contextMenuSignal = new System.Windows.Forms.ContextMenuStrip(components);
            menuReadSignal = new System.Windows.Forms.ToolStripMenuItem();
            menuWriteSignal = new System.Windows.Forms.ToolStripMenuItem();
            grpReceive = new System.Windows.Forms.GroupBox();
            txtReceiveMsg = new System.Windows.Forms.TextBox();
            grpSetting = new System.Windows.Forms.GroupBox();
            btnConfig = new System.Windows.Forms.Button();
            btnReadAll = new System.Windows.Forms.Button();
            btnWriteAll = new System.Windows.Forms.Button();
            lblStatus = new Sunny.UI.UILabel();
            cmbType = new System.Windows.Forms.ComboBox();
            txtIP = new System.Windows.Forms.TextBox();
            txtPort = new System.Windows.Forms.TextBox();
            lblPort = new System.Windows.Forms.Label();
            cmbIP = new System.Windows.Forms.ComboBox();
            lblType = new System.Windows.Forms.Label();
            lblIP = new System.Windows.Forms.Label();
            themeForm_Communicator = new ReaLTaiizor.Forms.ThemeForm();
            controlBox1 = new ReaLTaiizor.Controls.ControlBox();
            panel_CommunicatorForm = new System.Windows.Forms.Panel();
            tableLayoutPanel1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvSignals).BeginInit();
            contextMenuSignal.SuspendLayout();
            grpReceive.SuspendLayout();
            grpSetting.SuspendLayout();
            themeForm_Communicator.SuspendLayout();
            panel_CommunicatorForm.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(groupBox1, 0, 1);
            tableLayoutPanel1.Controls.Add(grpReceive, 0, 2);
            tableLayoutPanel1.Controls.Add(grpSetting, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(786, 424);
            tableLayoutPanel1.TabIndex = 26;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dgvSignals);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.ForeColor = System.Drawing.Color.CornflowerBlue;
            groupBox1.Location = new System.Drawing.Point(3, 103);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(780, 156);
            groupBox1.TabIndex = 31;
            groupBox1.TabStop = false;
            groupBox1.Text = "通讯地址";
            // 
            // dgvSignals
            // 
            dgvSignals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSignals.ContextMenuStrip = contextMenuSignal;
            dgvSignals.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvSignals.Location = new System.Drawing.Point(3, 17);
            dgvSignals.Name = "dgvSignals";
            dgvSignals.Size = new System.Drawing.Size(774, 136);
            dgvSignals.TabIndex = 0;
            // 
            // contextMenuSignal
            // 
            contextMenuSignal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menuReadSignal, menuWriteSignal });
            contextMenuSignal.Name = "contextMenuSignal";
            contextMenuSignal.Size = new System.Drawing.Size(137, 48);
            // 
            // menuReadSignal
            // 
            menuReadSignal.Name = "menuReadSignal";
            menuReadSignal.Size = new System.Drawing.Size(136, 22);
            menuReadSignal.Text = "读取此信号";
            menuReadSignal.Click += menuReadSignal_Click;
            // 
            // menuWriteSignal
            // 
            menuWriteSignal.Name = "menuWriteSignal";
            menuWriteSignal.Size = new System.Drawing.Size(136, 22);
            menuWriteSignal.Text = "写入此信号";
            menuWriteSignal.Click += menuWriteSignal_Click;
            // 
            // grpReceive
            // 
            grpReceive.Controls.Add(txtReceiveMsg);
            grpReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            grpReceive.ForeColor = System.Drawing.Color.CornflowerBlue;
            grpReceive.Location = new System.Drawing.Point(3, 265);
            grpReceive.Name = "grpReceive";
            grpReceive.Size = new System.Drawing.Size(780, 156);
            grpReceive.TabIndex = 30;
            grpReceive.TabStop = false;
            grpReceive.Text = "通讯记录";
            // 
            // txtReceiveMsg
            // 
            txtReceiveMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            txtReceiveMsg.Location = new System.Drawing.Point(3, 17);
            txtReceiveMsg.Multiline = true;
            txtReceiveMsg.Name = "txtReceiveMsg";
            txtReceiveMsg.ReadOnly = true;
            txtReceiveMsg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtReceiveMsg.Size = new System.Drawing.Size(774, 136);
            txtReceiveMsg.TabIndex = 0;
            // 
            // grpSetting
            // 
            grpSetting.BackColor = System.Drawing.Color.FromArgb(32, 41, 50);
            grpSetting.Controls.Add(btnConfig);
            grpSetting.Controls.Add(btnReadAll);
            grpSetting.Controls.Add(btnWriteAll);
            grpSetting.Controls.Add(lblStatus);
            grpSetting.Controls.Add(cmbType);
            grpSetting.Controls.Add(txtIP);
            grpSetting.Controls.Add(txtPort);
            grpSetting.Controls.Add(lblPort);
            grpSetting.Controls.Add(cmbIP);
            grpSetting.Controls.Add(lblType);
            grpSetting.Controls.Add(lblIP);
            grpSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            grpSetting.ForeColor = System.Drawing.Color.CornflowerBlue;
            grpSetting.Location = new System.Drawing.Point(3, 3);
            grpSetting.MinimumSize = new System.Drawing.Size(261, 61);
            grpSetting.Name = "grpSetting";
            grpSetting.Size = new System.Drawing.Size(780, 94);
            grpSetting.TabIndex = 28;
            grpSetting.TabStop = false;
            grpSetting.Text = "通讯配置";
            // 
            // btnConfig
            // 
            btnConfig.Location = new System.Drawing.Point(423, 52);
            btnConfig.Name = "btnConfig";
            btnConfig.Size = new System.Drawing.Size(87, 33);
            btnConfig.TabIndex = 10;
            btnConfig.Text = "地址配置";
            btnConfig.UseVisualStyleBackColor = true;
            btnConfig.Click += btnConfig_Click;
            // 
            // btnReadAll
            // 
            btnReadAll.Location = new System.Drawing.Point(318, 52);
            btnReadAll.Name = "btnReadAll";
            btnReadAll.Size = new System.Drawing.Size(87, 33);
            btnReadAll.TabIndex = 10;
            btnReadAll.Text = "批量读取";
            btnReadAll.UseVisualStyleBackColor = true;
            btnReadAll.Click += btnReadAll_Click;
            // 
            // btnWriteAll
            // 
            btnWriteAll.Location = new System.Drawing.Point(208, 52);
            btnWriteAll.Name = "btnWriteAll";
            btnWriteAll.Size = new System.Drawing.Size(87, 33);
            btnWriteAll.TabIndex = 10;
            btnWriteAll.Text = "批量写入";
            btnWriteAll.UseVisualStyleBackColor = true;
            btnWriteAll.Click += btnWriteAll_Click;
            // 
            // lblStatus
            // 
            lblStatus.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblStatus.ForeColor = System.Drawing.Color.White;
            lblStatus.Location = new System.Drawing.Point(388, 24);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(100, 23);
            lblStatus.TabIndex = 9;
            lblStatus.Text = "未连接";
            lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbType
            // 
            cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbType.FormattingEnabled = true;
            cmbType.Location = new System.Drawing.Point(271, 23);
            cmbType.Name = "cmbType";
            cmbType.Size = new System.Drawing.Size(100, 23);
            cmbType.TabIndex = 8;
            // 
            // txtIP
            // 
            txtIP.Location = new System.Drawing.Point(79, 22);
            txtIP.Name = "txtIP";
            txtIP.ReadOnly = true;
            txtIP.Size = new System.Drawing.Size(100, 21);
            txtIP.TabIndex = 7;
            // 
            // txtPort
            // 
            txtPort.Location = new System.Drawing.Point(79, 60);
            txtPort.Name = "txtPort";
            txtPort.ReadOnly = true;
            txtPort.Size = new System.Drawing.Size(100, 21);
            txtPort.TabIndex = 6;
            // 
            // lblPort
            // 
            lblPort.AutoSize = true;
            lblPort.Location = new System.Drawing.Point(13, 63);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(31, 15);
            lblPort.TabIndex = 4;
            lblPort.Text = "端口";
            // 
            // cmbIP
            // 
            cmbIP.FormattingEnabled = true;
            cmbIP.Location = new System.Drawing.Point(79, 21);
            cmbIP.Name = "cmbIP";
            cmbIP.Size = new System.Drawing.Size(100, 23);
            cmbIP.TabIndex = 1;
            // 
            // lblType
            // 
            lblType.AutoSize = true;
            lblType.Location = new System.Drawing.Point(205, 26);
            lblType.Name = "lblType";
            lblType.Size = new System.Drawing.Size(31, 15);
            lblType.TabIndex = 0;
            lblType.Text = "型号";
            // 
            // lblIP
            // 
            lblIP.AutoSize = true;
            lblIP.Location = new System.Drawing.Point(13, 26);
            lblIP.Name = "lblIP";
            lblIP.Size = new System.Drawing.Size(31, 15);
            lblIP.TabIndex = 0;
            lblIP.Text = "地址";
            // 
            // themeForm_Communicator
            // 
            themeForm_Communicator.BackColor = System.Drawing.Color.FromArgb(32, 41, 50);
            themeForm_Communicator.Controls.Add(controlBox1);
            themeForm_Communicator.Controls.Add(panel_CommunicatorForm);
            themeForm_Communicator.Dock = System.Windows.Forms.DockStyle.Fill;
            themeForm_Communicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            themeForm_Communicator.Image = (System.Drawing.Image)resources.GetObject("themeForm_Communicator.Image");
            themeForm_Communicator.Location = new System.Drawing.Point(0, 0);
            themeForm_Communicator.Name = "themeForm_Communicator";
            themeForm_Communicator.Padding = new System.Windows.Forms.Padding(10, 70, 10, 9);
            themeForm_Communicator.RoundCorners = true;
            themeForm_Communicator.Sizable = true;
            themeForm_Communicator.Size = new System.Drawing.Size(806, 503);
            themeForm_Communicator.SmartBounds = true;
            themeForm_Communicator.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            themeForm_Communicator.TabIndex = 27;
            themeForm_Communicator.Text = "S7通讯设置";
            // 
            // controlBox1
            // 
            controlBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            controlBox1.BackColor = System.Drawing.Color.FromArgb(32, 34, 37);
            controlBox1.CloseHoverColor = System.Drawing.Color.FromArgb(230, 17, 35);
            controlBox1.DefaultLocation = true;
            controlBox1.EnableHoverHighlight = true;
            controlBox1.EnableMaximizeButton = true;
            controlBox1.EnableMinimizeButton = true;
            controlBox1.ForeColor = System.Drawing.Color.FromArgb(155, 155, 155);
            controlBox1.Location = new System.Drawing.Point(706, 18);
            controlBox1.MaximizeHoverColor = System.Drawing.Color.FromArgb(74, 74, 74);
            controlBox1.MinimizeHoverColor = System.Drawing.Color.FromArgb(63, 63, 65);
            controlBox1.Name = "controlBox1";
            controlBox1.Size = new System.Drawing.Size(90, 25);
            controlBox1.TabIndex = 28;
            controlBox1.Text = "controlBox1";
            // 
            // panel_CommunicatorForm
            // 
            panel_CommunicatorForm.Controls.Add(tableLayoutPanel1);
            panel_CommunicatorForm.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_CommunicatorForm.Location = new System.Drawing.Point(10, 70);
            panel_CommunicatorForm.Name = "panel_CommunicatorForm";
            panel_CommunicatorForm.Size = new System.Drawing.Size(786, 424);
            panel_CommunicatorForm.TabIndex = 27;
            // 
            // CommunicatorS7Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(806, 503);
            Controls.Add(themeForm_Communicator);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MinimumSize = new System.Drawing.Size(261, 61);
            base.Name = "CommunicatorS7Form";
            Text = "S7通讯设置";
            TransparencyKey = System.Drawing.Color.Fuchsia;
            FormClosing += CommunicatorForm_FormClosing;
            tableLayoutPanel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvSignals).EndInit();
            contextMenuSignal.ResumeLayout(false);
            grpReceive.ResumeLayout(false);
            grpReceive.PerformLayout();
            grpSetting.ResumeLayout(false);
            grpSetting.PerformLayout();
            themeForm_Communicator.ResumeLayout(false);
            panel_CommunicatorForm.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grpSetting;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cmbIP;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.GroupBox grpReceive;
        private System.Windows.Forms.TextBox txtReceiveMsg;
        private ReaLTaiizor.Forms.ThemeForm themeForm_Communicator;
        private ReaLTaiizor.Controls.ControlBox controlBox1;
        private System.Windows.Forms.Panel panel_CommunicatorForm;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvSignals;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Button btnReadAll;
        private System.Windows.Forms.Button btnWriteAll;
        private Sunny.UI.UILabel lblStatus;
        private System.Windows.Forms.ContextMenuStrip contextMenuSignal;
        private System.Windows.Forms.ToolStripMenuItem menuReadSignal;
        private System.Windows.Forms.ToolStripMenuItem menuWriteSignal;
    }
}
