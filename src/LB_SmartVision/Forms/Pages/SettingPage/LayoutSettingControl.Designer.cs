namespace LB_SmartVision.Forms.Pages.SettingPage
{
    partial class LayoutSettingControl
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
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblName = new System.Windows.Forms.CheckBox();
            cmbInputImage = new System.Windows.Forms.ComboBox();
            cmbProcess = new System.Windows.Forms.ComboBox();
            txtSavePath = new System.Windows.Forms.TextBox();
            txtSaveNameHead = new System.Windows.Forms.TextBox();
            txtRecord = new System.Windows.Forms.TextBox();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.283702F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.283702F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.865185F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.283706F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.283702F));
            tableLayoutPanel1.Controls.Add(lblName, 0, 0);
            tableLayoutPanel1.Controls.Add(cmbInputImage, 2, 0);
            tableLayoutPanel1.Controls.Add(cmbProcess, 1, 0);
            tableLayoutPanel1.Controls.Add(txtSavePath, 4, 0);
            tableLayoutPanel1.Controls.Add(txtSaveNameHead, 5, 0);
            tableLayoutPanel1.Controls.Add(txtRecord, 3, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(807, 30);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            lblName.Location = new System.Drawing.Point(3, 3);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(144, 24);
            lblName.TabIndex = 6;
            lblName.Text = "名称";
            lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblName.UseVisualStyleBackColor = true;
            lblName.MouseDown += lblName_MouseDown;
            // 
            // cmbInputImage
            // 
            cmbInputImage.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbInputImage.FormattingEnabled = true;
            cmbInputImage.Location = new System.Drawing.Point(246, 3);
            cmbInputImage.Name = "cmbInputImage";
            cmbInputImage.Size = new System.Drawing.Size(87, 25);
            cmbInputImage.TabIndex = 0;
            // 
            // cmbProcess
            // 
            cmbProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbProcess.FormattingEnabled = true;
            cmbProcess.Location = new System.Drawing.Point(153, 3);
            cmbProcess.Name = "cmbProcess";
            cmbProcess.Size = new System.Drawing.Size(87, 25);
            cmbProcess.TabIndex = 7;
            // 
            // txtSavePath
            // 
            txtSavePath.Dock = System.Windows.Forms.DockStyle.Fill;
            txtSavePath.Location = new System.Drawing.Point(620, 3);
            txtSavePath.Name = "txtSavePath";
            txtSavePath.Size = new System.Drawing.Size(87, 23);
            txtSavePath.TabIndex = 4;
            txtSavePath.MouseDoubleClick += txtSavePath_MouseDoubleClick;
            // 
            // txtSaveNameHead
            // 
            txtSaveNameHead.Dock = System.Windows.Forms.DockStyle.Fill;
            txtSaveNameHead.Location = new System.Drawing.Point(713, 3);
            txtSaveNameHead.Name = "txtSaveNameHead";
            txtSaveNameHead.Size = new System.Drawing.Size(91, 23);
            txtSaveNameHead.TabIndex = 8;
            txtSaveNameHead.MouseDoubleClick += txtSaveNameHead_MouseDoubleClick;
            // 
            // txtRecord
            // 
            txtRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            txtRecord.Location = new System.Drawing.Point(339, 3);
            txtRecord.Name = "txtRecord";
            txtRecord.Size = new System.Drawing.Size(275, 23);
            txtRecord.TabIndex = 9;
            // 
            // LayoutSettingControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(32, 41, 50);
            Controls.Add(tableLayoutPanel1);
            ForeColor = System.Drawing.Color.White;
            Name = "LayoutSettingControl";
            Size = new System.Drawing.Size(807, 30);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cmbInputImage;
        private System.Windows.Forms.TextBox txtSavePath;
        private System.Windows.Forms.CheckBox lblName;
        private System.Windows.Forms.ComboBox cmbProcess;
        private System.Windows.Forms.TextBox txtSaveNameHead;
        private System.Windows.Forms.TextBox txtRecord;
    }
}
