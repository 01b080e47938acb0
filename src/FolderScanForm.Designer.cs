partial class FolderScanForm
{
    private void InitializeComponent()
    {
        this.scanButton = new System.Windows.Forms.Button();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.progressLabel = new System.Windows.Forms.Label();
        this.fileLabel = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // scanButton
        this.scanButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 68, 135);
        this.scanButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(20, 42, 84);
        this.scanButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.scanButton.Location = new System.Drawing.Point(12, 12);
        this.scanButton.Name = "scanButton";
        this.scanButton.Size = new System.Drawing.Size(140, 28);
        this.scanButton.Text = "Choose folder...";
        this.scanButton.Click += (sender, e) => this.ScanFolder();
        // progressBar
        this.progressBar.Location = new System.Drawing.Point(12, 50);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(396, 18);
        // progressLabel
        this.progressLabel.Location = new System.Drawing.Point(12, 76);
        this.progressLabel.Name = "progressLabel";
        this.progressLabel.Size = new System.Drawing.Size(396, 18);
        // fileLabel
        this.fileLabel.Location = new System.Drawing.Point(12, 100);
        this.fileLabel.Name = "fileLabel";
        this.fileLabel.Size = new System.Drawing.Size(396, 18);
        // FolderScanForm
        this.BackColor = System.Drawing.Color.FromArgb(10, 21, 42);
        this.ClientSize = new System.Drawing.Size(420, 130);
        this.Controls.Add(this.scanButton);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.progressLabel);
        this.Controls.Add(this.fileLabel);
        this.ForeColor = System.Drawing.Color.Gainsboro;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FolderScanForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Scan folder";
        this.ResumeLayout(false);
    }
}
