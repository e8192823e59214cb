namespace LB_SmartVision.Forms.Pages.CommunicatorPage
{
    partial class CommunicatorForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicatorForm));
            label3 = new System.Windows.Forms.Label();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            grpReceive = new System.Windows.Forms.GroupBox();
            txtReceiveMsg = new System.Windows.Forms.TextBox();
            txtSendMsg = new System.Windows.Forms.TextBox();
            grpSetting = new System.Windows.Forms.GroupBox();
            txtAddress = new System.Windows.Forms.TextBox();
            cmbType = new System.Windows.Forms.ComboBox();
            txtIP = new System.Windows.Forms.TextBox();
            txtPort = new System.Windows.Forms.TextBox();
            lblPort = new System.Windows.Forms.Label();
            cmbIP = new System.Windows.Forms.ComboBox();
            lblType = new System.Windows.Forms.Label();
            lblAddress = new System.Windows.Forms.Label();
            lblIP = new System.Windows.Forms.Label();
            cmbDataType = new System.Windows.Forms.ComboBox();
            lblDataType = new System.Windows.Forms.Label();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            btnRuleSend = new System.Windows.Forms.Button();
            btnSend = new System.Windows.Forms.Button();
            themeForm_Communicator = new ReaLTaiizor.Forms.ThemeForm();
            controlBox1 = new ReaLTaiizor.Controls.ControlBox();
            panel_CommunicatorForm = new System.Windows.Forms.Panel();
            tableLayoutPanel1.SuspendLayout();
            grpReceive.SuspendLayout();
            grpSetting.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            themeForm_Communicator.SuspendLayout();
            panel_CommunicatorForm.SuspendLayout();
            SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = System.Windows.Forms.DockStyle.Fill;
            label3.ForeColor = System.Drawing.Color.CornflowerBlue;
            label3.Location = new System.Drawing.Point(3, 100);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(655, 20);
            label3.TabIndex = 18;
            label3.Text = "发送信息";
            label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(grpReceive, 0, 4);
            tableLayoutPanel1.Controls.Add(txtSendMsg, 0, 2);
            tableLayoutPanel1.Controls.Add(grpSetting, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 3);
            tableLayoutPanel1.Controls.Add(label3, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(661, 322);
            tableLayoutPanel1.TabIndex = 26;
            // 
            // grpReceive
            // 
            grpReceive.Controls.Add(txtReceiveMsg);
            grpReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            grpReceive.ForeColor = System.Drawing.Color.CornflowerBlue;
            grpReceive.Location = new System.Drawing.Point(3, 193);
            grpReceive.Name = "grpReceive";
            grpReceive.Size = new System.Drawing.Size(655, 126);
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
            txtReceiveMsg.Size = new System.Drawing.Size(649, 106);
            txtReceiveMsg.TabIndex = 0;
            // 
            // txtSendMsg
            // 
            txtSendMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            txtSendMsg.Location = new System.Drawing.Point(3, 123);
            txtSendMsg.Name = "txtSendMsg";
            txtSendMsg.Size = new System.Drawing.Size(655, 21);
            txtSendMsg.TabIndex = 29;
            // 
            // grpSetting
            // 
            grpSetting.BackColor = System.Drawing.Color.FromArgb(32, 41, 50);
            grpSetting.Controls.Add(txtAddress);
            grpSetting.Controls.Add(cmbType);
            grpSetting.Controls.Add(txtIP);
            grpSetting.Controls.Add(txtPort);
            grpSetting.Controls.Add(lblPort);
            grpSetting.Controls.Add(cmbIP);
            grpSetting.Controls.Add(lblType);
            grpSetting.Controls.Add(lblAddress);
            grpSetting.Controls.Add(lblIP);
            grpSetting.Controls.Add(cmbDataType);
            grpSetting.Controls.Add(lblDataType);
            grpSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            grpSetting.ForeColor = System.Drawing.Color.CornflowerBlue;
            grpSetting.Location = new System.Drawing.Point(3, 3);
            grpSetting.MinimumSize = new System.Drawing.Size(261, 61);
            grpSetting.Name = "grpSetting";
            grpSetting.Size = new System.Drawing.Size(655, 94);
            grpSetting.TabIndex = 28;
            grpSetting.TabStop = false;
            grpSetting.Text = "通讯配置";
            // 
            // txtAddress
            // 
            txtAddress.Location = new System.Drawing.Point(271, 60);
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new System.Drawing.Size(100, 21);
            txtAddress.TabIndex = 9;
            txtAddress.TextChanged += txtAddress_TextChanged;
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
            txtIP.Size = new System.Drawing.Size(100, 21);
            txtIP.TabIndex = 7;
            // 
            // txtPort
            // 
            txtPort.Location = new System.Drawing.Point(79, 60);
            txtPort.Name = "txtPort";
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
            // lblAddress
            // 
            lblAddress.AutoSize = true;
            lblAddress.Location = new System.Drawing.Point(205, 63);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new System.Drawing.Size(55, 15);
            lblAddress.TabIndex = 0;
            lblAddress.Text = "变量地址";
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
            // cmbDataType
            // 
            cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDataType.FormattingEnabled = true;
            cmbDataType.Location = new System.Drawing.Point(435, 60);
            cmbDataType.Name = "cmbDataType";
            cmbDataType.Size = new System.Drawing.Size(100, 23);
            cmbDataType.TabIndex = 11;
            cmbDataType.SelectedIndexChanged += cmbDataType_SelectedIndexChanged;
            // 
            // lblDataType
            // 
            lblDataType.AutoSize = true;
            lblDataType.Location = new System.Drawing.Point(385, 63);
            lblDataType.Name = "lblDataType";
            lblDataType.Size = new System.Drawing.Size(31, 15);
            lblDataType.TabIndex = 10;
            lblDataType.Text = "类型";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(btnRuleSend, 1, 0);
            tableLayoutPanel2.Controls.Add(btnSend, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 153);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(655, 34);
            tableLayoutPanel2.TabIndex = 27;
            // 
            // btnRuleSend
            // 
            btnRuleSend.Dock = System.Windows.Forms.DockStyle.Fill;
            btnRuleSend.ForeColor = System.Drawing.Color.CornflowerBlue;
            btnRuleSend.Location = new System.Drawing.Point(83, 3);
            btnRuleSend.Name = "btnRuleSend";
            btnRuleSend.Size = new System.Drawing.Size(74, 28);
            btnRuleSend.TabIndex = 14;
            btnRuleSend.Text = "校验发送";
            btnRuleSend.UseVisualStyleBackColor = true;
            btnRuleSend.Click += btnRuleSend_Click;
            // 
            // btnSend
            // 
            btnSend.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSend.ForeColor = System.Drawing.Color.CornflowerBlue;
            btnSend.Location = new System.Drawing.Point(3, 3);
            btnSend.Name = "btnSend";
            btnSend.Size = new System.Drawing.Size(74, 28);
            btnSend.TabIndex = 12;
            btnSend.Text = "发送";
            btnSend.UseVisualStyleBackColor = true;
            btnSend.Click += btnSend_Click;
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
            themeForm_Communicator.Size = new System.Drawing.Size(681, 401);
            themeForm_Communicator.SmartBounds = true;
            themeForm_Communicator.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            themeForm_Communicator.TabIndex = 27;
            themeForm_Communicator.Text = "通讯设置";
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
            controlBox1.Location = new System.Drawing.Point(581, 18);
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
            panel_CommunicatorForm.Size = new System.Drawing.Size(661, 322);
            panel_CommunicatorForm.TabIndex = 27;
            // 
            // CommunicatorForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(681, 401);
            Controls.Add(themeForm_Communicator);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MinimumSize = new System.Drawing.Size(261, 61);
            Name = "CommunicatorForm";
            Text = "通讯设置";
            TransparencyKey = System.Drawing.Color.Fuchsia;
            FormClosing += CommunicatorForm_FormClosing;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            grpReceive.ResumeLayout(false);
            grpReceive.PerformLayout();
            grpSetting.ResumeLayout(false);
            grpSetting.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            themeForm_Communicator.ResumeLayout(false);
            panel_CommunicatorForm.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox grpSetting;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cmbIP;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtSendMsg;
        private System.Windows.Forms.GroupBox grpReceive;
        private System.Windows.Forms.TextBox txtReceiveMsg;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnRuleSend;
        private ReaLTaiizor.Forms.ThemeForm themeForm_Communicator;
        private ReaLTaiizor.Controls.ControlBox controlBox1;
        private System.Windows.Forms.Panel panel_CommunicatorForm;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.ComboBox cmbDataType;
    }
}
