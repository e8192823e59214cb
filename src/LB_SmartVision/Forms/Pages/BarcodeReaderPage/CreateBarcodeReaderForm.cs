/*
 * A dialog that lets the user pick a barcode reader brand and serial number, test-open that
 * device, and then hand the opened reader back to the caller. Clicking the brand box lists the
 * brands, and choosing one closes the current reader and may replace it. Clicking the serial box
 * fills it from that reader's GetDeviceList. Test closes, opens and closes the device again, and
 * only a successful test enables Create. Create opens the device for good, stores the serial and
 * sets bCreate before the dialog closes, so the caller reads barcodeReader and bCreate afterwards.
 */
using LB_VisionProcesses.BarcodeReaders;
using LB_VisionProcesses.BarcodeReaders.Huayray;

namespace LB_SmartVision.Forms.Pages.BarcodeReaderPage
{
    public class CreateBarcodeReaderForm : Form
    {
        #region Field
        ComboBox uiComboBoxBrand;
        ComboBox uiComboBoxSN;
        Label uiLabel1;
        Label uiLabel2;
        ReaLTaiizor.Controls.HopeButton uiButtonTest;
        ReaLTaiizor.Controls.LostButton uiButtonCancel;
        #endregion
        //=================================================

        #region 属性
        public BarcodeReaderBase barcodeReader { get; set; }
        /// <summary>
        /// Becomes true only after Create opened the device. The caller reads it once the dialog
        /// closes.
        /// </summary>
        public bool bCreate = false;
        #endregion
        ReaLTaiizor.Controls.HopeButton uiButtonCreate;
        public CreateBarcodeReaderForm(BarcodeReaderBase reader = null)
        {

            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            // Without a passed reader, an HRBarcodeReader is used, so serials can be listed before
            // a brand is picked.
            if (reader == null)
                this.barcodeReader = new HRBarcodeReader();
            else 
                this.barcodeReader = reader;

            // Create stays disabled until a test passes. A new test, brand change or serial list
            // reload disables it again.
            this.uiButtonCreate.Enabled = false;
        }
        //添加品牌读码器
        private void uiButtonTest_Click(object sender, EventArgs e)
        {
            this.uiButtonCreate.Enabled = false;
            // Both boxes are DropDownList, so Text is empty until an item is actually selected.
            if (string.IsNullOrEmpty(this.uiComboBoxSN.Text))
            {
                MessageBox.Show("初始化读码器[" + this.uiComboBoxSN.Text + "]为空!"
                    , "异常"
                    , MessageBoxButtons.OK);
                return;
            }


            // The constructor never leaves barcodeReader null, but the property has a public
            // setter, so this guard still applies.
            if (barcodeReader == null)
            {
                MessageBox.Show("请先选择读码器品牌!", "异常"
                    , MessageBoxButtons.OK);
            }
            else
            {
                //如果成功
                barcodeReader.Close();
                // Closing first means Open always starts from a closed device, even if an earlier
                // test or brand switch left it open.
                if (barcodeReader.Open(uiComboBoxSN.Text))
                {
                    this.uiButtonCreate.Enabled = true;
                    // A successful test releases the device again, and Create reopens it.
                    barcodeReader.Close();
                }
                else
                    MessageBox.Show("初始化读码器[" + this.uiComboBoxSN.Text + "]失败!"
                        , "异常"
                        , MessageBoxButtons.OK);
            }
        }

        //创建读码器
        private void uiButtonCreate_Click(object sender, EventArgs e)
        {
            // On success the reader stays open and is handed to the caller through barcodeReader.
            if (barcodeReader.Open(this.uiComboBoxSN.Text))
            {
                // The serial is stored only after Open succeeds, so the returned reader carries
                // the serial it was opened with.
                barcodeReader.SN = this.uiComboBoxSN.Text;
                bCreate = true;
                // Closing the form leaves the device open, and the caller takes ownership of it
                // through barcodeReader.
                this.Close();
            }
            else
            {
                // On failure bCreate stays false, and Create stays enabled for another try.
                MessageBox.Show("初始化读码器[" + this.uiComboBoxSN.Text + "]失败!"
                        , "异常"
                        , MessageBoxButtons.OK);
            }
        }

        //取消添加读码器
        private void uiButtonCancel_Click(object sender, EventArgs e)
        {
            //关闭设备
            if (barcodeReader != null) barcodeReader.Close();
            // This is reset explicitly so the caller sees false even if it reuses the form after
            // an earlier successful Create.
            bCreate = false;
            this.Close();
        }

        //获取支持的品牌，排除系统品牌
        private void uiComboBoxBrand_MouseClick(object sender, MouseEventArgs e)
        {
            // The list is rebuilt on each click, so entries never pile up.
            this.uiComboBoxBrand.Items.Clear();
            foreach (BarcodeReaderBrand brand in Enum.GetValues(typeof(BarcodeReaderBrand)))
            {
                // SYS is left out of the list, so it can never be chosen here.
                if (brand == BarcodeReaderBrand.SYS) continue;
                this.uiComboBoxBrand.Items.Add(brand.ToString());
            }
        }

        //实例化读码器
        private void uiComboBoxBrand_SelectedIndexChanged(object sender, EventArgs e)
        {

            this.uiButtonCreate.Enabled = false;
            // Serials belong to the previous brand, so the selection is cleared.
            this.uiComboBoxSN.Text = string.Empty;

            // The old reader is closed before the field may be overwritten, so a replaced instance
            // does not keep its device open.
            if (barcodeReader != null) barcodeReader.Close();

            // The TryParse result is ignored. If parsing fails, brand becomes the enum's zero
            // value and the switch treats it like that member.
            Enum.TryParse(this.uiComboBoxBrand.Text, out BarcodeReaderBrand brand);
            switch (brand)
            {
                case BarcodeReaderBrand.HRSENSING:
                    // For HRSENSING this is a new instance, even when the current reader is
                    // already an HRBarcodeReader.
                    barcodeReader = new HRBarcodeReader();
                    break;
                // Brands without a case keep the previous, now closed, reader instance.
                default:
                    break;
            }
        }

        //获取对应支持的序列号
        private void uiComboBoxSN_MouseClick(object sender, MouseEventArgs e)
        {
            this.uiButtonCreate.Enabled = false;
            // A newly listed serial has to be tested again before Create.
            this.uiComboBoxSN.Text = string.Empty;

            // Items are rebuilt on each click, so serials from an earlier brand or scan do not
            // remain in the list.
            this.uiComboBoxSN.Items.Clear();

            // The list comes from whichever reader instance is current, which is the constructor's
            // HRBarcodeReader until a brand is chosen.
            foreach (var item in this.barcodeReader.GetDeviceList())
                this.uiComboBoxSN.Items.Add(item);
        }

        #region 自动生成Form设置代码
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
            // This releases only the designer container. The barcode reader is not closed here, so
            // a reader opened by Create stays usable by the caller.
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
            uiComboBoxBrand = new ComboBox();
            uiComboBoxSN = new ComboBox();
            uiLabel1 = new Label();
            uiLabel2 = new Label();
            uiButtonTest = new ReaLTaiizor.Controls.HopeButton();
            uiButtonCreate = new ReaLTaiizor.Controls.HopeButton();
            uiButtonCancel = new ReaLTaiizor.Controls.LostButton();
            SuspendLayout();
            // 
            // uiComboBoxBrand
            // 
            uiComboBoxBrand.DropDownStyle = ComboBoxStyle.DropDownList;
            uiComboBoxBrand.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBoxBrand.FormattingEnabled = true;
            uiComboBoxBrand.Location = new Point(127, 30);
            uiComboBoxBrand.Name = "uiComboBoxBrand";
            uiComboBoxBrand.Size = new Size(200, 28);
            uiComboBoxBrand.TabIndex = 0;
            uiComboBoxBrand.MouseClick += uiComboBoxBrand_MouseClick;
            uiComboBoxBrand.SelectedIndexChanged += uiComboBoxBrand_SelectedIndexChanged;
            // 
            // uiComboBoxSN
            // 
            uiComboBoxSN.DropDownStyle = ComboBoxStyle.DropDownList;
            uiComboBoxSN.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiComboBoxSN.FormattingEnabled = true;
            uiComboBoxSN.Location = new Point(127, 80);
            uiComboBoxSN.Name = "uiComboBoxSN";
            uiComboBoxSN.Size = new Size(200, 28);
            uiComboBoxSN.TabIndex = 1;
            uiComboBoxSN.MouseClick += uiComboBoxSN_MouseClick;
            // 
            // uiLabel1
            // 
            uiLabel1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel1.ForeColor = Color.White;
            uiLabel1.Location = new Point(25, 30);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new Size(100, 29);
            uiLabel1.TabIndex = 2;
            uiLabel1.Text = "品牌:";
            uiLabel1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uiLabel2
            // 
            uiLabel2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel2.ForeColor = Color.White;
            uiLabel2.Location = new Point(25, 80);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new Size(100, 29);
            uiLabel2.TabIndex = 3;
            uiLabel2.Text = "序列号:";
            uiLabel2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uiButtonTest
            // 
            uiButtonTest.BorderColor = Color.FromArgb(220, 223, 230);
            uiButtonTest.ButtonType = ReaLTaiizor.Util.HopeButtonType.Success;
            uiButtonTest.Cursor = Cursors.Hand;
            uiButtonTest.DangerColor = Color.FromArgb(245, 108, 108);
            uiButtonTest.DefaultColor = Color.FromArgb(255, 255, 255);
            uiButtonTest.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiButtonTest.HoverTextColor = Color.FromArgb(48, 49, 51);
            uiButtonTest.InfoColor = Color.FromArgb(144, 147, 153);
            uiButtonTest.Location = new Point(350, 52);
            uiButtonTest.MinimumSize = new Size(1, 1);
            uiButtonTest.Name = "uiButtonTest";
            uiButtonTest.PrimaryColor = Color.FromArgb(64, 158, 255);
            uiButtonTest.Size = new Size(100, 35);
            uiButtonTest.SuccessColor = Color.FromArgb(103, 194, 58);
            uiButtonTest.TabIndex = 4;
            uiButtonTest.Text = "测试连接";
            uiButtonTest.TextColor = Color.White;
            uiButtonTest.WarningColor = Color.FromArgb(230, 162, 60);
            uiButtonTest.Click += uiButtonTest_Click;
            // 
            // uiButtonCreate
            // 
            uiButtonCreate.BorderColor = Color.FromArgb(220, 223, 230);
            uiButtonCreate.ButtonType = ReaLTaiizor.Util.HopeButtonType.Success;
            uiButtonCreate.Cursor = Cursors.Hand;
            uiButtonCreate.DangerColor = Color.FromArgb(245, 108, 108);
            uiButtonCreate.DefaultColor = Color.FromArgb(255, 255, 255);
            uiButtonCreate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiButtonCreate.HoverTextColor = Color.FromArgb(48, 49, 51);
            uiButtonCreate.InfoColor = Color.FromArgb(144, 147, 153);
            uiButtonCreate.Location = new Point(127, 140);
            uiButtonCreate.MinimumSize = new Size(1, 1);
            uiButtonCreate.Name = "uiButtonCreate";
            uiButtonCreate.PrimaryColor = Color.FromArgb(0, 150, 136);
            uiButtonCreate.Size = new Size(100, 35);
            uiButtonCreate.SuccessColor = Color.FromArgb(103, 194, 58);
            uiButtonCreate.TabIndex = 5;
            uiButtonCreate.Text = "创建";
            uiButtonCreate.TextColor = Color.White;
            uiButtonCreate.WarningColor = Color.FromArgb(230, 162, 60);
            uiButtonCreate.Click += uiButtonCreate_Click;
            // 
            // uiButtonCancel
            // 
            uiButtonCancel.BackColor = Color.FromArgb(39, 41, 60);
            uiButtonCancel.Cursor = Cursors.Hand;
            uiButtonCancel.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiButtonCancel.ForeColor = Color.White;
            uiButtonCancel.HoverColor = Color.DodgerBlue;
            uiButtonCancel.Image = null;
            uiButtonCancel.Location = new Point(245, 140);
            uiButtonCancel.MinimumSize = new Size(1, 1);
            uiButtonCancel.Name = "uiButtonCancel";
            uiButtonCancel.Size = new Size(100, 35);
            uiButtonCancel.TabIndex = 6;
            uiButtonCancel.Text = "取消";
            uiButtonCancel.Click += uiButtonCancel_Click;
            // 
            // CreateBarcodeReaderForm
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(32, 41, 50);
            ClientSize = new Size(484, 211);
            Controls.Add(uiButtonCancel);
            Controls.Add(uiButtonCreate);
            Controls.Add(uiButtonTest);
            Controls.Add(uiLabel2);
            Controls.Add(uiLabel1);
            Controls.Add(uiComboBoxSN);
            Controls.Add(uiComboBoxBrand);
            Name = "CreateBarcodeReaderForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "添加读码器";
            ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
