/*
 * Drives the barcode reader handed to the constructor. The constructor puts a zooming PictureBox
 * in the image group, fills the brand list and subscribes to the reader's BarcodeRead event. Each
 * event is marshalled to the UI thread, where the decoded texts are listed and outlines are drawn
 * on a copy of the frame, which then replaces and disposes the previous frame. The buttons start
 * and stop grabbing, switch trigger mode and fire soft triggers. Closing the form stops grabbing
 * and unsubscribes.
 */
using LB_VisionProcesses.BarcodeReaders;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;

namespace LB_SmartVision.Forms.Pages.BarcodeReaderPage
{
    public partial class BarcodeReaderForm : Form
    {
        /// <summary>
        /// Leaves both barcodeReader and pictureBox1 null, so every handler that reaches them must
        /// tolerate null.
        /// </summary>
        public BarcodeReaderForm()
        {
            InitializeComponent();
        }

        public BarcodeReaderForm(BarcodeReaderBase reader)
        {
            InitializeComponent();

            // 图像显示控件初始化
            pictureBox1 = new PictureBox
            {
                Dock = DockStyle.Fill,
                SizeMode = PictureBoxSizeMode.Zoom,
            };
            uiGroupBoxImage.Controls.Add(pictureBox1);

            // With a null reader the picture box is still added, but no event is subscribed, so no
            // results are ever shown.
            if (reader == null) return;

            barcodeReader = reader;
            Text = reader.SN;

            // 初始化品牌下拉列表
            foreach (BarcodeReaderBrand brand in Enum.GetValues(typeof(BarcodeReaderBrand)))
            {
                // MIANMO is left out of the selectable brands.
                if(brand != BarcodeReaderBrand.MIANMO)
                    uiComboBoxBrand.Items.Add(brand.ToString());
            }

            // On a DropDownList combo, setting Text selects the item with the same string.
            uiComboBoxBrand.Text = reader.Brand.ToString();

            // 通过Subscribe方法集中管理添加事件
            Subscribe();
        }

        /// <summary>
        /// Grabbing is stopped before the unsubscribe, so the reader is asked to halt while the
        /// handler is still attached.
        /// </summary>
        private void BarcodeReaderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (barcodeReader == null) return;

            // 停止采集
            barcodeReader.StopGrabbing();
            Unsubscribe();
        }

        #region 实现

        public void Unsubscribe()
        {
            try
            {
                if (barcodeReader == null) return;
                barcodeReader.BarcodeRead -= OnBarcodeRead;
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"错误: {ex.Message}");
            }
        }

        public void Subscribe()
        {
            try
            {
                if (barcodeReader == null) return;

                // 先移除再添加，避免重复订阅
                barcodeReader.BarcodeRead -= OnBarcodeRead;
                barcodeReader.BarcodeRead += OnBarcodeRead;
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"错误: {ex.Message}");
            }
        }


        #endregion

        /// <summary>
        /// The empty check uses e.Barcodes, but DisplayBarcodeResult reads e.BarcodeInfos.
        /// </summary>
        private void OnBarcodeRead(object sender, BarcodeEventArgs e)
        {
            // 检查条码数据是否为空
            if (e.Barcodes == null || e.Barcodes.Count == 0)
                return;

            // 跨线程调用
            if (InvokeRequired)
            {
                // Invoke blocks the reader's thread until DisplayBarcodeResult returns, so e.Image
                // is still in use while it is copied.
                Invoke(new Action(() =>
                {
                    DisplayBarcodeResult(e);
                }));
            }
            else
            {
                DisplayBarcodeResult(e);
            }
        }

        private void DisplayBarcodeResult(BarcodeEventArgs e)
        {
            // 清空列表
            uiListBoxBarcodes.Items.Clear();

            // 添加所有条码到列表
            if (e.BarcodeInfos != null && e.BarcodeInfos.Count > 0)
            {
                foreach (var barcodeInfo in e.BarcodeInfos)
                {
                    uiListBoxBarcodes.Items.Add(barcodeInfo.Text);
                }
            }

            // 如果有图像，在图像上绘制条码框
            if (e.Image != null)
            {
                // 创建图像副本以避免修改原始图像
                Bitmap displayImage = new Bitmap(e.Image);
                // Drawing goes onto the copy, so the frame owned by the event args is never
                // changed.
                using (Graphics g = Graphics.FromImage(displayImage))
                {
                    // 设置高质量绘图
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                    // 创建画笔和字体
                    using (Pen pen = new Pen(Color.LimeGreen, 3))
                    using (SolidBrush brush = new SolidBrush(Color.LimeGreen))
                    using (Font font = new Font("Arial", 16, FontStyle.Bold))
                    {
                        // 为每个条码绘制边框和文本
                        foreach (var barcodeInfo in e.BarcodeInfos)
                        {
                            // 确保有足够的点构成一个框
                            if (barcodeInfo.Points != null && barcodeInfo.Points.Length >= 4)
                            {
                                // 绘制多边形（框）
                                g.DrawPolygon(pen, barcodeInfo.Points);

                                // 在上方绘制条码文本
                                Point textPoint = barcodeInfo.Points[0];
                                // Moving the text 25 pixels up keeps it off the outline. If the
                                // first corner lies within 25 pixels of the top edge, the text is
                                // clipped.
                                textPoint.Y -= 25; // 向上偏移以避免覆盖框
                                g.DrawString(barcodeInfo.Text, font, brush, textPoint);
                            }
                        }
                    }
                }

                // 更新图像显示
                var oldImage = pictureBox1.Image;
                // The new image is assigned before the old one is disposed, so the PictureBox
                // never holds a disposed bitmap during a repaint.
                pictureBox1.Image = displayImage;
                oldImage?.Dispose();
            }

            // 显示条码数量
            uiTextBoxResult.Text = $"读取到{e.BarcodeInfos.Count}个条码";
        }
        private void uiRadioButtonSoftTrigger_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share one group box, so checking hard trigger unchecks soft
            // trigger and raises this handler too. That is why one handler covers both modes,
            // passing true for soft mode.
            uiButtonSoftTrigger.Enabled = uiRadioButtonSoftTrigger.Checked;
            barcodeReader?.SetTriggerMode(uiRadioButtonSoftTrigger.Checked);
        }

        private void uiButtonStartGrabbing_Click(object sender, EventArgs e)
        {
            if (barcodeReader == null) return;

            // The buttons toggle only if StartGrabbing returns true, so after a failure the user
            // can simply press start again.
            if (barcodeReader.StartGrabbing())
            {
                uiButtonStartGrabbing.Enabled = false;
                uiButtonStopGrabbing.Enabled = true;
            }
        }

        private void uiButtonStopGrabbing_Click(object sender, EventArgs e)
        {
            if (barcodeReader == null) return;

            // If stopping fails, stop stays enabled and start stays disabled.
            if (barcodeReader.StopGrabbing())
            {
                uiButtonStartGrabbing.Enabled = true;
                uiButtonStopGrabbing.Enabled = false;
            }
        }

        private void uiButtonSoftTrigger_Click(object sender, EventArgs e)
        {
            barcodeReader?.SoftTrigger();
        }

        private void uiButtonClear_Click(object sender, EventArgs e)
        {
            uiListBoxBarcodes.Items.Clear();
            uiTextBoxResult.Text = "";
            // Under the parameterless constructor pictureBox1 was never created, hence this null
            // check.
            if (pictureBox1 != null)
            {
                var oldImage = pictureBox1.Image;
                pictureBox1.Image = null;
                oldImage?.Dispose();
            }
        }
    }
}
