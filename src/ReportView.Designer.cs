partial class ReportView
{
    private void InitializeComponent()
    {
        this.label1 = new System.Windows.Forms.Label();
        this.StartSpinner = new ValueSpinner();
        this.EndSpinner = new ValueSpinner();
        this.SuspendLayout();
        // label1
        this.label1.Location = new System.Drawing.Point(6, 6);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(258, 18);
        // StartSpinner
        this.StartSpinner.Location = new System.Drawing.Point(6, 28);
        this.StartSpinner.Name = "StartSpinner";
        this.StartSpinner.Size = new System.Drawing.Size(90, 25);
        // EndSpinner
        this.EndSpinner.Location = new System.Drawing.Point(102, 28);
        this.EndSpinner.Name = "EndSpinner";
        this.EndSpinner.Size = new System.Drawing.Size(90, 25);
        // ReportView
        this.Controls.Add(this.label1);
        this.Controls.Add(this.StartSpinner);
        this.Controls.Add(this.EndSpinner);
        this.Name = "ReportView";
        this.Size = new System.Drawing.Size(270, 60);
        this.ResumeLayout(false);
    }
}
