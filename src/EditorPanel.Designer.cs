partial class EditorPanel
{
    private void InitializeComponent()
    {
        this.label1 = new System.Windows.Forms.Label();
        this.linkLabel1 = new System.Windows.Forms.LinkLabel();
        this.DistanceSpinner = new ValueSpinner();
        this.label2 = new System.Windows.Forms.Label();
        this.button1 = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // label1
        this.label1.Location = new System.Drawing.Point(6, 6);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(258, 18);
        // linkLabel1
        this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(72, 132, 175);
        this.linkLabel1.Location = new System.Drawing.Point(6, 26);
        this.linkLabel1.Name = "linkLabel1";
        this.linkLabel1.Size = new System.Drawing.Size(258, 18);
        this.linkLabel1.Text = "Checkpoint";
        // DistanceSpinner
        this.DistanceSpinner.Location = new System.Drawing.Point(6, 48);
        this.DistanceSpinner.Name = "DistanceSpinner";
        this.DistanceSpinner.Size = new System.Drawing.Size(90, 25);
        // label2
        this.label2.Location = new System.Drawing.Point(102, 52);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(84, 18);
        // button1
        this.button1.Location = new System.Drawing.Point(194, 48);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(70, 25);
        this.button1.Text = "Pick";
        // EditorPanel
        this.Controls.Add(this.label1);
        this.Controls.Add(this.linkLabel1);
        this.Controls.Add(this.DistanceSpinner);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.button1);
        this.Name = "EditorPanel";
        this.Size = new System.Drawing.Size(270, 80);
        this.ResumeLayout(false);
    }
}
