namespace LB_SmartVision.Forms.Pages.ProcessPage
{
    partial class AllProcessesPage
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
            controlsPanel = new System.Windows.Forms.Panel();
            SuspendLayout();
            // 
            // controlsPanel
            // 
            controlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            controlsPanel.Location = new System.Drawing.Point(0, 0);
            controlsPanel.Name = "controlsPanel";
            controlsPanel.Size = new System.Drawing.Size(803, 478);
            controlsPanel.TabIndex = 0;
            // 
            // AllProcessesPage
            // 
            Controls.Add(controlsPanel);
            Name = "AllProcessesPage";
            Size = new System.Drawing.Size(803, 478);
            ResumeLayout(false);
        }

        public System.Windows.Forms.Panel controlsPanel;
    }
}
