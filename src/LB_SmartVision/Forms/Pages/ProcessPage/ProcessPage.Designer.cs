namespace LB_SmartVision.Forms.Pages.ProcessPage
{
    partial class ProcessPage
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            uiButtonRun = new ReaLTaiizor.Controls.HopeButton();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // uiButtonRun
            // 
            uiButtonRun.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            uiButtonRun.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            uiButtonRun.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            uiButtonRun.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            uiButtonRun.Dock = System.Windows.Forms.DockStyle.Fill;
            uiButtonRun.Font = new System.Drawing.Font("宋体", 12F);
            uiButtonRun.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            uiButtonRun.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            uiButtonRun.Location = new System.Drawing.Point(419, 3);
            uiButtonRun.MinimumSize = new System.Drawing.Size(1, 1);
            uiButtonRun.Name = "uiButtonRun";
            uiButtonRun.PrimaryColor = System.Drawing.Color.FromArgb(64, 158, 255);
            uiButtonRun.Size = new System.Drawing.Size(102, 38);
            uiButtonRun.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            uiButtonRun.TabIndex = 1;
            uiButtonRun.Text = "运行";
            uiButtonRun.TextColor = System.Drawing.Color.White;
            uiButtonRun.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            uiButtonRun.Click += uiButtonRun_Click;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 1);
            tableLayoutPanel3.Controls.Add(panel1, 0, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel3.Size = new System.Drawing.Size(530, 371);
            tableLayoutPanel3.TabIndex = 10;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 5;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.Controls.Add(uiButtonRun, 4, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 324);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(524, 44);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(524, 315);
            panel1.TabIndex = 1;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(tableLayoutPanel3);
            splitContainer1.Size = new System.Drawing.Size(801, 371);
            splitContainer1.SplitterDistance = 267;
            splitContainer1.TabIndex = 11;
            // 
            // ProcessPage
            // 
            BackColor = System.Drawing.Color.FromArgb(32, 41, 50);
            Controls.Add(splitContainer1);
            ForeColor = System.Drawing.Color.White;
            Name = "ProcessPage";
            Size = new System.Drawing.Size(801, 371);
            Paint += ProcessPage_Paint;
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private ReaLTaiizor.Controls.HopeButton uiButtonRun;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
    }
}
