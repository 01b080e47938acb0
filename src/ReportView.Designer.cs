partial class ReportView
{
    private void InitializeComponent()
    {
        this.label1 = new System.Windows.Forms.Label();
        this.PrimaryChart = new ValueSpinner();
        this.SecondaryChart = new ValueSpinner();
        this.SuspendLayout();
        // label1
        this.label1.Location = new System.Drawing.Point(6, 6);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(258, 18);
        // PrimaryChart
        this.PrimaryChart.Location = new System.Drawing.Point(6, 28);
        this.PrimaryChart.Name = "PrimaryChart";
        this.PrimaryChart.Size = new System.Drawing.Size(90, 25);
        // SecondaryChart
        this.SecondaryChart.Location = new System.Drawing.Point(102, 28);
        this.SecondaryChart.Name = "SecondaryChart";
        this.SecondaryChart.Size = new System.Drawing.Size(90, 25);
        // ReportView
        this.Controls.Add(this.label1);
        this.Controls.Add(this.PrimaryChart);
        this.Controls.Add(this.SecondaryChart);
        this.Name = "ReportView";
        this.Size = new System.Drawing.Size(270, 60);
        this.ResumeLayout(false);
    }
}
