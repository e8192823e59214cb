/*
 * Shows a live camera preview beside a jog panel for X, Y, Z and a pitch angle. The camera
 * constructor builds a UserPictureBox inside the image group box and attaches GetImageBllComplete
 * to the camera's ImageGrabbed event, so each delivered bitmap is marshalled to the UI thread and
 * displayed. The acquisition buttons change trigger mode and grabbing state on pool threads. Each
 * jog button reads a step from its text box, passes it with a sign to MovePosition, which adds it
 * to four float running totals, and then writes the rounded totals into two read-only boxes. The
 * communicator combo box is filled from GlobalVar.dicCommunicators keys and keeps the selected
 * name.
 */
using HalconDotNet;
using LB_VisionControls;
using LB_VisionProcesses.Cameras;
using log4net;
using Newtonsoft.Json;
using Sunny.UI;
using LB_VisionProcesses;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace LB_SmartVision.Forms.Pages.MotionControlPage
{
    /// <summary>
    /// Two entry points: the parameterless constructor builds the layout alone, and the camera
    /// constructor also wires the preview and fills the communicator list.
    /// </summary>
    public class MotionControlForm : Form
    {
        /// <summary>
        /// Running totals for X, Y, Z and the angle, starting at 0; MovePosition adds to them, and
        /// PositionNow/AngNow and the two TextChanged handlers read them back for display.
        /// </summary>
        public float XPositionDt;
        public float YPositionDt;
        public float ZPositionDt;
        public float AnglePositionDt;
        private GroupBox uiGroupBoxImage;
        private GroupBox uiGroupBoxMotionControl;
        private SplitContainer uiSplitContainer1;
        private TableLayoutPanel tableLayoutPanel7;
        private Label uiMarkLabel5;
        private TextBox uiTextBoxPitchAngle;
        private ReaLTaiizor.Forms.ThemeForm themeForm1;
        private ReaLTaiizor.Controls.ControlBox controlBox1;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel6;
        private Button uiButtonHardGrabWithPLC;
        private TableLayoutPanel tableLayoutPanel5;
        private Button uiButtonGrabOnce;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox textBoxSN;
        private Label uiMarkLabelSN;
        private Button uiButtonCloseSoftGrab;
        private Label uiMarkLabelName;
        private TextBox textBoxName;
        private Panel panel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel2;
        private Button uiButtonIncreasePitchAngle;
        private GroupBox groupBoxPitchAnglePosition;
        private TextBox textBoxPitchAnglePosition;
        private Button uiButtonDecreasePitchAngle;
        private GroupBox groupBoxZPosition;
        private TextBox textBoxZPosition;
        private GroupBox groupBoxYPosition;
        private TextBox textBoxYPosition;
        private Button uiButtonIncreaseZ;
        private Button uiButtonDecreaseZ;
        private Button uiButtonIncreaseY;
        private Button uiButtonDecreaseY;
        private Button uiButtonIncreaseX;
        private Button uiButtonDecreaseX;
        private GroupBox groupBoxXPosition;
        private TextBox textBoxXPosition;
        private GroupBox groupBoxYVarAddress;
        private TextBox textBoxYVarAddress;
        private GroupBox groupBoxXVarAddress;
        private TextBox textBoxXVarAddress;
        private GroupBox groupBoxZVarAddress;
        private TextBox textBoxZVarAddress;
        private GroupBox groupBoxWVarAddress;
        private TextBox textBoxWVarAddress;
        private GroupBox groupBoxYDetectLocation;
        private TextBox textBoxYDetectLocation;
        private GroupBox groupBoxZDetectLocation;
        private TextBox textBoxZDetectLocation;
        private GroupBox groupBoxWDetectLocation;
        private TextBox textBoxWDetectLocation;
        private GroupBox groupBoxXDetectLocation;
        private TextBox textBoxXDetectLocation;
        private GroupBox groupBoxXOriginalLocation;
        private TextBox textBoxXOriginalLocation;
        private GroupBox groupBoxYOriginalLocation;
        private TextBox textBoxYOriginalLocation;
        private GroupBox groupBoxZOriginalLocation;
        private TextBox textBoxZOriginalLocation;
        private GroupBox groupBoxWOriginalLocation;
        private TextBox textBoxWOriginalLocation;
        private TableLayoutPanel tableLayoutPanel4;
        private Label labelPointSpeed;
        private TextBox textBoxAngleNow;
        private Label labelAngleNow;
        private TextBox textBoxPositionNow;
        private Label labelPositionNow;
        private TextBox textBoxAngSpeed;
        private Label labelAngSpeed;
        private TextBox textBoxPointSpeed;
        private GroupBox groupBoxPulseMotionSpeedAddress;
        private TextBox textBoxPulseMotionSpeedAddress;
        private GroupBox groupBoxAngularVelocityAddress;
        private TextBox textBoxAngularVelocityAddress;
        private GroupBox groupBoxCom;
        private UIComboBox cmbCom;
        private TableLayoutPanel tableLayoutPanel9;
        private DataGridView dataGridView1;
        /// <summary>
        /// Stays null with the parameterless constructor or a null argument; every camera handler
        /// below returns early in that case.
        /// </summary>
        private BaseCamera camera { get; set; } = null;
        private string cameraSN = string.Empty;
        /// <summary>
        /// Created only by the camera constructor, so it is null after the parameterless one; the
        /// image handler is attached only in the same constructor, which keeps the two in step.
        /// </summary>
        private UserPictureBox onlinePictureBox { get; set; }
        /// <summary>
        /// Holds the text of the chosen combo box item, which is one of the dicCommunicators keys.
        /// </summary>
        private string communicatorsName { get; set; }
        private readonly System.Collections.Generic.Dictionary<string, RecordMotionControlData> concurrentDictionary = new System.Collections.Generic.Dictionary<string, RecordMotionControlData>();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Parameterless form with no camera: no picture box, no event hookup and an empty
        /// communicator list.
        /// </summary>
        public MotionControlForm()
        {
            InitializeComponent();
        }
        public MotionControlForm( BaseCamera camera)
        {
            InitializeComponent();

            // 空值保护
            if (camera == null) return;

            // The null check above returns before this point, so a null camera also leaves the
            // combo box empty.
            this.camera = camera;  // 保存相机引用
            this.Text = camera.SN;

            textBoxSN.Text = camera.SN;
            cameraSN = camera.SN;

            onlinePictureBox = new UserPictureBox(uiGroupBoxImage);// 1. 初始化 UserPictureBox

            uiGroupBoxImage.Controls.Clear();// 2. 添加到 uiGroupBoxImage（先清空原有控件）
            uiGroupBoxImage.Controls.Add(onlinePictureBox);
            onlinePictureBox.Dock = DockStyle.Fill;// 3. 设置控件属性（填满容器）
            // Subscribing after the picture box exists matters because the handler assigns
            // onlinePictureBox.Image; an earlier frame would find it null.
            Subscribe();
            // The key list is read once here, so communicators registered after the form opens do
            // not appear until a new form is built.
            foreach (var key in GlobalVar.dicCommunicators.Items.Keys)
            {
                cmbCom.Items.Add(key);
            }
        }
        #region 相机相关

 
        /// <summary>
        /// 与相机解除绑定
        /// </summary>
        public void Unsubscribe()
        {
            try
            {
                if (camera == null) return;
                camera.ImageGrabbed -= GetImageBllComplete;
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"错误: {ex.Message}");
            }
        }
        /// <summary>
        /// 与相机绑定
        /// </summary>
        public void Subscribe()
        {
            try
            {
                if (camera == null) return;
                // Removing before adding keeps repeated Subscribe calls from attaching the handler
                // twice, which would set the image twice for each frame.
                camera.ImageGrabbed -= GetImageBllComplete;
                camera.ImageGrabbed += GetImageBllComplete;
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"错误: {ex.Message}");
            }
        }
 
        /// <summary>
        /// 图片处理完成后触发（也就是收到图片）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetImageBllComplete(object sender, CameraEventArgs e)
        {
            // Events without a bitmap are ignored, leaving the last image on screen.
            if (e.Bitmap is null)
                return;

            // The lock excludes only other code that locks this same bitmap instance, and because
            // Invoke below is synchronous it is held until the UI thread has taken the image.
            lock (e.Bitmap) // 添加锁对象保证线程安全
            {
                // UI 更新必须回到主线程执行
                if (InvokeRequired)
                {
                    // Invoke blocks the raising thread, normally the camera's, until the UI thread
                    // finishes the assignment.
                    Invoke(() =>
                    {
                        onlinePictureBox.Image = e.Bitmap;
                    });
                }
                else
                {
                    onlinePictureBox.Image = e.Bitmap;
                }
            }
        }

        #endregion  相机相关
        /// <summary>
        /// 软触发单帧图像获取
        /// </summary>
        private void uiButtonGrabOnce_Click(object sender, EventArgs e)
        {
            if (camera == null) return;

            // The camera calls run on a pool thread so the click returns at once; the out bitmap
            // is not used here, and the preview changes only when ImageGrabbed fires.
            Task.Factory.StartNew(() =>
            {
                // Software trigger mode is set again before every single grab, so this button also
                // works after the PLC mode below.
                camera.SetTriggerMode(TriggerMode.On, TriggerSource.Software);
                camera.GetImageWithSoftTrigger(out Bitmap bitmap, 3000);
            });
        }

        /// <summary>
        /// 取消软触发取流
        /// </summary>
        //软触发取流取消
        private void uiButtonCloseSoftGrab_Click(object sender, EventArgs e)
        {
            if (camera == null) return;

            Task.Factory.StartNew(() =>
            {
                // Grabbing is stopped before the mode change and started again afterwards, leaving
                // the camera grabbing in software-trigger mode.
                camera.StopGrabbing();
                camera.SetTriggerMode(TriggerMode.On, TriggerSource.Software);
                camera.StartGrabbing();
            });
        }

        /// <summary>
        /// PLC硬触发取流
        /// </summary>
        //PLC硬触发取流
        private void uiButtonHardGrabWithPLC_Click(object sender, EventArgs e)
        {
            if (camera == null) return;

            Task.Factory.StartNew(() =>
            {
                // Here the trigger source is set before stopping, then grabbing restarts through
                // StartWith_HardTriggerModel with the same Line1 source.
                camera.SetTriggerMode(TriggerMode.On, TriggerSource.Line1);
                camera.StopGrabbing();
                camera.StartWith_HardTriggerModel(TriggerSource.Line1);
            });
        }


        /// <summary>
        /// X轴向下移动
        /// </summary>
        //X轴移动对应输出变量X坐标（左）
        private void uiButtonDecreaseX_Click(object sender, EventArgs e)
        {
            float XPosition = 0;
            // Text that does not parse as a float in the current culture, such as an empty box,
            // gives a step of 0.
            float.TryParse(textBoxXPosition.Text, out XPosition);
            // Worked case: box "5" and XPositionDt 1 give a delta of -5 and a new total of -4; the
            // display is then refreshed from that total.
            MovePosition(-XPosition, 0, 0, 0);
            PositionNow();
        }

        /// <summary>
        /// X轴向上移动
        /// </summary>
        //X轴移动对应输出变量X坐标（右）
        private void uiButtonIncreaseX_Click(object sender, EventArgs e)
        {
            float XPosition = 0;
            float.TryParse(textBoxXPosition.Text, out XPosition);
            // Same as the minus button with a positive delta; the step comes from the same X box.
            MovePosition(XPosition, 0, 0, 0);
            PositionNow();
        }


        /// <summary>
        /// Y轴向下移动
        /// </summary>
        //Y轴移动对应输出变量Y坐标（左）
        private void uiButtonDecreaseY_Click(object sender, EventArgs e)
        {
            float YPosition = 0;
            float.TryParse(textBoxYPosition.Text, out YPosition);
            // Y uses its own step box; the other three totals are unchanged because zeros are
            // passed for them.
            MovePosition(0, -YPosition, 0, 0);
            PositionNow();
        }

        /// <summary>
        /// Y轴向上移动
        /// </summary>
        //Y轴移动对应输出变量Y坐标（右）
        private void uiButtonIncreaseY_Click(object sender, EventArgs e)
        {
            float YPosition = 0;
            float.TryParse(textBoxYPosition.Text, out YPosition);
            MovePosition(0, YPosition, 0, 0);
            PositionNow();
        }


        /// <summary>
        /// Z轴向下移动
        /// </summary>
        //Z轴移动对应输出变量Z坐标(左）
        private void uiButtonDecreaseZ_Click(object sender, EventArgs e)
        {
            float ZPosition = 0;
            float.TryParse(textBoxZPosition.Text, out ZPosition);
            // Z follows the same pattern as X and Y, with the Z step box.
            MovePosition(0, 0, -ZPosition, 0);
            PositionNow();
        }

        /// <summary>
        /// Z轴向上移动
        /// </summary>
        //Z轴移动对应输出变量Z坐标(右）
        private void uiButtonIncreaseZ_Click(object sender, EventArgs e)
        {
            float ZPosition = 0;
            float.TryParse(textBoxZPosition.Text, out ZPosition);
            MovePosition(0, 0, ZPosition, 0);
            PositionNow();
        }

        /// <summary>
        /// 俯仰角向下移动
        /// </summary>
        //俯仰角移动对应输出变量俯仰角（左）
        private void uiButtonDecreasePitchAngle_Click(object sender, EventArgs e)
        {
            float AngPosition = 0;
            float.TryParse(textBoxPitchAnglePosition.Text, out AngPosition);
            // The angle handlers refresh the angle box through AngNow, not the position box.
            MovePosition(0, 0, 0, -AngPosition);
            AngNow();
        }

        /// <summary>
        /// 俯仰角向上移动
        /// </summary>
        //俯仰角移动对应输出变量俯仰角（右）
        private void uiButtonIncreasePitchAngle_Click(object sender, EventArgs e)
        {
            float AngPosition = 0;
            float.TryParse(textBoxPitchAnglePosition.Text, out AngPosition);
            MovePosition(0, 0, 0, AngPosition);
            AngNow();
        }



        /// <summary>
        /// 位置数据整理变化
        /// </summary>
        /// <param name="fDeltaX"></param>
        /// <param name="fDeltaY"></param>
        /// <param name="fDeltaZ"></param>
        public void MovePosition(float fDeltaX, float fDeltaY, float fDeltaZ, float fDeltAngle)
        {
            // Plain float addition with no limits; MovePosition changes only these four fields, so
            // repeated small steps can gather float rounding, which the displays hide by rounding
            // to 3 decimals.
            XPositionDt = this.XPositionDt + fDeltaX;
            YPositionDt = this.YPositionDt + fDeltaY;
            ZPositionDt = this.ZPositionDt + fDeltaZ;
            AnglePositionDt = this.AnglePositionDt + fDeltAngle;

        }
        //点速度
        private void textBoxPointSpeed_TextChanged(object sender, EventArgs e)
        {
            float PointSpeed = 0;
            float.TryParse(textBoxPointSpeed.Text, out PointSpeed);
        }
        //角速度
        private void textBoxAngSpeed_TextChanged(object sender, EventArgs e)
        {
            float AngSpeed = 0;
            float.TryParse(textBoxAngSpeed.Text, out AngSpeed);
        }
        //输出位置（修改过后）
        private void textBoxPositionNow_TextChanged(object sender, EventArgs e)
        {
            // This handler runs after every write to the box, including those from PositionNow,
            // and replaces the text with the comma-separated form, e.g. totals -4, 0, 0 give
            // "(-4,0,0)". Convert.ToString uses the current culture, so the decimal separator
            // follows system settings.
            textBoxPositionNow.Enabled = false;
            string strChangeXPotition = Convert.ToString(Math.Round(XPositionDt, 3));
            string strChangeYPotition = Convert.ToString(Math.Round(YPositionDt, 3));
            string strChangeZPotition = Convert.ToString(Math.Round(ZPositionDt, 3));
            textBoxPositionNow.Text = "(" + strChangeXPotition + "," + strChangeYPotition + "," + strChangeZPotition + ")";
        }
        //输出角度（修改过后）
        private void textBoxAngleNow_TextChanged(object sender, EventArgs e)
        {
            // Like the position box, any write here is replaced by the bare rounded angle, e.g.
            // total 2.5 gives "2.5".
            textBoxAngleNow.Enabled = false;
            string strChangeAng = Convert.ToString(Math.Round(AnglePositionDt, 3));
            textBoxAngleNow.Text = strChangeAng;
        }
        //改变后位置
        private void PositionNow()
        {
            string strChangeXPotition = Convert.ToString(Math.Round(XPositionDt, 3));
            string strChangeYPotition = Convert.ToString(Math.Round(YPositionDt, 3));
            string strChangeZPotition = Convert.ToString(Math.Round(ZPositionDt, 3));
            // The three values are joined without separators, but setting Text raises
            // textBoxPositionNow_TextChanged, which immediately rewrites it in "(x,y,z)" form, so
            // the box shows that form.
            textBoxPositionNow.Text = "(" + strChangeXPotition + strChangeYPotition + strChangeZPotition + ")";
        }
        //改变后角度
        private void AngNow()
        {
            string strChangeAng = Convert.ToString(Math.Round(AnglePositionDt, 3));
            // The bracketed text is replaced right away by textBoxAngleNow_TextChanged, so the box
            // ends up showing the bare number, e.g. "(3)" becomes "3".
            textBoxAngleNow.Text = "(" + strChangeAng + ")";
        }

        private void uiGroupBoxMotionControl_Enter(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void uiSplitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textBoxXPosition_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer wires this handler to all four step boxes and the point-speed and
            // angular-speed boxes.
            if (e.KeyCode == Keys.Enter)
            {
                // These boxes are multiline, so without suppression Enter would insert a line
                // break that the jog buttons could not read.
                e.SuppressKeyPress = true; // 阻止系统提示音
                e.Handled = true;
                // Clearing ActiveControl takes focus from the box, so Enter acts as finishing the
                // entry rather than editing it.
                ActiveControl = null; // 移除焦点
            }
        }

        private void textBoxXPosition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Carriage return passes through here because KeyDown has already suppressed the Enter
            // key press.
            if (e.KeyChar == '\r')
                return;
            // 允许退格键（Backspace）
            if (e.KeyChar == (char)Keys.Back) return;

            // 限制只能输入数字
            if (!char.IsDigit(e.KeyChar))
            {
                // Only digits and backspace are accepted, so a sign or a decimal point cannot be
                // typed; the direction of a jog comes from which button is pressed, not from the
                // step value.
                e.Handled = true; // 阻止非数字字符输入
            }
        }




        private bool ValidateXPosition()
        {
            // 使用正则表达式进行验证（确保至少是 1 位数，非空，且每一位都是数字）
            if (string.IsNullOrWhiteSpace(textBoxXPosition.Text))
                return false;
            // Examples: "12" passes, "" and "  " fail at the whitespace check, and "1.5" or "-3"
            // fail the pattern.
            return Regex.IsMatch(textBoxXPosition.Text, @"^\d+$"); // 确保输入是 1 位或更多位的数字
        }

        // 处理输入框内容的方法
        private void ProcessXPosition()
        {
            if (int.TryParse(textBoxXPosition.Text, out int position))
            {
            }
        }



        /// <summary>
        /// 绑定通讯设备
        /// </summary>
        private void cmbCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads Text rather than SelectedIndex, so the stored value is the key string shown in
            // the list.
            communicatorsName = cmbCom.Text;

        }

        #region VS生成的代码

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped; the child
            // controls are released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionControlForm));
            this.uiGroupBoxMotionControl = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.uiButtonCloseSoftGrab = new System.Windows.Forms.Button();
            this.uiButtonHardGrabWithPLC = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.uiButtonGrabOnce = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.uiMarkLabelSN = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.uiMarkLabelName = new System.Windows.Forms.Label();
            this.uiGroupBoxImage = new System.Windows.Forms.GroupBox();
            this.uiSplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.themeForm1 = new ReaLTaiizor.Forms.ThemeForm();
            this.controlBox1 = new ReaLTaiizor.Controls.ControlBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxCom = new System.Windows.Forms.GroupBox();
            this.groupBoxAngularVelocityAddress = new System.Windows.Forms.GroupBox();
            this.textBoxAngularVelocityAddress = new System.Windows.Forms.TextBox();
            this.groupBoxPulseMotionSpeedAddress = new System.Windows.Forms.GroupBox();
            this.textBoxPulseMotionSpeedAddress = new System.Windows.Forms.TextBox();
            this.textBoxPointSpeed = new System.Windows.Forms.TextBox();
            this.labelAngSpeed = new System.Windows.Forms.Label();
            this.textBoxAngSpeed = new System.Windows.Forms.TextBox();
            this.labelPositionNow = new System.Windows.Forms.Label();
            this.textBoxPositionNow = new System.Windows.Forms.TextBox();
            this.labelAngleNow = new System.Windows.Forms.Label();
            this.textBoxAngleNow = new System.Windows.Forms.TextBox();
            this.labelPointSpeed = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxWOriginalLocation = new System.Windows.Forms.GroupBox();
            this.textBoxWOriginalLocation = new System.Windows.Forms.TextBox();
            this.groupBoxZOriginalLocation = new System.Windows.Forms.GroupBox();
            this.textBoxZOriginalLocation = new System.Windows.Forms.TextBox();
            this.groupBoxYOriginalLocation = new System.Windows.Forms.GroupBox();
            this.textBoxYOriginalLocation = new System.Windows.Forms.TextBox();
            this.groupBoxXOriginalLocation = new System.Windows.Forms.GroupBox();
            this.textBoxXOriginalLocation = new System.Windows.Forms.TextBox();
            this.groupBoxXDetectLocation = new System.Windows.Forms.GroupBox();
            this.textBoxXDetectLocation = new System.Windows.Forms.TextBox();
            this.groupBoxWDetectLocation = new System.Windows.Forms.GroupBox();
            this.textBoxWDetectLocation = new System.Windows.Forms.TextBox();
            this.groupBoxZDetectLocation = new System.Windows.Forms.GroupBox();
            this.textBoxZDetectLocation = new System.Windows.Forms.TextBox();
            this.groupBoxYDetectLocation = new System.Windows.Forms.GroupBox();
            this.textBoxYDetectLocation = new System.Windows.Forms.TextBox();
            this.groupBoxWVarAddress = new System.Windows.Forms.GroupBox();
            this.textBoxWVarAddress = new System.Windows.Forms.TextBox();
            this.groupBoxZVarAddress = new System.Windows.Forms.GroupBox();
            this.textBoxZVarAddress = new System.Windows.Forms.TextBox();
            this.groupBoxXVarAddress = new System.Windows.Forms.GroupBox();
            this.textBoxXVarAddress = new System.Windows.Forms.TextBox();
            this.groupBoxYVarAddress = new System.Windows.Forms.GroupBox();
            this.textBoxYVarAddress = new System.Windows.Forms.TextBox();
            this.groupBoxXPosition = new System.Windows.Forms.GroupBox();
            this.textBoxXPosition = new System.Windows.Forms.TextBox();
            this.uiButtonDecreaseX = new System.Windows.Forms.Button();
            this.uiButtonIncreaseX = new System.Windows.Forms.Button();
            this.uiButtonDecreaseY = new System.Windows.Forms.Button();
            this.uiButtonIncreaseY = new System.Windows.Forms.Button();
            this.uiButtonDecreaseZ = new System.Windows.Forms.Button();
            this.uiButtonIncreaseZ = new System.Windows.Forms.Button();
            this.groupBoxYPosition = new System.Windows.Forms.GroupBox();
            this.textBoxYPosition = new System.Windows.Forms.TextBox();
            this.groupBoxZPosition = new System.Windows.Forms.GroupBox();
            this.textBoxZPosition = new System.Windows.Forms.TextBox();
            this.uiButtonDecreasePitchAngle = new System.Windows.Forms.Button();
            this.groupBoxPitchAnglePosition = new System.Windows.Forms.GroupBox();
            this.textBoxPitchAnglePosition = new System.Windows.Forms.TextBox();
            this.uiButtonIncreasePitchAngle = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.cmbCom = new Sunny.UI.UIComboBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.uiGroupBoxMotionControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer1)).BeginInit();
            this.uiSplitContainer1.Panel1.SuspendLayout();
            this.uiSplitContainer1.Panel2.SuspendLayout();
            this.uiSplitContainer1.SuspendLayout();
            this.themeForm1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBoxCom.SuspendLayout();
            this.groupBoxAngularVelocityAddress.SuspendLayout();
            this.groupBoxPulseMotionSpeedAddress.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxWOriginalLocation.SuspendLayout();
            this.groupBoxZOriginalLocation.SuspendLayout();
            this.groupBoxYOriginalLocation.SuspendLayout();
            this.groupBoxXOriginalLocation.SuspendLayout();
            this.groupBoxXDetectLocation.SuspendLayout();
            this.groupBoxWDetectLocation.SuspendLayout();
            this.groupBoxZDetectLocation.SuspendLayout();
            this.groupBoxYDetectLocation.SuspendLayout();
            this.groupBoxWVarAddress.SuspendLayout();
            this.groupBoxZVarAddress.SuspendLayout();
            this.groupBoxXVarAddress.SuspendLayout();
            this.groupBoxYVarAddress.SuspendLayout();
            this.groupBoxXPosition.SuspendLayout();
            this.groupBoxYPosition.SuspendLayout();
            this.groupBoxZPosition.SuspendLayout();
            this.groupBoxPitchAnglePosition.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiGroupBoxMotionControl
            // 
            this.uiGroupBoxMotionControl.Controls.Add(this.panel1);
            this.uiGroupBoxMotionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBoxMotionControl.Font = new System.Drawing.Font("宋体", 12F);
            this.uiGroupBoxMotionControl.ForeColor = System.Drawing.SystemColors.Control;
            this.uiGroupBoxMotionControl.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBoxMotionControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiGroupBoxMotionControl.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBoxMotionControl.Name = "uiGroupBoxMotionControl";
            this.uiGroupBoxMotionControl.Padding = new System.Windows.Forms.Padding(0);
            this.uiGroupBoxMotionControl.Size = new System.Drawing.Size(464, 547);
            this.uiGroupBoxMotionControl.TabIndex = 18;
            this.uiGroupBoxMotionControl.TabStop = false;
            this.uiGroupBoxMotionControl.Text = "运动控制参数";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 19);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel1.Size = new System.Drawing.Size(464, 528);
            this.panel1.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(41)))), ((int)(((byte)(50)))));
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tabControl1, 0, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 2);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(464, 526);
            this.tableLayoutPanel3.TabIndex = 0;
            this.tableLayoutPanel3.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel3_Paint);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.uiButtonCloseSoftGrab, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.uiButtonHardGrabWithPLC, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(2, 110);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(460, 32);
            this.tableLayoutPanel6.TabIndex = 6;
            // 
            // uiButtonCloseSoftGrab
            // 
            this.uiButtonCloseSoftGrab.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiButtonCloseSoftGrab.BackColor = System.Drawing.Color.Black;
            this.uiButtonCloseSoftGrab.Location = new System.Drawing.Point(304, 4);
            this.uiButtonCloseSoftGrab.Margin = new System.Windows.Forms.Padding(2);
            this.uiButtonCloseSoftGrab.Name = "uiButtonCloseSoftGrab";
            this.uiButtonCloseSoftGrab.Size = new System.Drawing.Size(82, 23);
            this.uiButtonCloseSoftGrab.TabIndex = 2;
            this.uiButtonCloseSoftGrab.Text = "暂停采集";
            this.uiButtonCloseSoftGrab.UseVisualStyleBackColor = false;
            this.uiButtonCloseSoftGrab.Click += new System.EventHandler(this.uiButtonCloseSoftGrab_Click);
            // 
            // uiButtonHardGrabWithPLC
            // 
            this.uiButtonHardGrabWithPLC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiButtonHardGrabWithPLC.BackColor = System.Drawing.Color.Black;
            this.uiButtonHardGrabWithPLC.Location = new System.Drawing.Point(74, 3);
            this.uiButtonHardGrabWithPLC.Margin = new System.Windows.Forms.Padding(2);
            this.uiButtonHardGrabWithPLC.Name = "uiButtonHardGrabWithPLC";
            this.uiButtonHardGrabWithPLC.Size = new System.Drawing.Size(82, 26);
            this.uiButtonHardGrabWithPLC.TabIndex = 1;
            this.uiButtonHardGrabWithPLC.Text = "模拟采集";
            this.uiButtonHardGrabWithPLC.UseVisualStyleBackColor = false;
            this.uiButtonHardGrabWithPLC.Click += new System.EventHandler(this.uiButtonHardGrabWithPLC_Click);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.uiButtonGrabOnce, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(2, 74);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(460, 32);
            this.tableLayoutPanel5.TabIndex = 5;
            // 
            // uiButtonGrabOnce
            // 
            this.uiButtonGrabOnce.BackColor = System.Drawing.Color.Black;
            this.uiButtonGrabOnce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiButtonGrabOnce.Location = new System.Drawing.Point(2, 2);
            this.uiButtonGrabOnce.Margin = new System.Windows.Forms.Padding(2);
            this.uiButtonGrabOnce.Name = "uiButtonGrabOnce";
            this.uiButtonGrabOnce.Size = new System.Drawing.Size(456, 28);
            this.uiButtonGrabOnce.TabIndex = 0;
            this.uiButtonGrabOnce.Text = "单张采集";
            this.uiButtonGrabOnce.UseVisualStyleBackColor = false;
            this.uiButtonGrabOnce.Click += new System.EventHandler(this.uiButtonGrabOnce_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxSN, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.uiMarkLabelSN, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(460, 32);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // textBoxSN
            // 
            this.textBoxSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSN.Enabled = false;
            this.textBoxSN.Location = new System.Drawing.Point(62, 3);
            this.textBoxSN.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.Size = new System.Drawing.Size(396, 26);
            this.textBoxSN.TabIndex = 20;
            // 
            // uiMarkLabelSN
            // 
            this.uiMarkLabelSN.AutoSize = true;
            this.uiMarkLabelSN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiMarkLabelSN.Location = new System.Drawing.Point(2, 4);
            this.uiMarkLabelSN.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.uiMarkLabelSN.Name = "uiMarkLabelSN";
            this.uiMarkLabelSN.Size = new System.Drawing.Size(56, 24);
            this.uiMarkLabelSN.TabIndex = 19;
            this.uiMarkLabelSN.Text = "SN";
            this.uiMarkLabelSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.textBoxName, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.uiMarkLabelName, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(2, 38);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(460, 32);
            this.tableLayoutPanel7.TabIndex = 7;
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Enabled = false;
            this.textBoxName.Location = new System.Drawing.Point(62, 3);
            this.textBoxName.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(396, 26);
            this.textBoxName.TabIndex = 21;
            // 
            // uiMarkLabelName
            // 
            this.uiMarkLabelName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiMarkLabelName.Location = new System.Drawing.Point(2, 4);
            this.uiMarkLabelName.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.uiMarkLabelName.Name = "uiMarkLabelName";
            this.uiMarkLabelName.Size = new System.Drawing.Size(55, 23);
            this.uiMarkLabelName.TabIndex = 20;
            this.uiMarkLabelName.Text = "名称";
            this.uiMarkLabelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiMarkLabelName.Click += new System.EventHandler(this.label1_Click);
            // 
            // uiGroupBoxImage
            // 
            this.uiGroupBoxImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBoxImage.Font = new System.Drawing.Font("宋体", 12F);
            this.uiGroupBoxImage.ForeColor = System.Drawing.SystemColors.Control;
            this.uiGroupBoxImage.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBoxImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiGroupBoxImage.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBoxImage.Name = "uiGroupBoxImage";
            this.uiGroupBoxImage.Padding = new System.Windows.Forms.Padding(0, 26, 0, 0);
            this.uiGroupBoxImage.Size = new System.Drawing.Size(471, 547);
            this.uiGroupBoxImage.TabIndex = 17;
            this.uiGroupBoxImage.TabStop = false;
            this.uiGroupBoxImage.Text = "实时采集";
            // 
            // uiSplitContainer1
            // 
            this.uiSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer1.ForeColor = System.Drawing.SystemColors.Control;
            this.uiSplitContainer1.Location = new System.Drawing.Point(8, 56);
            this.uiSplitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.uiSplitContainer1.MinimumSize = new System.Drawing.Size(16, 16);
            this.uiSplitContainer1.Name = "uiSplitContainer1";
            // 
            // uiSplitContainer1.Panel1
            // 
            this.uiSplitContainer1.Panel1.Controls.Add(this.uiGroupBoxMotionControl);
            this.uiSplitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.uiSplitContainer1_Panel1_Paint);
            // 
            // uiSplitContainer1.Panel2
            // 
            this.uiSplitContainer1.Panel2.Controls.Add(this.uiGroupBoxImage);
            this.uiSplitContainer1.Size = new System.Drawing.Size(944, 547);
            this.uiSplitContainer1.SplitterDistance = 464;
            this.uiSplitContainer1.SplitterWidth = 9;
            this.uiSplitContainer1.TabIndex = 20;
            // 
            // themeForm1
            // 
            this.themeForm1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(41)))), ((int)(((byte)(50)))));
            this.themeForm1.Controls.Add(this.controlBox1);
            this.themeForm1.Controls.Add(this.uiSplitContainer1);
            this.themeForm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.themeForm1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.themeForm1.Image = ((System.Drawing.Image)(resources.GetObject("themeForm1.Image")));
            this.themeForm1.Location = new System.Drawing.Point(0, 0);
            this.themeForm1.Margin = new System.Windows.Forms.Padding(2);
            this.themeForm1.Name = "themeForm1";
            this.themeForm1.Padding = new System.Windows.Forms.Padding(8, 56, 8, 7);
            this.themeForm1.RoundCorners = true;
            this.themeForm1.Sizable = true;
            this.themeForm1.Size = new System.Drawing.Size(960, 610);
            this.themeForm1.SmartBounds = true;
            this.themeForm1.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            this.themeForm1.TabIndex = 21;
            this.themeForm1.Text = "运动控制设置";
            // 
            // controlBox1
            // 
            this.controlBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(34)))), ((int)(((byte)(37)))));
            this.controlBox1.CloseHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(17)))), ((int)(((byte)(35)))));
            this.controlBox1.DefaultLocation = true;
            this.controlBox1.EnableHoverHighlight = true;
            this.controlBox1.EnableMaximizeButton = true;
            this.controlBox1.EnableMinimizeButton = true;
            this.controlBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.controlBox1.Location = new System.Drawing.Point(860, 18);
            this.controlBox1.Margin = new System.Windows.Forms.Padding(2);
            this.controlBox1.MaximizeHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.controlBox1.MinimizeHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.controlBox1.Name = "controlBox1";
            this.controlBox1.Size = new System.Drawing.Size(90, 25);
            this.controlBox1.TabIndex = 21;
            this.controlBox1.Text = "controlBox1";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(41)))), ((int)(((byte)(50)))));
            this.tabPage2.Controls.Add(this.tableLayoutPanel8);
            this.tabPage2.ForeColor = System.Drawing.Color.White;
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(450, 346);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "轴参数设置";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(41)))), ((int)(((byte)(50)))));
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(444, 340);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanel4.Controls.Add(this.labelPointSpeed, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.textBoxAngleNow, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelAngleNow, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.textBoxPositionNow, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelPositionNow, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.textBoxAngSpeed, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelAngSpeed, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.textBoxPointSpeed, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBoxPulseMotionSpeedAddress, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBoxAngularVelocityAddress, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.groupBoxCom, 0, 4);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(2, 152);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 6;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(440, 186);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // groupBoxCom
            // 
            this.groupBoxCom.Controls.Add(this.cmbCom);
            this.groupBoxCom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxCom.ForeColor = System.Drawing.Color.White;
            this.groupBoxCom.Location = new System.Drawing.Point(2, 146);
            this.groupBoxCom.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxCom.Name = "groupBoxCom";
            this.groupBoxCom.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxCom.Size = new System.Drawing.Size(124, 44);
            this.groupBoxCom.TabIndex = 31;
            this.groupBoxCom.TabStop = false;
            this.groupBoxCom.Text = "通讯";
            // 
            // groupBoxAngularVelocityAddress
            // 
            this.groupBoxAngularVelocityAddress.Controls.Add(this.textBoxAngularVelocityAddress);
            this.groupBoxAngularVelocityAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxAngularVelocityAddress.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxAngularVelocityAddress.ForeColor = System.Drawing.Color.White;
            this.groupBoxAngularVelocityAddress.Location = new System.Drawing.Point(258, 38);
            this.groupBoxAngularVelocityAddress.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxAngularVelocityAddress.Name = "groupBoxAngularVelocityAddress";
            this.groupBoxAngularVelocityAddress.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxAngularVelocityAddress.Size = new System.Drawing.Size(92, 32);
            this.groupBoxAngularVelocityAddress.TabIndex = 30;
            this.groupBoxAngularVelocityAddress.TabStop = false;
            this.groupBoxAngularVelocityAddress.Text = "角速度地址";
            // 
            // textBoxAngularVelocityAddress
            // 
            this.textBoxAngularVelocityAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxAngularVelocityAddress.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxAngularVelocityAddress.Location = new System.Drawing.Point(2, 13);
            this.textBoxAngularVelocityAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAngularVelocityAddress.Multiline = true;
            this.textBoxAngularVelocityAddress.Name = "textBoxAngularVelocityAddress";
            this.textBoxAngularVelocityAddress.Size = new System.Drawing.Size(88, 17);
            this.textBoxAngularVelocityAddress.TabIndex = 12;
            this.textBoxAngularVelocityAddress.Text = "1";
            // 
            // groupBoxPulseMotionSpeedAddress
            // 
            this.groupBoxPulseMotionSpeedAddress.Controls.Add(this.textBoxPulseMotionSpeedAddress);
            this.groupBoxPulseMotionSpeedAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPulseMotionSpeedAddress.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxPulseMotionSpeedAddress.ForeColor = System.Drawing.Color.White;
            this.groupBoxPulseMotionSpeedAddress.Location = new System.Drawing.Point(258, 2);
            this.groupBoxPulseMotionSpeedAddress.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxPulseMotionSpeedAddress.Name = "groupBoxPulseMotionSpeedAddress";
            this.groupBoxPulseMotionSpeedAddress.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxPulseMotionSpeedAddress.Size = new System.Drawing.Size(92, 32);
            this.groupBoxPulseMotionSpeedAddress.TabIndex = 30;
            this.groupBoxPulseMotionSpeedAddress.TabStop = false;
            this.groupBoxPulseMotionSpeedAddress.Text = "点速度地址";
            // 
            // textBoxPulseMotionSpeedAddress
            // 
            this.textBoxPulseMotionSpeedAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxPulseMotionSpeedAddress.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxPulseMotionSpeedAddress.Location = new System.Drawing.Point(2, 13);
            this.textBoxPulseMotionSpeedAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPulseMotionSpeedAddress.Multiline = true;
            this.textBoxPulseMotionSpeedAddress.Name = "textBoxPulseMotionSpeedAddress";
            this.textBoxPulseMotionSpeedAddress.Size = new System.Drawing.Size(88, 17);
            this.textBoxPulseMotionSpeedAddress.TabIndex = 12;
            this.textBoxPulseMotionSpeedAddress.Text = "1";
            // 
            // textBoxPointSpeed
            // 
            this.textBoxPointSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPointSpeed.Location = new System.Drawing.Point(130, 5);
            this.textBoxPointSpeed.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPointSpeed.Name = "textBoxPointSpeed";
            this.textBoxPointSpeed.Size = new System.Drawing.Size(124, 26);
            this.textBoxPointSpeed.TabIndex = 11;
            this.textBoxPointSpeed.Text = "0";
            this.textBoxPointSpeed.TextChanged += new System.EventHandler(this.textBoxPointSpeed_TextChanged);
            this.textBoxPointSpeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxXPosition_KeyDown);
            this.textBoxPointSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxXPosition_KeyPress);
            // 
            // labelAngSpeed
            // 
            this.labelAngSpeed.AutoSize = true;
            this.labelAngSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAngSpeed.Location = new System.Drawing.Point(2, 40);
            this.labelAngSpeed.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelAngSpeed.Name = "labelAngSpeed";
            this.labelAngSpeed.Size = new System.Drawing.Size(124, 28);
            this.labelAngSpeed.TabIndex = 12;
            this.labelAngSpeed.Text = "角速度(rad/s)";
            this.labelAngSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAngSpeed
            // 
            this.textBoxAngSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAngSpeed.Location = new System.Drawing.Point(130, 41);
            this.textBoxAngSpeed.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAngSpeed.Name = "textBoxAngSpeed";
            this.textBoxAngSpeed.Size = new System.Drawing.Size(124, 26);
            this.textBoxAngSpeed.TabIndex = 13;
            this.textBoxAngSpeed.Text = "0";
            this.textBoxAngSpeed.TextChanged += new System.EventHandler(this.textBoxAngSpeed_TextChanged);
            this.textBoxAngSpeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxXPosition_KeyDown);
            this.textBoxAngSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxXPosition_KeyPress);
            // 
            // labelPositionNow
            // 
            this.labelPositionNow.AutoSize = true;
            this.labelPositionNow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPositionNow.Location = new System.Drawing.Point(2, 76);
            this.labelPositionNow.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelPositionNow.Name = "labelPositionNow";
            this.labelPositionNow.Size = new System.Drawing.Size(124, 28);
            this.labelPositionNow.TabIndex = 14;
            this.labelPositionNow.Text = "当前点位(mm)";
            this.labelPositionNow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPositionNow
            // 
            this.textBoxPositionNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPositionNow.Enabled = false;
            this.textBoxPositionNow.Location = new System.Drawing.Point(130, 77);
            this.textBoxPositionNow.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPositionNow.Name = "textBoxPositionNow";
            this.textBoxPositionNow.Size = new System.Drawing.Size(124, 26);
            this.textBoxPositionNow.TabIndex = 15;
            this.textBoxPositionNow.Text = "(0,0,0)";
            this.textBoxPositionNow.TextChanged += new System.EventHandler(this.textBoxPositionNow_TextChanged);
            // 
            // labelAngleNow
            // 
            this.labelAngleNow.AutoSize = true;
            this.labelAngleNow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAngleNow.Location = new System.Drawing.Point(2, 112);
            this.labelAngleNow.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelAngleNow.Name = "labelAngleNow";
            this.labelAngleNow.Size = new System.Drawing.Size(124, 28);
            this.labelAngleNow.TabIndex = 16;
            this.labelAngleNow.Text = "当前角度(°)";
            this.labelAngleNow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAngleNow
            // 
            this.textBoxAngleNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAngleNow.Enabled = false;
            this.textBoxAngleNow.Location = new System.Drawing.Point(130, 113);
            this.textBoxAngleNow.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAngleNow.Name = "textBoxAngleNow";
            this.textBoxAngleNow.Size = new System.Drawing.Size(124, 26);
            this.textBoxAngleNow.TabIndex = 17;
            this.textBoxAngleNow.Text = "0";
            this.textBoxAngleNow.TextChanged += new System.EventHandler(this.textBoxAngleNow_TextChanged);
            // 
            // labelPointSpeed
            // 
            this.labelPointSpeed.AutoSize = true;
            this.labelPointSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPointSpeed.Location = new System.Drawing.Point(2, 4);
            this.labelPointSpeed.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelPointSpeed.Name = "labelPointSpeed";
            this.labelPointSpeed.Size = new System.Drawing.Size(124, 28);
            this.labelPointSpeed.TabIndex = 18;
            this.labelPointSpeed.Text = "点动速度(mm/s)";
            this.labelPointSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.uiButtonIncreasePitchAngle, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxPitchAnglePosition, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.uiButtonDecreasePitchAngle, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxZPosition, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxYPosition, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.uiButtonIncreaseZ, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.uiButtonDecreaseZ, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.uiButtonIncreaseY, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.uiButtonDecreaseY, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.uiButtonIncreaseX, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.uiButtonDecreaseX, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxXPosition, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxYVarAddress, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxXVarAddress, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxZVarAddress, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxWVarAddress, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxYDetectLocation, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxZDetectLocation, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxWDetectLocation, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxXDetectLocation, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxXOriginalLocation, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxYOriginalLocation, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxZOriginalLocation, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxWOriginalLocation, 5, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(440, 146);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // groupBoxWOriginalLocation
            // 
            this.groupBoxWOriginalLocation.Controls.Add(this.textBoxWOriginalLocation);
            this.groupBoxWOriginalLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxWOriginalLocation.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxWOriginalLocation.ForeColor = System.Drawing.Color.White;
            this.groupBoxWOriginalLocation.Location = new System.Drawing.Point(346, 110);
            this.groupBoxWOriginalLocation.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxWOriginalLocation.Name = "groupBoxWOriginalLocation";
            this.groupBoxWOriginalLocation.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxWOriginalLocation.Size = new System.Drawing.Size(92, 34);
            this.groupBoxWOriginalLocation.TabIndex = 30;
            this.groupBoxWOriginalLocation.TabStop = false;
            this.groupBoxWOriginalLocation.Text = "W轴原点位置";
            // 
            // textBoxWOriginalLocation
            // 
            this.textBoxWOriginalLocation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxWOriginalLocation.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxWOriginalLocation.Location = new System.Drawing.Point(2, 15);
            this.textBoxWOriginalLocation.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxWOriginalLocation.Multiline = true;
            this.textBoxWOriginalLocation.Name = "textBoxWOriginalLocation";
            this.textBoxWOriginalLocation.Size = new System.Drawing.Size(88, 17);
            this.textBoxWOriginalLocation.TabIndex = 12;
            this.textBoxWOriginalLocation.Text = "1";
            // 
            // groupBoxZOriginalLocation
            // 
            this.groupBoxZOriginalLocation.Controls.Add(this.textBoxZOriginalLocation);
            this.groupBoxZOriginalLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxZOriginalLocation.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxZOriginalLocation.ForeColor = System.Drawing.Color.White;
            this.groupBoxZOriginalLocation.Location = new System.Drawing.Point(346, 74);
            this.groupBoxZOriginalLocation.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxZOriginalLocation.Name = "groupBoxZOriginalLocation";
            this.groupBoxZOriginalLocation.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxZOriginalLocation.Size = new System.Drawing.Size(92, 32);
            this.groupBoxZOriginalLocation.TabIndex = 30;
            this.groupBoxZOriginalLocation.TabStop = false;
            this.groupBoxZOriginalLocation.Text = "Z轴原点位置";
            // 
            // textBoxZOriginalLocation
            // 
            this.textBoxZOriginalLocation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxZOriginalLocation.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxZOriginalLocation.Location = new System.Drawing.Point(2, 13);
            this.textBoxZOriginalLocation.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxZOriginalLocation.Multiline = true;
            this.textBoxZOriginalLocation.Name = "textBoxZOriginalLocation";
            this.textBoxZOriginalLocation.Size = new System.Drawing.Size(88, 17);
            this.textBoxZOriginalLocation.TabIndex = 12;
            this.textBoxZOriginalLocation.Text = "1";
            // 
            // groupBoxYOriginalLocation
            // 
            this.groupBoxYOriginalLocation.Controls.Add(this.textBoxYOriginalLocation);
            this.groupBoxYOriginalLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxYOriginalLocation.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxYOriginalLocation.ForeColor = System.Drawing.Color.White;
            this.groupBoxYOriginalLocation.Location = new System.Drawing.Point(346, 38);
            this.groupBoxYOriginalLocation.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxYOriginalLocation.Name = "groupBoxYOriginalLocation";
            this.groupBoxYOriginalLocation.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxYOriginalLocation.Size = new System.Drawing.Size(92, 32);
            this.groupBoxYOriginalLocation.TabIndex = 30;
            this.groupBoxYOriginalLocation.TabStop = false;
            this.groupBoxYOriginalLocation.Text = "Y轴原点位置";
            // 
            // textBoxYOriginalLocation
            // 
            this.textBoxYOriginalLocation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxYOriginalLocation.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxYOriginalLocation.Location = new System.Drawing.Point(2, 13);
            this.textBoxYOriginalLocation.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxYOriginalLocation.Multiline = true;
            this.textBoxYOriginalLocation.Name = "textBoxYOriginalLocation";
            this.textBoxYOriginalLocation.Size = new System.Drawing.Size(88, 17);
            this.textBoxYOriginalLocation.TabIndex = 12;
            this.textBoxYOriginalLocation.Text = "1";
            // 
            // groupBoxXOriginalLocation
            // 
            this.groupBoxXOriginalLocation.Controls.Add(this.textBoxXOriginalLocation);
            this.groupBoxXOriginalLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxXOriginalLocation.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxXOriginalLocation.ForeColor = System.Drawing.Color.White;
            this.groupBoxXOriginalLocation.Location = new System.Drawing.Point(346, 2);
            this.groupBoxXOriginalLocation.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxXOriginalLocation.Name = "groupBoxXOriginalLocation";
            this.groupBoxXOriginalLocation.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxXOriginalLocation.Size = new System.Drawing.Size(92, 32);
            this.groupBoxXOriginalLocation.TabIndex = 30;
            this.groupBoxXOriginalLocation.TabStop = false;
            this.groupBoxXOriginalLocation.Text = "X轴原点位置";
            // 
            // textBoxXOriginalLocation
            // 
            this.textBoxXOriginalLocation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxXOriginalLocation.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxXOriginalLocation.Location = new System.Drawing.Point(2, 13);
            this.textBoxXOriginalLocation.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxXOriginalLocation.Multiline = true;
            this.textBoxXOriginalLocation.Name = "textBoxXOriginalLocation";
            this.textBoxXOriginalLocation.Size = new System.Drawing.Size(88, 17);
            this.textBoxXOriginalLocation.TabIndex = 12;
            this.textBoxXOriginalLocation.Text = "1";
            // 
            // groupBoxXDetectLocation
            // 
            this.groupBoxXDetectLocation.Controls.Add(this.textBoxXDetectLocation);
            this.groupBoxXDetectLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxXDetectLocation.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxXDetectLocation.ForeColor = System.Drawing.Color.White;
            this.groupBoxXDetectLocation.Location = new System.Drawing.Point(250, 2);
            this.groupBoxXDetectLocation.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxXDetectLocation.Name = "groupBoxXDetectLocation";
            this.groupBoxXDetectLocation.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxXDetectLocation.Size = new System.Drawing.Size(92, 32);
            this.groupBoxXDetectLocation.TabIndex = 30;
            this.groupBoxXDetectLocation.TabStop = false;
            this.groupBoxXDetectLocation.Text = "X轴检测位置";
            // 
            // textBoxXDetectLocation
            // 
            this.textBoxXDetectLocation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxXDetectLocation.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxXDetectLocation.Location = new System.Drawing.Point(2, 13);
            this.textBoxXDetectLocation.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxXDetectLocation.Multiline = true;
            this.textBoxXDetectLocation.Name = "textBoxXDetectLocation";
            this.textBoxXDetectLocation.Size = new System.Drawing.Size(88, 17);
            this.textBoxXDetectLocation.TabIndex = 12;
            this.textBoxXDetectLocation.Text = "1";
            // 
            // groupBoxWDetectLocation
            // 
            this.groupBoxWDetectLocation.Controls.Add(this.textBoxWDetectLocation);
            this.groupBoxWDetectLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxWDetectLocation.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxWDetectLocation.ForeColor = System.Drawing.Color.White;
            this.groupBoxWDetectLocation.Location = new System.Drawing.Point(250, 110);
            this.groupBoxWDetectLocation.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxWDetectLocation.Name = "groupBoxWDetectLocation";
            this.groupBoxWDetectLocation.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxWDetectLocation.Size = new System.Drawing.Size(92, 34);
            this.groupBoxWDetectLocation.TabIndex = 30;
            this.groupBoxWDetectLocation.TabStop = false;
            this.groupBoxWDetectLocation.Text = "W轴检测位置";
            // 
            // textBoxWDetectLocation
            // 
            this.textBoxWDetectLocation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxWDetectLocation.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxWDetectLocation.Location = new System.Drawing.Point(2, 15);
            this.textBoxWDetectLocation.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxWDetectLocation.Multiline = true;
            this.textBoxWDetectLocation.Name = "textBoxWDetectLocation";
            this.textBoxWDetectLocation.Size = new System.Drawing.Size(88, 17);
            this.textBoxWDetectLocation.TabIndex = 12;
            this.textBoxWDetectLocation.Text = "1";
            // 
            // groupBoxZDetectLocation
            // 
            this.groupBoxZDetectLocation.Controls.Add(this.textBoxZDetectLocation);
            this.groupBoxZDetectLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxZDetectLocation.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxZDetectLocation.ForeColor = System.Drawing.Color.White;
            this.groupBoxZDetectLocation.Location = new System.Drawing.Point(250, 74);
            this.groupBoxZDetectLocation.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxZDetectLocation.Name = "groupBoxZDetectLocation";
            this.groupBoxZDetectLocation.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxZDetectLocation.Size = new System.Drawing.Size(92, 32);
            this.groupBoxZDetectLocation.TabIndex = 30;
            this.groupBoxZDetectLocation.TabStop = false;
            this.groupBoxZDetectLocation.Text = "Z轴检测位置";
            // 
            // textBoxZDetectLocation
            // 
            this.textBoxZDetectLocation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxZDetectLocation.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxZDetectLocation.Location = new System.Drawing.Point(2, 13);
            this.textBoxZDetectLocation.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxZDetectLocation.Multiline = true;
            this.textBoxZDetectLocation.Name = "textBoxZDetectLocation";
            this.textBoxZDetectLocation.Size = new System.Drawing.Size(88, 17);
            this.textBoxZDetectLocation.TabIndex = 12;
            this.textBoxZDetectLocation.Text = "1";
            // 
            // groupBoxYDetectLocation
            // 
            this.groupBoxYDetectLocation.Controls.Add(this.textBoxYDetectLocation);
            this.groupBoxYDetectLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxYDetectLocation.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxYDetectLocation.ForeColor = System.Drawing.Color.White;
            this.groupBoxYDetectLocation.Location = new System.Drawing.Point(250, 38);
            this.groupBoxYDetectLocation.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxYDetectLocation.Name = "groupBoxYDetectLocation";
            this.groupBoxYDetectLocation.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxYDetectLocation.Size = new System.Drawing.Size(92, 32);
            this.groupBoxYDetectLocation.TabIndex = 30;
            this.groupBoxYDetectLocation.TabStop = false;
            this.groupBoxYDetectLocation.Text = "Y轴检测位置";
            // 
            // textBoxYDetectLocation
            // 
            this.textBoxYDetectLocation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxYDetectLocation.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxYDetectLocation.Location = new System.Drawing.Point(2, 13);
            this.textBoxYDetectLocation.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxYDetectLocation.Multiline = true;
            this.textBoxYDetectLocation.Name = "textBoxYDetectLocation";
            this.textBoxYDetectLocation.Size = new System.Drawing.Size(88, 17);
            this.textBoxYDetectLocation.TabIndex = 12;
            this.textBoxYDetectLocation.Text = "1";
            // 
            // groupBoxWVarAddress
            // 
            this.groupBoxWVarAddress.Controls.Add(this.textBoxWVarAddress);
            this.groupBoxWVarAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxWVarAddress.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxWVarAddress.ForeColor = System.Drawing.Color.White;
            this.groupBoxWVarAddress.Location = new System.Drawing.Point(154, 110);
            this.groupBoxWVarAddress.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxWVarAddress.Name = "groupBoxWVarAddress";
            this.groupBoxWVarAddress.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxWVarAddress.Size = new System.Drawing.Size(92, 34);
            this.groupBoxWVarAddress.TabIndex = 29;
            this.groupBoxWVarAddress.TabStop = false;
            this.groupBoxWVarAddress.Text = "W轴变量地址";
            // 
            // textBoxWVarAddress
            // 
            this.textBoxWVarAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxWVarAddress.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxWVarAddress.Location = new System.Drawing.Point(2, 15);
            this.textBoxWVarAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxWVarAddress.Multiline = true;
            this.textBoxWVarAddress.Name = "textBoxWVarAddress";
            this.textBoxWVarAddress.Size = new System.Drawing.Size(88, 17);
            this.textBoxWVarAddress.TabIndex = 12;
            this.textBoxWVarAddress.Text = "1";
            // 
            // groupBoxZVarAddress
            // 
            this.groupBoxZVarAddress.Controls.Add(this.textBoxZVarAddress);
            this.groupBoxZVarAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxZVarAddress.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxZVarAddress.ForeColor = System.Drawing.Color.White;
            this.groupBoxZVarAddress.Location = new System.Drawing.Point(154, 74);
            this.groupBoxZVarAddress.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxZVarAddress.Name = "groupBoxZVarAddress";
            this.groupBoxZVarAddress.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxZVarAddress.Size = new System.Drawing.Size(92, 32);
            this.groupBoxZVarAddress.TabIndex = 29;
            this.groupBoxZVarAddress.TabStop = false;
            this.groupBoxZVarAddress.Text = "Z轴变量地址";
            // 
            // textBoxZVarAddress
            // 
            this.textBoxZVarAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxZVarAddress.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxZVarAddress.Location = new System.Drawing.Point(2, 13);
            this.textBoxZVarAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxZVarAddress.Multiline = true;
            this.textBoxZVarAddress.Name = "textBoxZVarAddress";
            this.textBoxZVarAddress.Size = new System.Drawing.Size(88, 17);
            this.textBoxZVarAddress.TabIndex = 12;
            this.textBoxZVarAddress.Text = "1";
            // 
            // groupBoxXVarAddress
            // 
            this.groupBoxXVarAddress.Controls.Add(this.textBoxXVarAddress);
            this.groupBoxXVarAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxXVarAddress.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxXVarAddress.ForeColor = System.Drawing.Color.White;
            this.groupBoxXVarAddress.Location = new System.Drawing.Point(154, 2);
            this.groupBoxXVarAddress.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxXVarAddress.Name = "groupBoxXVarAddress";
            this.groupBoxXVarAddress.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxXVarAddress.Size = new System.Drawing.Size(92, 32);
            this.groupBoxXVarAddress.TabIndex = 28;
            this.groupBoxXVarAddress.TabStop = false;
            this.groupBoxXVarAddress.Text = "X轴变量地址";
            // 
            // textBoxXVarAddress
            // 
            this.textBoxXVarAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxXVarAddress.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxXVarAddress.Location = new System.Drawing.Point(2, 13);
            this.textBoxXVarAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxXVarAddress.Multiline = true;
            this.textBoxXVarAddress.Name = "textBoxXVarAddress";
            this.textBoxXVarAddress.Size = new System.Drawing.Size(88, 17);
            this.textBoxXVarAddress.TabIndex = 12;
            this.textBoxXVarAddress.Text = "1";
            // 
            // groupBoxYVarAddress
            // 
            this.groupBoxYVarAddress.Controls.Add(this.textBoxYVarAddress);
            this.groupBoxYVarAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxYVarAddress.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxYVarAddress.ForeColor = System.Drawing.Color.White;
            this.groupBoxYVarAddress.Location = new System.Drawing.Point(154, 38);
            this.groupBoxYVarAddress.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxYVarAddress.Name = "groupBoxYVarAddress";
            this.groupBoxYVarAddress.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxYVarAddress.Size = new System.Drawing.Size(92, 32);
            this.groupBoxYVarAddress.TabIndex = 29;
            this.groupBoxYVarAddress.TabStop = false;
            this.groupBoxYVarAddress.Text = "Y轴变量地址";
            // 
            // textBoxYVarAddress
            // 
            this.textBoxYVarAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxYVarAddress.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxYVarAddress.Location = new System.Drawing.Point(2, 13);
            this.textBoxYVarAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxYVarAddress.Multiline = true;
            this.textBoxYVarAddress.Name = "textBoxYVarAddress";
            this.textBoxYVarAddress.Size = new System.Drawing.Size(88, 17);
            this.textBoxYVarAddress.TabIndex = 12;
            this.textBoxYVarAddress.Text = "1";
            // 
            // groupBoxXPosition
            // 
            this.groupBoxXPosition.Controls.Add(this.textBoxXPosition);
            this.groupBoxXPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxXPosition.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxXPosition.ForeColor = System.Drawing.Color.White;
            this.groupBoxXPosition.Location = new System.Drawing.Point(38, 2);
            this.groupBoxXPosition.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxXPosition.Name = "groupBoxXPosition";
            this.groupBoxXPosition.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxXPosition.Size = new System.Drawing.Size(76, 32);
            this.groupBoxXPosition.TabIndex = 21;
            this.groupBoxXPosition.TabStop = false;
            this.groupBoxXPosition.Text = "X(mm)";
            // 
            // textBoxXPosition
            // 
            this.textBoxXPosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxXPosition.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxXPosition.Location = new System.Drawing.Point(2, 13);
            this.textBoxXPosition.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxXPosition.Multiline = true;
            this.textBoxXPosition.Name = "textBoxXPosition";
            this.textBoxXPosition.Size = new System.Drawing.Size(72, 17);
            this.textBoxXPosition.TabIndex = 12;
            this.textBoxXPosition.Text = "1";
            this.textBoxXPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxXPosition_KeyDown);
            this.textBoxXPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxXPosition_KeyPress);
            // 
            // uiButtonDecreaseX
            // 
            this.uiButtonDecreaseX.BackColor = System.Drawing.Color.Black;
            this.uiButtonDecreaseX.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiButtonDecreaseX.Location = new System.Drawing.Point(7, 4);
            this.uiButtonDecreaseX.Margin = new System.Windows.Forms.Padding(4);
            this.uiButtonDecreaseX.Name = "uiButtonDecreaseX";
            this.uiButtonDecreaseX.Size = new System.Drawing.Size(25, 28);
            this.uiButtonDecreaseX.TabIndex = 8;
            this.uiButtonDecreaseX.Text = "-";
            this.uiButtonDecreaseX.UseVisualStyleBackColor = false;
            this.uiButtonDecreaseX.Click += new System.EventHandler(this.uiButtonDecreaseX_Click);
            // 
            // uiButtonIncreaseX
            // 
            this.uiButtonIncreaseX.BackColor = System.Drawing.Color.Black;
            this.uiButtonIncreaseX.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiButtonIncreaseX.Location = new System.Drawing.Point(120, 4);
            this.uiButtonIncreaseX.Margin = new System.Windows.Forms.Padding(4);
            this.uiButtonIncreaseX.Name = "uiButtonIncreaseX";
            this.uiButtonIncreaseX.Size = new System.Drawing.Size(26, 28);
            this.uiButtonIncreaseX.TabIndex = 10;
            this.uiButtonIncreaseX.Text = "+";
            this.uiButtonIncreaseX.UseVisualStyleBackColor = false;
            this.uiButtonIncreaseX.Click += new System.EventHandler(this.uiButtonIncreaseX_Click);
            // 
            // uiButtonDecreaseY
            // 
            this.uiButtonDecreaseY.BackColor = System.Drawing.Color.Black;
            this.uiButtonDecreaseY.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiButtonDecreaseY.Location = new System.Drawing.Point(7, 40);
            this.uiButtonDecreaseY.Margin = new System.Windows.Forms.Padding(4);
            this.uiButtonDecreaseY.Name = "uiButtonDecreaseY";
            this.uiButtonDecreaseY.Size = new System.Drawing.Size(25, 28);
            this.uiButtonDecreaseY.TabIndex = 14;
            this.uiButtonDecreaseY.Text = "-";
            this.uiButtonDecreaseY.UseVisualStyleBackColor = false;
            this.uiButtonDecreaseY.Click += new System.EventHandler(this.uiButtonDecreaseY_Click);
            // 
            // uiButtonIncreaseY
            // 
            this.uiButtonIncreaseY.BackColor = System.Drawing.Color.Black;
            this.uiButtonIncreaseY.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiButtonIncreaseY.Location = new System.Drawing.Point(120, 40);
            this.uiButtonIncreaseY.Margin = new System.Windows.Forms.Padding(4);
            this.uiButtonIncreaseY.Name = "uiButtonIncreaseY";
            this.uiButtonIncreaseY.Size = new System.Drawing.Size(26, 28);
            this.uiButtonIncreaseY.TabIndex = 16;
            this.uiButtonIncreaseY.Text = "+";
            this.uiButtonIncreaseY.UseVisualStyleBackColor = false;
            this.uiButtonIncreaseY.Click += new System.EventHandler(this.uiButtonIncreaseY_Click);
            // 
            // uiButtonDecreaseZ
            // 
            this.uiButtonDecreaseZ.BackColor = System.Drawing.Color.Black;
            this.uiButtonDecreaseZ.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiButtonDecreaseZ.Location = new System.Drawing.Point(7, 76);
            this.uiButtonDecreaseZ.Margin = new System.Windows.Forms.Padding(4);
            this.uiButtonDecreaseZ.Name = "uiButtonDecreaseZ";
            this.uiButtonDecreaseZ.Size = new System.Drawing.Size(25, 28);
            this.uiButtonDecreaseZ.TabIndex = 17;
            this.uiButtonDecreaseZ.Text = "-";
            this.uiButtonDecreaseZ.UseVisualStyleBackColor = false;
            this.uiButtonDecreaseZ.Click += new System.EventHandler(this.uiButtonDecreaseZ_Click);
            // 
            // uiButtonIncreaseZ
            // 
            this.uiButtonIncreaseZ.BackColor = System.Drawing.Color.Black;
            this.uiButtonIncreaseZ.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiButtonIncreaseZ.Location = new System.Drawing.Point(120, 76);
            this.uiButtonIncreaseZ.Margin = new System.Windows.Forms.Padding(4);
            this.uiButtonIncreaseZ.Name = "uiButtonIncreaseZ";
            this.uiButtonIncreaseZ.Size = new System.Drawing.Size(26, 28);
            this.uiButtonIncreaseZ.TabIndex = 19;
            this.uiButtonIncreaseZ.Text = "+";
            this.uiButtonIncreaseZ.UseVisualStyleBackColor = false;
            this.uiButtonIncreaseZ.Click += new System.EventHandler(this.uiButtonIncreaseZ_Click);
            // 
            // groupBoxYPosition
            // 
            this.groupBoxYPosition.Controls.Add(this.textBoxYPosition);
            this.groupBoxYPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxYPosition.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxYPosition.ForeColor = System.Drawing.Color.White;
            this.groupBoxYPosition.Location = new System.Drawing.Point(38, 38);
            this.groupBoxYPosition.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxYPosition.Name = "groupBoxYPosition";
            this.groupBoxYPosition.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxYPosition.Size = new System.Drawing.Size(76, 32);
            this.groupBoxYPosition.TabIndex = 23;
            this.groupBoxYPosition.TabStop = false;
            this.groupBoxYPosition.Text = "Y(mm)";
            // 
            // textBoxYPosition
            // 
            this.textBoxYPosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxYPosition.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxYPosition.Location = new System.Drawing.Point(2, 13);
            this.textBoxYPosition.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxYPosition.Multiline = true;
            this.textBoxYPosition.Name = "textBoxYPosition";
            this.textBoxYPosition.Size = new System.Drawing.Size(72, 17);
            this.textBoxYPosition.TabIndex = 13;
            this.textBoxYPosition.Text = "1";
            this.textBoxYPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxXPosition_KeyDown);
            this.textBoxYPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxXPosition_KeyPress);
            // 
            // groupBoxZPosition
            // 
            this.groupBoxZPosition.Controls.Add(this.textBoxZPosition);
            this.groupBoxZPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxZPosition.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxZPosition.ForeColor = System.Drawing.Color.White;
            this.groupBoxZPosition.Location = new System.Drawing.Point(38, 74);
            this.groupBoxZPosition.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxZPosition.Name = "groupBoxZPosition";
            this.groupBoxZPosition.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxZPosition.Size = new System.Drawing.Size(76, 32);
            this.groupBoxZPosition.TabIndex = 24;
            this.groupBoxZPosition.TabStop = false;
            this.groupBoxZPosition.Text = "Z(mm)";
            // 
            // textBoxZPosition
            // 
            this.textBoxZPosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxZPosition.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxZPosition.Location = new System.Drawing.Point(2, 13);
            this.textBoxZPosition.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxZPosition.Multiline = true;
            this.textBoxZPosition.Name = "textBoxZPosition";
            this.textBoxZPosition.Size = new System.Drawing.Size(72, 17);
            this.textBoxZPosition.TabIndex = 13;
            this.textBoxZPosition.Text = "1";
            this.textBoxZPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxXPosition_KeyDown);
            this.textBoxZPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxXPosition_KeyPress);
            // 
            // uiButtonDecreasePitchAngle
            // 
            this.uiButtonDecreasePitchAngle.BackColor = System.Drawing.Color.Black;
            this.uiButtonDecreasePitchAngle.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiButtonDecreasePitchAngle.Location = new System.Drawing.Point(7, 112);
            this.uiButtonDecreasePitchAngle.Margin = new System.Windows.Forms.Padding(4);
            this.uiButtonDecreasePitchAngle.Name = "uiButtonDecreasePitchAngle";
            this.uiButtonDecreasePitchAngle.Size = new System.Drawing.Size(25, 30);
            this.uiButtonDecreasePitchAngle.TabIndex = 25;
            this.uiButtonDecreasePitchAngle.Text = "-";
            this.uiButtonDecreasePitchAngle.UseVisualStyleBackColor = false;
            this.uiButtonDecreasePitchAngle.Click += new System.EventHandler(this.uiButtonDecreasePitchAngle_Click);
            // 
            // groupBoxPitchAnglePosition
            // 
            this.groupBoxPitchAnglePosition.Controls.Add(this.textBoxPitchAnglePosition);
            this.groupBoxPitchAnglePosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPitchAnglePosition.Font = new System.Drawing.Font("宋体", 8F);
            this.groupBoxPitchAnglePosition.ForeColor = System.Drawing.Color.White;
            this.groupBoxPitchAnglePosition.Location = new System.Drawing.Point(38, 110);
            this.groupBoxPitchAnglePosition.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxPitchAnglePosition.Name = "groupBoxPitchAnglePosition";
            this.groupBoxPitchAnglePosition.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxPitchAnglePosition.Size = new System.Drawing.Size(76, 34);
            this.groupBoxPitchAnglePosition.TabIndex = 26;
            this.groupBoxPitchAnglePosition.TabStop = false;
            this.groupBoxPitchAnglePosition.Text = "俯仰角(°)";
            // 
            // textBoxPitchAnglePosition
            // 
            this.textBoxPitchAnglePosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxPitchAnglePosition.Font = new System.Drawing.Font("宋体", 10F);
            this.textBoxPitchAnglePosition.Location = new System.Drawing.Point(2, 15);
            this.textBoxPitchAnglePosition.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPitchAnglePosition.Multiline = true;
            this.textBoxPitchAnglePosition.Name = "textBoxPitchAnglePosition";
            this.textBoxPitchAnglePosition.Size = new System.Drawing.Size(72, 17);
            this.textBoxPitchAnglePosition.TabIndex = 13;
            this.textBoxPitchAnglePosition.Text = "1";
            this.textBoxPitchAnglePosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxXPosition_KeyDown);
            this.textBoxPitchAnglePosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxXPosition_KeyPress);
            // 
            // uiButtonIncreasePitchAngle
            // 
            this.uiButtonIncreasePitchAngle.BackColor = System.Drawing.Color.Black;
            this.uiButtonIncreasePitchAngle.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiButtonIncreasePitchAngle.Location = new System.Drawing.Point(120, 112);
            this.uiButtonIncreasePitchAngle.Margin = new System.Windows.Forms.Padding(4);
            this.uiButtonIncreasePitchAngle.Name = "uiButtonIncreasePitchAngle";
            this.uiButtonIncreasePitchAngle.Size = new System.Drawing.Size(26, 30);
            this.uiButtonIncreasePitchAngle.TabIndex = 27;
            this.uiButtonIncreasePitchAngle.Text = "+";
            this.uiButtonIncreasePitchAngle.UseVisualStyleBackColor = false;
            this.uiButtonIncreasePitchAngle.Click += new System.EventHandler(this.uiButtonIncreasePitchAngle_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(41)))), ((int)(((byte)(50)))));
            this.tabPage1.Controls.Add(this.tableLayoutPanel9);
            this.tabPage1.ForeColor = System.Drawing.Color.White;
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(450, 346);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "读取轴参数";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 147);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(458, 376);
            this.tabControl1.TabIndex = 8;
            // 
            // cmbCom
            // 
            this.cmbCom.DataSource = null;
            this.cmbCom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCom.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cmbCom.FillColor = System.Drawing.Color.White;
            this.cmbCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCom.ItemHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.cmbCom.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.cmbCom.Location = new System.Drawing.Point(2, 16);
            this.cmbCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbCom.MinimumSize = new System.Drawing.Size(50, 0);
            this.cmbCom.Name = "cmbCom";
            this.cmbCom.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cmbCom.Size = new System.Drawing.Size(120, 26);
            this.cmbCom.SymbolSize = 24;
            this.cmbCom.TabIndex = 0;
            this.cmbCom.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbCom.Watermark = "";
            this.cmbCom.SelectedIndexChanged += new System.EventHandler(this.cmbCom_SelectedIndexChanged);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Controls.Add(this.dataGridView1, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(444, 340);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(438, 164);
            this.dataGridView1.TabIndex = 0;
            // 
            // MotionControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(960, 610);
            this.Controls.Add(this.themeForm1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(209, 49);
            this.Name = "MotionControlForm";
            this.Text = "运动控制设置";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.uiGroupBoxMotionControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.uiSplitContainer1.Panel1.ResumeLayout(false);
            this.uiSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer1)).EndInit();
            this.uiSplitContainer1.ResumeLayout(false);
            this.themeForm1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBoxCom.ResumeLayout(false);
            this.groupBoxAngularVelocityAddress.ResumeLayout(false);
            this.groupBoxAngularVelocityAddress.PerformLayout();
            this.groupBoxPulseMotionSpeedAddress.ResumeLayout(false);
            this.groupBoxPulseMotionSpeedAddress.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBoxWOriginalLocation.ResumeLayout(false);
            this.groupBoxWOriginalLocation.PerformLayout();
            this.groupBoxZOriginalLocation.ResumeLayout(false);
            this.groupBoxZOriginalLocation.PerformLayout();
            this.groupBoxYOriginalLocation.ResumeLayout(false);
            this.groupBoxYOriginalLocation.PerformLayout();
            this.groupBoxXOriginalLocation.ResumeLayout(false);
            this.groupBoxXOriginalLocation.PerformLayout();
            this.groupBoxXDetectLocation.ResumeLayout(false);
            this.groupBoxXDetectLocation.PerformLayout();
            this.groupBoxWDetectLocation.ResumeLayout(false);
            this.groupBoxWDetectLocation.PerformLayout();
            this.groupBoxZDetectLocation.ResumeLayout(false);
            this.groupBoxZDetectLocation.PerformLayout();
            this.groupBoxYDetectLocation.ResumeLayout(false);
            this.groupBoxYDetectLocation.PerformLayout();
            this.groupBoxWVarAddress.ResumeLayout(false);
            this.groupBoxWVarAddress.PerformLayout();
            this.groupBoxZVarAddress.ResumeLayout(false);
            this.groupBoxZVarAddress.PerformLayout();
            this.groupBoxXVarAddress.ResumeLayout(false);
            this.groupBoxXVarAddress.PerformLayout();
            this.groupBoxYVarAddress.ResumeLayout(false);
            this.groupBoxYVarAddress.PerformLayout();
            this.groupBoxXPosition.ResumeLayout(false);
            this.groupBoxXPosition.PerformLayout();
            this.groupBoxYPosition.ResumeLayout(false);
            this.groupBoxYPosition.PerformLayout();
            this.groupBoxZPosition.ResumeLayout(false);
            this.groupBoxZPosition.PerformLayout();
            this.groupBoxPitchAnglePosition.ResumeLayout(false);
            this.groupBoxPitchAnglePosition.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion VS生成的代码
    }
}
