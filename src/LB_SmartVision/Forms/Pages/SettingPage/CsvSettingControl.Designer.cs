namespace LB_SmartVision.Forms.Pages.SettingPage;

partial class CsvSettingControl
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

    /// <summary> 
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        tableLayoutPanel1 = new TableLayoutPanel();
        btnDelMsg = new Button();
        btnAddMsg = new Button();
        cmbProcess = new ComboBox();
        ckbSelected = new CheckBox();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.BackColor = Color.FromArgb(32, 41, 50);
        tableLayoutPanel1.ColumnCount = 5;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(btnDelMsg, 3, 0);
        tableLayoutPanel1.Controls.Add(btnAddMsg, 2, 0);
        tableLayoutPanel1.Controls.Add(cmbProcess, 1, 0);
        tableLayoutPanel1.Controls.Add(ckbSelected, 0, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Size = new Size(807, 30);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // btnDelMsg
        // 
        btnDelMsg.Dock = DockStyle.Fill;
        btnDelMsg.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        btnDelMsg.ForeColor = Color.Black;
        btnDelMsg.Location = new Point(223, 3);
        btnDelMsg.Name = "btnDelMsg";
        btnDelMsg.Size = new Size(44, 24);
        btnDelMsg.TabIndex = 29;
        btnDelMsg.Text = "-";
        btnDelMsg.UseVisualStyleBackColor = true;
        btnDelMsg.Click += btnDelMsg_Click;
        // 
        // btnAddMsg
        // 
        btnAddMsg.Dock = DockStyle.Fill;
        btnAddMsg.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        btnAddMsg.ForeColor = Color.Black;
        btnAddMsg.Location = new Point(173, 3);
        btnAddMsg.Name = "btnAddMsg";
        btnAddMsg.Size = new Size(44, 24);
        btnAddMsg.TabIndex = 28;
        btnAddMsg.Text = "+";
        btnAddMsg.UseVisualStyleBackColor = true;
        btnAddMsg.Click += btnAddMsg_Click;
        // 
        // cmbProcess
        // 
        cmbProcess.Dock = DockStyle.Fill;
        cmbProcess.FormattingEnabled = true;
        cmbProcess.Location = new Point(23, 3);
        cmbProcess.Name = "cmbProcess";
        cmbProcess.Size = new Size(144, 25);
        cmbProcess.TabIndex = 7;
        // 
        // ckbSelected
        // 
        ckbSelected.AutoSize = true;
        ckbSelected.Dock = DockStyle.Fill;
        ckbSelected.Location = new Point(3, 3);
        ckbSelected.Name = "ckbSelected";
        ckbSelected.Size = new Size(14, 24);
        ckbSelected.TabIndex = 30;
        ckbSelected.Text = " ";
        ckbSelected.UseVisualStyleBackColor = true;
        // 
        // CsvSettingControl
        // 
        AutoScaleDimensions = new SizeF(7F, 17F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tableLayoutPanel1);
        Name = "CsvSettingControl";
        Size = new Size(807, 30);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
    }
    #endregion

    private TableLayoutPanel tableLayoutPanel1;
    private ComboBox cmbProcess;
    private Button btnAddMsg;
    private Button btnDelMsg;
    private CheckBox ckbSelected;
}
