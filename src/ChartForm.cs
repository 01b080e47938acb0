public sealed partial class ChartForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Distance-to-value samples behind the chart; a double key allows only one entry per distance.
    /// </summary>
    public System.Collections.Generic.Dictionary<double, double> samples;
    public double minimum;
    public double maximum;
    public double step;
    public bool isLoaded;
    private System.Windows.Forms.DataVisualization.Charting.Series profileSeries;
    private EditorPanel activeEditor;
    private System.Drawing.Font labelFont;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataVisualization.Charting.Chart chart;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.ComboBox comboBox2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox comboBox3;
    private System.Windows.Forms.ComboBox comboBox4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.ComboBox comboBox5;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.ComboBox comboBox6;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.ComboBox comboBox7;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.ComboBox comboBox8;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.Button button6;
    private System.Windows.Forms.Button button7;
    private System.Windows.Forms.Button button8;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.Button button9;
    public BufferedFlowPanel LeftPanel;
    public BufferedFlowPanel RightPanel;
    private System.Windows.Forms.OpenFileDialog openFileDialog2;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label21;
    private BufferedPanel bufferedPanel1;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Button button10;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Button debugButton;
    /// <summary>
    /// Ratio of 96 to the screen DPI, so at 144 DPI it is 0.667 and at 96 it stays 1.
    /// </summary>
    public double scaleFactor = 1d;
    private readonly System.Collections.Generic.Dictionary<System.Windows.Forms.ComboBox, DropDownLabel> comboLabels = new System.Collections.Generic.Dictionary<System.Windows.Forms.ComboBox, DropDownLabel>();
    private readonly System.Collections.Generic.HashSet<System.Windows.Forms.Button> styledButtons = new System.Collections.Generic.HashSet<System.Windows.Forms.Button>();

    public ChartForm()
    {
        InitializeComponent();
        ApplyTheme();
        // The Graphics from CreateGraphics is not disposed here; it is only read for DpiX.
        scaleFactor = 96f / base.CreateGraphics().DpiX;
        // Scaling and restyling run only off 96 DPI, after the theme is applied, so styles are set
        // again on the resized controls.
        if (scaleFactor != 1d)
        {
            StringPairTables.ScaleControl(this, scaleFactor);
            StringPairTables.ForEachControl(this, this.StyleControl);
            // The axis label font is rebuilt because chart fonts are not scaled with the controls;
            // its size is multiplied by the same factor.
            chart.ChartAreas[0].AxisX.LabelStyle.Font = new System.Drawing.Font(chart.ChartAreas[0].AxisX.LabelStyle.Font.FontFamily, (float)(chart.ChartAreas[0].AxisX.LabelStyle.Font.Size * scaleFactor), chart.ChartAreas[0].AxisX.LabelStyle.Font.Style);
        }
        // Read after scaling so the stored combo font matches the scaled controls.
        this.ComboFont = comboBox6.Font;
        // The debug button is shown only when a debugger is attached at construction.
        debugButton.Visible = System.Diagnostics.Debugger.IsAttached;
        chart.MouseDown += new System.Windows.Forms.MouseEventHandler(OnChartMouseDown);
        chart.MouseMove += new System.Windows.Forms.MouseEventHandler(OnChartMouseMove);
        chart.MouseUp += new System.Windows.Forms.MouseEventHandler(OnChartMouseUp);
        chart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseClick);
        // A profile already held in StringPairTables is loaded at once, after the chart handlers
        // are hooked up.
        if (StringPairTables.CurrentProfile != null)
        {
            this.LoadProfile(StringPairTables.CurrentProfile);
        }
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
