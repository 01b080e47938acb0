partial class ChartForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
        this.profileSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
        this.panel1 = new RoundedPanel();
        this.comboBox6 = new System.Windows.Forms.ComboBox();
        this.button1 = new System.Windows.Forms.Button();
        this.comboBox7 = new System.Windows.Forms.ComboBox();
        this.button2 = new System.Windows.Forms.Button();
        this.button3 = new System.Windows.Forms.Button();
        this.debugButton = new System.Windows.Forms.Button();
        this.LeftPanel = new BufferedFlowPanel();
        this.RightPanel = new BufferedFlowPanel();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // chart
        this.chart.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea());
        this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
        this.chart.Name = "chart";
        this.profileSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
        this.chart.Series.Add(this.profileSeries);
        // panel1
        this.panel1.Controls.Add(this.comboBox6);
        this.panel1.Controls.Add(this.button1);
        this.panel1.Controls.Add(this.comboBox7);
        this.panel1.Controls.Add(this.button2);
        this.panel1.Controls.Add(this.button3);
        this.panel1.Controls.Add(this.debugButton);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(1100, 52);
        // comboBox6
        this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
        this.comboBox6.Items.AddRange(System.Enum.GetNames(typeof(StageCatalog.CheckpointKind)));
        this.comboBox6.Location = new System.Drawing.Point(12, 12);
        this.comboBox6.Name = "comboBox6";
        this.comboBox6.SelectedIndex = 0;
        this.comboBox6.Size = new System.Drawing.Size(230, 28);
        // button1
        this.button1.Location = new System.Drawing.Point(250, 12);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(130, 28);
        this.button1.Text = "Add checkpoint";
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // comboBox7
        this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
        this.comboBox7.Items.AddRange(System.Enum.GetNames(typeof(StageCatalog.SurfaceType)));
        this.comboBox7.Location = new System.Drawing.Point(400, 12);
        this.comboBox7.Name = "comboBox7";
        this.comboBox7.SelectedIndex = 0;
        this.comboBox7.Size = new System.Drawing.Size(180, 28);
        // button2
        this.button2.Location = new System.Drawing.Point(588, 12);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(110, 28);
        this.button2.Text = "Add surface";
        this.button2.Click += new System.EventHandler(this.button2_Click);
        // button3
        this.button3.Location = new System.Drawing.Point(718, 12);
        this.button3.Name = "button3";
        this.button3.Size = new System.Drawing.Size(120, 28);
        this.button3.Text = "Scan folder...";
        this.button3.Click += new System.EventHandler(this.button3_Click);
        // debugButton
        this.debugButton.Location = new System.Drawing.Point(858, 12);
        this.debugButton.Name = "debugButton";
        this.debugButton.Size = new System.Drawing.Size(80, 28);
        this.debugButton.Text = "Debug";
        // LeftPanel
        this.LeftPanel.AutoScroll = true;
        this.LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.LeftPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.LeftPanel.Name = "LeftPanel";
        this.LeftPanel.Size = new System.Drawing.Size(300, 598);
        this.LeftPanel.WrapContents = false;
        // RightPanel
        this.RightPanel.AutoScroll = true;
        this.RightPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.RightPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.RightPanel.Name = "RightPanel";
        this.RightPanel.Size = new System.Drawing.Size(300, 598);
        this.RightPanel.WrapContents = false;
        // ChartForm
        this.ClientSize = new System.Drawing.Size(1100, 650);
        this.Controls.Add(this.chart);
        this.Controls.Add(this.LeftPanel);
        this.Controls.Add(this.RightPanel);
        this.Controls.Add(this.panel1);
        this.Name = "ChartForm";
        this.Text = "Stage Editor";
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
