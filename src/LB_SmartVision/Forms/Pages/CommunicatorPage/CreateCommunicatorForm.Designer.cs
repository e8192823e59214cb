namespace LB_SmartVision.Forms.Pages.CommunicatorPage
{
    partial class CreateCommunicatorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateCommunicatorForm));
            this.uiLabelIP = new System.Windows.Forms.Label();
            this.uiLabelPort = new System.Windows.Forms.Label();
            this.uiButtonCancel = new System.Windows.Forms.Button();
            this.uiTextBoxPort = new System.Windows.Forms.TextBox();
            this.rButtonUART = new System.Windows.Forms.RadioButton();
            this.rButtonTCPServer = new System.Windows.Forms.RadioButton();
            this.rButtonTCPClient = new System.Windows.Forms.RadioButton();
            this.uiButtonCreate = new System.Windows.Forms.Button();
            this.uiButtonTest = new System.Windows.Forms.Button();
            this.uiComboBoxPort = new System.Windows.Forms.ComboBox();
            this.uiIPTextBox = new System.Windows.Forms.TextBox();
            this.uiTextBoxPath = new System.Windows.Forms.TextBox();
            this.rButtonS7 = new System.Windows.Forms.RadioButton();
            this.rButtonModbusRTU = new System.Windows.Forms.RadioButton();
            this.rButtonModbusTCP = new System.Windows.Forms.RadioButton();
            this.themeForm1 = new ReaLTaiizor.Forms.ThemeForm();
            this.uiLabelS7Type = new System.Windows.Forms.Label();
            this.uiComboBoxS7Type = new System.Windows.Forms.ComboBox();
            this.themeForm1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiLabelIP
            // 
            this.uiLabelIP.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabelIP.ForeColor = System.Drawing.Color.White;
            this.uiLabelIP.Location = new System.Drawing.Point(69, 174);
            this.uiLabelIP.Name = "uiLabelIP";
            this.uiLabelIP.Size = new System.Drawing.Size(100, 23);
            this.uiLabelIP.TabIndex = 1;
            this.uiLabelIP.Text = "地址";
            // 
            // uiLabelPort
            // 
            this.uiLabelPort.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabelPort.ForeColor = System.Drawing.Color.White;
            this.uiLabelPort.Location = new System.Drawing.Point(69, 213);
            this.uiLabelPort.Name = "uiLabelPort";
            this.uiLabelPort.Size = new System.Drawing.Size(100, 23);
            this.uiLabelPort.TabIndex = 2;
            this.uiLabelPort.Text = "端口";
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Font = new System.Drawing.Font("宋体", 12F);
            this.uiButtonCancel.ForeColor = System.Drawing.Color.White;
            this.uiButtonCancel.Location = new System.Drawing.Point(328, 297);
            this.uiButtonCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.Size = new System.Drawing.Size(100, 35);
            this.uiButtonCancel.TabIndex = 4;
            this.uiButtonCancel.Text = "取消";
            this.uiButtonCancel.Click += new System.EventHandler(this.uiButtonCancel_Click);
            // 
            // uiTextBoxPort
            // 
            this.uiTextBoxPort.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBoxPort.Location = new System.Drawing.Point(176, 211);
            this.uiTextBoxPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBoxPort.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBoxPort.Name = "uiTextBoxPort";
            this.uiTextBoxPort.Size = new System.Drawing.Size(205, 26);
            this.uiTextBoxPort.TabIndex = 5;
            this.uiTextBoxPort.TextChanged += new System.EventHandler(this.uiTextBoxPort_TextChanged);
            // 
            // rButtonUART
            // 
            this.rButtonUART.Font = new System.Drawing.Font("宋体", 12F);
            this.rButtonUART.ForeColor = System.Drawing.Color.White;
            this.rButtonUART.Location = new System.Drawing.Point(19, 75);
            this.rButtonUART.MinimumSize = new System.Drawing.Size(1, 1);
            this.rButtonUART.Name = "rButtonUART";
            this.rButtonUART.Size = new System.Drawing.Size(150, 29);
            this.rButtonUART.TabIndex = 6;
            this.rButtonUART.Text = "串口通讯";
            // 
            // rButtonTCPServer
            // 
            this.rButtonTCPServer.Font = new System.Drawing.Font("宋体", 12F);
            this.rButtonTCPServer.ForeColor = System.Drawing.Color.White;
            this.rButtonTCPServer.Location = new System.Drawing.Point(19, 110);
            this.rButtonTCPServer.MinimumSize = new System.Drawing.Size(1, 1);
            this.rButtonTCPServer.Name = "rButtonTCPServer";
            this.rButtonTCPServer.Size = new System.Drawing.Size(150, 29);
            this.rButtonTCPServer.TabIndex = 7;
            this.rButtonTCPServer.Text = "TCP服务器";
            this.rButtonTCPServer.CheckedChanged += new System.EventHandler(this.rButtonTCPServer_CheckedChanged);
            // 
            // rButtonTCPClient
            // 
            this.rButtonTCPClient.Font = new System.Drawing.Font("宋体", 12F);
            this.rButtonTCPClient.ForeColor = System.Drawing.Color.White;
            this.rButtonTCPClient.Location = new System.Drawing.Point(176, 110);
            this.rButtonTCPClient.MinimumSize = new System.Drawing.Size(1, 1);
            this.rButtonTCPClient.Name = "rButtonTCPClient";
            this.rButtonTCPClient.Size = new System.Drawing.Size(150, 29);
            this.rButtonTCPClient.TabIndex = 8;
            this.rButtonTCPClient.Text = "TCP客户端";
            this.rButtonTCPClient.CheckedChanged += new System.EventHandler(this.rButtonTCPClient_CheckedChanged);
            // 
            // uiButtonCreate
            // 
            this.uiButtonCreate.Enabled = false;
            this.uiButtonCreate.Font = new System.Drawing.Font("宋体", 12F);
            this.uiButtonCreate.ForeColor = System.Drawing.Color.White;
            this.uiButtonCreate.Location = new System.Drawing.Point(176, 297);
            this.uiButtonCreate.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButtonCreate.Name = "uiButtonCreate";
            this.uiButtonCreate.Size = new System.Drawing.Size(100, 35);
            this.uiButtonCreate.TabIndex = 9;
            this.uiButtonCreate.Text = "创建";
            this.uiButtonCreate.Click += new System.EventHandler(this.uiButtonCreate_Click);
            // 
            // uiButtonTest
            // 
            this.uiButtonTest.Font = new System.Drawing.Font("宋体", 12F);
            this.uiButtonTest.ForeColor = System.Drawing.Color.White;
            this.uiButtonTest.Location = new System.Drawing.Point(16, 297);
            this.uiButtonTest.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButtonTest.Name = "uiButtonTest";
            this.uiButtonTest.Size = new System.Drawing.Size(100, 35);
            this.uiButtonTest.TabIndex = 10;
            this.uiButtonTest.Text = "测试";
            this.uiButtonTest.Click += new System.EventHandler(this.uiButtonTest_Click);
            // 
            // uiComboBoxPort
            // 
            this.uiComboBoxPort.Font = new System.Drawing.Font("宋体", 12F);
            this.uiComboBoxPort.Location = new System.Drawing.Point(176, 171);
            this.uiComboBoxPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBoxPort.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBoxPort.Name = "uiComboBoxPort";
            this.uiComboBoxPort.Size = new System.Drawing.Size(205, 24);
            this.uiComboBoxPort.TabIndex = 11;
            this.uiComboBoxPort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uiComboBoxPort_MouseClick);
            // 
            // uiIPTextBox
            // 
            this.uiIPTextBox.Font = new System.Drawing.Font("宋体", 12F);
            this.uiIPTextBox.Location = new System.Drawing.Point(176, 171);
            this.uiIPTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiIPTextBox.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiIPTextBox.Name = "uiIPTextBox";
            this.uiIPTextBox.Size = new System.Drawing.Size(205, 26);
            this.uiIPTextBox.TabIndex = 12;
            this.uiIPTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uiIPTextBox_MouseClick);
            // 
            // uiTextBoxPath
            // 
            this.uiTextBoxPath.Font = new System.Drawing.Font("宋体", 12F);
            this.uiTextBoxPath.Location = new System.Drawing.Point(176, 171);
            this.uiTextBoxPath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBoxPath.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBoxPath.Name = "uiTextBoxPath";
            this.uiTextBoxPath.Size = new System.Drawing.Size(205, 26);
            this.uiTextBoxPath.TabIndex = 13;
            // 
            // rButtonS7
            // 
            this.rButtonS7.Font = new System.Drawing.Font("宋体", 12F);
            this.rButtonS7.ForeColor = System.Drawing.Color.White;
            this.rButtonS7.Location = new System.Drawing.Point(176, 75);
            this.rButtonS7.MinimumSize = new System.Drawing.Size(1, 1);
            this.rButtonS7.Name = "rButtonS7";
            this.rButtonS7.Size = new System.Drawing.Size(150, 29);
            this.rButtonS7.TabIndex = 14;
            this.rButtonS7.Text = "西门子S7";
            this.rButtonS7.CheckedChanged += new System.EventHandler(this.rButtonS7_CheckedChanged);
            // 
            // rButtonModbusRTU
            // 
            this.rButtonModbusRTU.Font = new System.Drawing.Font("宋体", 12F);
            this.rButtonModbusRTU.ForeColor = System.Drawing.Color.White;
            this.rButtonModbusRTU.Location = new System.Drawing.Point(307, 75);
            this.rButtonModbusRTU.MinimumSize = new System.Drawing.Size(1, 1);
            this.rButtonModbusRTU.Name = "rButtonModbusRTU";
            this.rButtonModbusRTU.Size = new System.Drawing.Size(150, 29);
            this.rButtonModbusRTU.TabIndex = 15;
            this.rButtonModbusRTU.Text = "Modbus RTU";
            this.rButtonModbusRTU.CheckedChanged += new System.EventHandler(this.rButtonModbusRTU_CheckedChanged);
            // 
            // rButtonModbusTCP
            // 
            this.rButtonModbusTCP.Font = new System.Drawing.Font("宋体", 12F);
            this.rButtonModbusTCP.ForeColor = System.Drawing.Color.White;
            this.rButtonModbusTCP.Location = new System.Drawing.Point(307, 110);
            this.rButtonModbusTCP.MinimumSize = new System.Drawing.Size(1, 1);
            this.rButtonModbusTCP.Name = "rButtonModbusTCP";
            this.rButtonModbusTCP.Size = new System.Drawing.Size(150, 29);
            this.rButtonModbusTCP.TabIndex = 16;
            this.rButtonModbusTCP.Text = "Modbus TCP";
            this.rButtonModbusTCP.CheckedChanged += new System.EventHandler(this.rButtonModbusTCP_CheckedChanged);
            // 
            // themeForm1
            // 
            this.themeForm1.BackColor = System.Drawing.Color.FromArgb(32, 41, 50);
            this.themeForm1.Controls.Add(this.uiLabelS7Type);
            this.themeForm1.Controls.Add(this.uiComboBoxS7Type);
            this.themeForm1.Controls.Add(this.rButtonModbusTCP);
            this.themeForm1.Controls.Add(this.uiIPTextBox);
            this.themeForm1.Controls.Add(this.rButtonModbusRTU);
            this.themeForm1.Controls.Add(this.uiComboBoxPort);
            this.themeForm1.Controls.Add(this.rButtonS7);
            this.themeForm1.Controls.Add(this.uiTextBoxPath);
            this.themeForm1.Controls.Add(this.uiLabelIP);
            this.themeForm1.Controls.Add(this.uiTextBoxPort);
            this.themeForm1.Controls.Add(this.uiLabelPort);
            this.themeForm1.Controls.Add(this.uiButtonTest);
            this.themeForm1.Controls.Add(this.uiButtonCancel);
            this.themeForm1.Controls.Add(this.uiButtonCreate);
            this.themeForm1.Controls.Add(this.rButtonUART);
            this.themeForm1.Controls.Add(this.rButtonTCPClient);
            this.themeForm1.Controls.Add(this.rButtonTCPServer);
            this.themeForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.themeForm1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.themeForm1.Image = (System.Drawing.Image)resources.GetObject("themeForm1.Image");
            this.themeForm1.Location = new System.Drawing.Point(0, 0);
            this.themeForm1.Name = "themeForm1";
            this.themeForm1.Padding = new System.Windows.Forms.Padding(10, 70, 10, 9);
            this.themeForm1.RoundCorners = true;
            this.themeForm1.Sizable = true;
            this.themeForm1.Size = new System.Drawing.Size(456, 360);
            this.themeForm1.SmartBounds = true;
            this.themeForm1.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            this.themeForm1.TabIndex = 17;
            this.themeForm1.Text = "创建通讯";
            // 
            // uiLabelS7Type
            // 
            this.uiLabelS7Type.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabelS7Type.ForeColor = System.Drawing.SystemColors.Control;
            this.uiLabelS7Type.Location = new System.Drawing.Point(69, 254);
            this.uiLabelS7Type.Name = "uiLabelS7Type";
            this.uiLabelS7Type.Size = new System.Drawing.Size(100, 23);
            this.uiLabelS7Type.TabIndex = 17;
            this.uiLabelS7Type.Text = "型号";
            // 
            // uiComboBoxS7Type
            // 
            this.uiComboBoxS7Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiComboBoxS7Type.Font = new System.Drawing.Font("宋体", 12F);
            this.uiComboBoxS7Type.Location = new System.Drawing.Point(176, 251);
            this.uiComboBoxS7Type.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBoxS7Type.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBoxS7Type.Name = "uiComboBoxS7Type";
            this.uiComboBoxS7Type.Size = new System.Drawing.Size(205, 24);
            this.uiComboBoxS7Type.TabIndex = 18;
            this.uiComboBoxS7Type.SelectedIndexChanged += new System.EventHandler(this.uiComboBoxS7Type_SelectedIndexChanged);
            // 
            // CreateCommunicatorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(456, 360);
            this.ControlBox = false;
            this.Controls.Add(this.themeForm1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(261, 61);
            this.Name = "CreateCommunicatorForm";
            this.Text = "创建通讯";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.themeForm1.ResumeLayout(false);
            this.themeForm1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label uiLabelIP;
        private System.Windows.Forms.Label uiLabelPort;
        private System.Windows.Forms.Button uiButtonCancel;
        private System.Windows.Forms.TextBox uiTextBoxPort;
        private System.Windows.Forms.RadioButton rButtonUART;
        private System.Windows.Forms.RadioButton rButtonTCPServer;
        private System.Windows.Forms.RadioButton rButtonTCPClient;
        private System.Windows.Forms.Button uiButtonCreate;
        private System.Windows.Forms.Button uiButtonTest;
        private System.Windows.Forms.ComboBox uiComboBoxPort;
        private System.Windows.Forms.TextBox uiIPTextBox;
        private System.Windows.Forms.TextBox uiTextBoxPath;
        private System.Windows.Forms.RadioButton rButtonS7;
        private System.Windows.Forms.RadioButton rButtonModbusRTU;
        private System.Windows.Forms.RadioButton rButtonModbusTCP;
        private ReaLTaiizor.Forms.ThemeForm themeForm1;
        private System.Windows.Forms.Label uiLabelS7Type;
        private System.Windows.Forms.ComboBox uiComboBoxS7Type;
    }
}
