using System.Drawing;
using System.Windows.Forms;

namespace LB_SmartVision.Forms.Pages.BarcodeReaderPage
{
    partial class BarcodeReaderForm
    {
        /// <summary>
        /// 设计器生成的成员变量。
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
        /// 设计器支持所需的方法 - 不要修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            uiGroupBoxImage = new GroupBox();
            uiGroupBoxControl = new GroupBox();
            uiGroupBoxResult = new GroupBox();
            uiComboBoxBrand = new ComboBox();
            uiLabel1 = new Label();
            uiRadioButtonSoftTrigger = new RadioButton();
            uiRadioButtonHardTrigger = new RadioButton();
            uiButtonStartGrabbing = new Button();
            uiButtonStopGrabbing = new Button();
            uiButtonSoftTrigger = new Button();
            uiListBoxBarcodes = new ListBox();
            uiTextBoxResult = new TextBox();
            uiLabel2 = new Label();
            uiButtonClear = new Button();
            uiGroupBoxImage.SuspendLayout();
            uiGroupBoxControl.SuspendLayout();
            uiGroupBoxResult.SuspendLayout();
            SuspendLayout();
            // 
            // uiGroupBoxImage
            // 
            uiGroupBoxImage.BackColor = Color.FromArgb(32, 41, 50);
            uiGroupBoxImage.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBoxImage.ForeColor = Color.White;
            uiGroupBoxImage.Location = new Point(12, 12);
            uiGroupBoxImage.Margin = new Padding(4, 5, 4, 5);
            uiGroupBoxImage.Name = "uiGroupBoxImage";
            uiGroupBoxImage.Padding = new Padding(4, 5, 4, 5);
            uiGroupBoxImage.Size = new Size(400, 400);
            uiGroupBoxImage.TabIndex = 0;
            uiGroupBoxImage.TabStop = false;
            uiGroupBoxImage.Text = "图像预览";
            // 
            // uiGroupBoxControl
            // 
            uiGroupBoxControl.BackColor = Color.FromArgb(32, 41, 50);
            uiGroupBoxControl.Controls.Add(uiButtonSoftTrigger);
            uiGroupBoxControl.Controls.Add(uiButtonStopGrabbing);
            uiGroupBoxControl.Controls.Add(uiButtonStartGrabbing);
            uiGroupBoxControl.Controls.Add(uiRadioButtonHardTrigger);
            uiGroupBoxControl.Controls.Add(uiRadioButtonSoftTrigger);
            uiGroupBoxControl.Controls.Add(uiComboBoxBrand);
            uiGroupBoxControl.Controls.Add(uiLabel1);
            uiGroupBoxControl.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBoxControl.ForeColor = Color.White;
            uiGroupBoxControl.Location = new Point(430, 12);
            uiGroupBoxControl.Margin = new Padding(4, 5, 4, 5);
            uiGroupBoxControl.Name = "uiGroupBoxControl";
            uiGroupBoxControl.Padding = new Padding(4, 5, 4, 5);
            uiGroupBoxControl.Size = new Size(350, 200);
            uiGroupBoxControl.TabIndex = 1;
            uiGroupBoxControl.TabStop = false;
            uiGroupBoxControl.Text = "控制面板";
            // 
            // uiGroupBoxResult
            // 
            uiGroupBoxResult.BackColor = Color.FromArgb(32, 41, 50);
            uiGroupBoxResult.Controls.Add(uiButtonClear);
            uiGroupBoxResult.Controls.Add(uiLabel2);
            uiGroupBoxResult.Controls.Add(uiTextBoxResult);
            uiGroupBoxResult.Controls.Add(uiListBoxBarcodes);
            uiGroupBoxResult.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBoxResult.ForeColor = Color.White;
            uiGroupBoxResult.Location = new Point(430, 230);
            uiGroupBoxResult.Margin = new Padding(4, 5, 4, 5);
            uiGroupBoxResult.Name = "uiGroupBoxResult";
            uiGroupBoxResult.Padding = new Padding(4, 5, 4, 5);
            uiGroupBoxResult.Size = new Size(350, 280);
            uiGroupBoxResult.TabIndex = 2;
            uiGroupBoxResult.TabStop = false;
            uiGroupBoxResult.Text = "读码结果";
            // 
            // uiComboBoxBrand
            // 
            uiComboBoxBrand.DropDownStyle = ComboBoxStyle.DropDownList;
            uiComboBoxBrand.FormattingEnabled = true;
            uiComboBoxBrand.Location = new Point(90, 50);
            uiComboBoxBrand.Name = "uiComboBoxBrand";
            uiComboBoxBrand.Size = new Size(150, 28);
            uiComboBoxBrand.TabIndex = 0;
            // 
            // uiLabel1
            // 
            uiLabel1.Location = new Point(15, 50);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new Size(70, 29);
            uiLabel1.TabIndex = 1;
            uiLabel1.Text = "品牌:";
            uiLabel1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uiRadioButtonSoftTrigger
            // 
            uiRadioButtonSoftTrigger.Checked = true;
            uiRadioButtonSoftTrigger.Location = new Point(20, 90);
            uiRadioButtonSoftTrigger.Name = "uiRadioButtonSoftTrigger";
            uiRadioButtonSoftTrigger.Size = new Size(100, 29);
            uiRadioButtonSoftTrigger.TabIndex = 2;
            uiRadioButtonSoftTrigger.TabStop = true;
            uiRadioButtonSoftTrigger.Text = "软触发";
            uiRadioButtonSoftTrigger.UseVisualStyleBackColor = true;
            uiRadioButtonSoftTrigger.CheckedChanged += uiRadioButtonSoftTrigger_CheckedChanged;
            // 
            // uiRadioButtonHardTrigger
            // 
            uiRadioButtonHardTrigger.Location = new Point(140, 90);
            uiRadioButtonHardTrigger.Name = "uiRadioButtonHardTrigger";
            uiRadioButtonHardTrigger.Size = new Size(100, 29);
            uiRadioButtonHardTrigger.TabIndex = 3;
            uiRadioButtonHardTrigger.Text = "硬触发";
            uiRadioButtonHardTrigger.UseVisualStyleBackColor = true;
            // 
            // uiButtonStartGrabbing
            // 
            uiButtonStartGrabbing.BackColor = Color.FromArgb(0, 150, 136);
            uiButtonStartGrabbing.ForeColor = Color.White;
            uiButtonStartGrabbing.Location = new Point(20, 140);
            uiButtonStartGrabbing.Name = "uiButtonStartGrabbing";
            uiButtonStartGrabbing.Size = new Size(100, 35);
            uiButtonStartGrabbing.TabIndex = 4;
            uiButtonStartGrabbing.Text = "开始采集";
            uiButtonStartGrabbing.UseVisualStyleBackColor = false;
            uiButtonStartGrabbing.Click += uiButtonStartGrabbing_Click;
            // 
            // uiButtonStopGrabbing
            // 
            uiButtonStopGrabbing.BackColor = Color.FromArgb(255, 87, 34);
            uiButtonStopGrabbing.Enabled = false;
            uiButtonStopGrabbing.ForeColor = Color.White;
            uiButtonStopGrabbing.Location = new Point(140, 140);
            uiButtonStopGrabbing.Name = "uiButtonStopGrabbing";
            uiButtonStopGrabbing.Size = new Size(100, 35);
            uiButtonStopGrabbing.TabIndex = 5;
            uiButtonStopGrabbing.Text = "停止采集";
            uiButtonStopGrabbing.UseVisualStyleBackColor = false;
            uiButtonStopGrabbing.Click += uiButtonStopGrabbing_Click;
            // 
            // uiButtonSoftTrigger
            // 
            uiButtonSoftTrigger.BackColor = Color.FromArgb(64, 158, 255);
            uiButtonSoftTrigger.ForeColor = Color.White;
            uiButtonSoftTrigger.Location = new Point(260, 140);
            uiButtonSoftTrigger.Name = "uiButtonSoftTrigger";
            uiButtonSoftTrigger.Size = new Size(75, 35);
            uiButtonSoftTrigger.TabIndex = 6;
            uiButtonSoftTrigger.Text = "触发";
            uiButtonSoftTrigger.UseVisualStyleBackColor = false;
            uiButtonSoftTrigger.Click += uiButtonSoftTrigger_Click;
            // 
            // uiListBoxBarcodes
            // 
            uiListBoxBarcodes.FormattingEnabled = true;
            uiListBoxBarcodes.ItemHeight = 20;
            uiListBoxBarcodes.Location = new Point(15, 35);
            uiListBoxBarcodes.Name = "uiListBoxBarcodes";
            uiListBoxBarcodes.Size = new Size(320, 164);
            uiListBoxBarcodes.TabIndex = 0;
            // 
            // uiTextBoxResult
            // 
            uiTextBoxResult.Location = new Point(90, 210);
            uiTextBoxResult.Name = "uiTextBoxResult";
            uiTextBoxResult.ReadOnly = true;
            uiTextBoxResult.Size = new Size(160, 26);
            uiTextBoxResult.TabIndex = 1;
            // 
            // uiLabel2
            // 
            uiLabel2.Location = new Point(15, 210);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new Size(70, 29);
            uiLabel2.TabIndex = 2;
            uiLabel2.Text = "状态:";
            uiLabel2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uiButtonClear
            // 
            uiButtonClear.BackColor = Color.FromArgb(64, 158, 255);
            uiButtonClear.ForeColor = Color.White;
            uiButtonClear.Location = new Point(260, 208);
            uiButtonClear.Name = "uiButtonClear";
            uiButtonClear.Size = new Size(75, 30);
            uiButtonClear.TabIndex = 3;
            uiButtonClear.Text = "清空";
            uiButtonClear.UseVisualStyleBackColor = false;
            uiButtonClear.Click += uiButtonClear_Click;
            // 
            // BarcodeReaderForm
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(32, 41, 50);
            ClientSize = new Size(800, 530);
            Controls.Add(uiGroupBoxResult);
            Controls.Add(uiGroupBoxControl);
            Controls.Add(uiGroupBoxImage);
            Name = "BarcodeReaderForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "读码器测试";
            FormClosing += BarcodeReaderForm_FormClosing;
            uiGroupBoxImage.ResumeLayout(false);
            uiGroupBoxControl.ResumeLayout(false);
            uiGroupBoxResult.ResumeLayout(false);
            uiGroupBoxResult.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private GroupBox uiGroupBoxImage;
        private GroupBox uiGroupBoxControl;
        private GroupBox uiGroupBoxResult;
        private ComboBox uiComboBoxBrand;
        private Label uiLabel1;
        private RadioButton uiRadioButtonSoftTrigger;
        private RadioButton uiRadioButtonHardTrigger;
        private Button uiButtonStartGrabbing;
        private Button uiButtonStopGrabbing;
        private Button uiButtonSoftTrigger;
        private ListBox uiListBoxBarcodes;
        private TextBox uiTextBoxResult;
        private Label uiLabel2;
        private Button uiButtonClear;

        private LB_VisionProcesses.BarcodeReaders.BarcodeReaderBase barcodeReader { get; set; }
        private PictureBox pictureBox1 { get; set; }
    }
}
