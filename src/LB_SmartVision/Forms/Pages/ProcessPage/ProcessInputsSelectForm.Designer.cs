namespace LB_SmartVision.Forms.Pages.ProcessPage
{
    partial class ProcessInputsSelectForm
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
            panel = new Panel();
            SuspendLayout();
            // 
            // panel
            // 
            panel.AutoScroll = true;
            panel.BackColor = Color.FromArgb(32, 41, 50);
            panel.Dock = DockStyle.Fill;
            panel.ForeColor = Color.White;
            panel.Location = new Point(0, 0);
            panel.Name = "panel";
            panel.Size = new Size(907, 484);
            panel.TabIndex = 1;
            panel.SizeChanged += panel_SizeChanged;
            // 
            // ProcessInputsSelectForm
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(907, 484);
            Controls.Add(panel);
            Name = "ProcessInputsSelectForm";
            FormClosing += ProcessInputsSelectForm_FormClosing;
            ResumeLayout(false);
        }

        private Button uiButtonOK;
        private Panel panel;
    }
}
