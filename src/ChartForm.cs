/*
 * Shows a distance and altitude profile on a chart and lets the user pick a distance for an editor
 * row by clicking or dragging on the chart. The constructor applies the theme, which swaps each
 * ComboBox for a DropDownLabel. It then rescales for DPI, hooks up the chart mouse handlers and
 * loads any profile held in Globals. LoadProfile fills samples and the series and sets minimum,
 * maximum and step, which FitToProfile and DistanceAt read back; isLoaded gates all chart input.
 * Mouse input writes into activeEditor's DistanceSpinner. The buttons add EditorPanel rows to
 * LeftPanel, add ReportView rows to RightPanel, or open the folder scan dialog.
 */
using System.Linq;

public sealed partial class ChartForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Rebuilt from scratch by each LoadProfile call; it is null until the first call.
    /// </summary>
    public System.Collections.Generic.Dictionary<double, double> samples;
    /// <summary>
    /// minimum, maximum and step change only when LoadProfile loads at least one point; an empty
    /// profile leaves their previous values in place, and before any load all three are zero.
    /// </summary>
    public double minimum;
    public double maximum;
    public double step;
    /// <summary>
    /// Every chart mouse handler checks this, so input does nothing until a profile with points is
    /// loaded.
    /// </summary>
    public bool isLoaded;
    private System.Windows.Forms.DataVisualization.Charting.Series profileSeries;
    /// <summary>
    /// The editor row whose DistanceSpinner a chart click or drag writes to. A click sets it back
    /// to null, so each new pick needs it set again.
    /// </summary>
    internal EditorPanel activeEditor;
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
    /// <summary>
    /// LeftPanel receives the EditorPanel rows added by button1; RightPanel receives the ReportView
    /// rows added by button2.
    /// </summary>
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
    /// Set in the constructor to 96 divided by the horizontal DPI. At 96 DPI it stays 1 and no
    /// scaling runs; at 192 DPI it is 0.5.
    /// </summary>
    public double scaleFactor = 1d;
    /// <summary>
    /// Maps each ComboBox to the DropDownLabel drawn in its place, so repeated StyleControl passes
    /// reuse one label per combo.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<System.Windows.Forms.ComboBox, DropDownLabel> comboLabels = new System.Collections.Generic.Dictionary<System.Windows.Forms.ComboBox, DropDownLabel>();
    /// <summary>
    /// The same set is handed to Globals.StyleControl on every pass, so whatever it records
    /// persists between passes.
    /// </summary>
    private readonly System.Collections.Generic.HashSet<System.Windows.Forms.Button> styledButtons = new System.Collections.Generic.HashSet<System.Windows.Forms.Button>();

    public ChartForm()
    {
        InitializeComponent();
        // Theming runs before scaling, so every combo already has its label; the second
        // StyleControl pass only moves and resizes those labels.
        ApplyTheme();
        // The Graphics from CreateGraphics is only read for DpiX, then disposed.
        using (System.Drawing.Graphics graphics = base.CreateGraphics())
        {
            scaleFactor = 96f / graphics.DpiX;
        }
        if (scaleFactor != 1d)
        {
            Globals.ScaleControl(this, scaleFactor);
            // Without this pass the labels would keep the unscaled bounds and font of the combos
            // they cover.
            Globals.ForEachControl(this, this.StyleControl);
            // The X axis label font is rebuilt at the scaled size and keeps its family and style.
            chart.ChartAreas[0].AxisX.LabelStyle.Font = new System.Drawing.Font(chart.ChartAreas[0].AxisX.LabelStyle.Font.FontFamily, (float)(chart.ChartAreas[0].AxisX.LabelStyle.Font.Size * scaleFactor), chart.ChartAreas[0].AxisX.LabelStyle.Font.Style);
        }
        // Read after scaling, so rows added later get the scaled font.
        this.ComboFont = comboBox6.Font;
        // The debug button shows only while a debugger is attached.
        debugButton.Visible = System.Diagnostics.Debugger.IsAttached;
        chart.MouseDown += new System.Windows.Forms.MouseEventHandler(OnChartMouseDown);
        chart.MouseMove += new System.Windows.Forms.MouseEventHandler(OnChartMouseMove);
        chart.MouseUp += new System.Windows.Forms.MouseEventHandler(OnChartMouseUp);
        chart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseClick);
        // A profile already held in Globals is loaded at once, after the chart handlers
        // are hooked up.
        if (Globals.CurrentProfile != null)
        {
            this.LoadProfile(Globals.CurrentProfile);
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
    /// <summary>
    /// The font that rows added later take.
    /// </summary>
    public System.Drawing.Font ComboFont { get; private set; }
    /// <summary>
    /// True from a left press on a loaded chart with an active editor until the next release or
    /// click.
    /// </summary>
    private bool dragging;
    private void ApplyTheme()
    {
        chart.BackColor = Globals.BackgroundColor;
        Globals.ApplyTheme(this, this.StyleControl);
    }
    /// <summary>
    /// Each ComboBox is shown through one DropDownLabel in its place, which writes its selection
    /// back to the hidden combo; called again after scaling, it brings the label up to date.
    /// </summary>
    private void StyleControl(System.Windows.Forms.Control control)
    {
        Globals.StyleControl(control, styledButtons);
        if (control is System.Windows.Forms.ComboBox combo)
        {
            if (!comboLabels.TryGetValue(combo, out DropDownLabel label))
            {
                // Underscores in item text are shown as spaces; the combo's own items are left
                // unchanged.
                label = new DropDownLabel { Formatter = item => item.Replace('_', ' ') };
                label.SetItems(combo.Items.Cast<object>().Select(item => item.ToString()));
                label.SelectedIndex = combo.SelectedIndex;
                // Subscribed after the initial index is set, so that first set does not write back
                // to the combo; later picks from the menu update the hidden combo.
                label.SelectionChanged += (sender, e) => combo.SelectedIndex = label.SelectedIndex;
                // The label is added to the combo's parent because the hidden combo no longer
                // shows anything there.
                combo.Parent.Controls.Add(label);
                combo.Visible = false;
                comboLabels.Add(combo, label);
            }
            // This runs on every call, so a restyle after scaling copies the new bounds and font
            // onto the existing label.
            label.Bounds = combo.Bounds;
            label.Font = combo.Font;
        }
    }
    /// <summary>
    /// samples keeps one altitude a distance; the series shows them in distance order. A profile
    /// with no points leaves the chart empty.
    /// </summary>
    public void LoadProfile(System.Collections.Generic.List<Measurement> profile)
    {
        samples = new System.Collections.Generic.Dictionary<double, double>();
        foreach (Measurement measurement in profile)
        {
            // A later measurement at the same distance overwrites an earlier one: two points at
            // 1.0 km with altitudes 200 and 210 keep 210.
            samples[measurement.GetDistance()] = measurement.GetAltitude();
        }
        // The series is cleared even for an empty profile, which leaves the chart with no points.
        profileSeries.Points.Clear();
        isLoaded = samples.Count > 0;
        if (isLoaded)
        {
            // Sorted distances give the axis range and the step. For distances 0, 0.5 and 1.5 this
            // gives minimum 0, maximum 1.5 and step 0.5; a single point gives step 0.
            double[] distances = samples.Keys.OrderBy(distance => distance).ToArray();
            minimum = distances[0];
            maximum = distances[distances.Length - 1];
            step = distances.Length > 1 ? distances[1] - distances[0] : 0d;
            foreach (double distance in distances)
            {
                profileSeries.Points.AddXY(distance, samples[distance]);
            }
            // The axis is pinned to the data range. An empty profile leaves the axis at its
            // previous range.
            chart.ChartAreas[0].AxisX.Minimum = minimum;
            chart.ChartAreas[0].AxisX.Maximum = maximum;
        }
        chart.Invalidate();
    }
    /// <summary>
    /// A row's distance field ranges over the profile and steps by its first gap, in km with two
    /// decimals.
    /// </summary>
    internal void FitToProfile(ValueSpinner spinner)
    {
        // The spinner gets the range and step from the most recent load that had points.
        spinner.Minimum = (decimal)minimum;
        spinner.Maximum = (decimal)maximum;
        spinner.Increment = (decimal)step;
        spinner.DecimalPlaces = 2;
    }
    private double DistanceAt(int x)
    {
        // Converts a pixel X to an axis value and clamps it to minimum..maximum. With a profile
        // from 0 to 50, a press left of the plot gives 0 and a press right of it gives 50, which
        // stays inside the range FitToProfile gives the spinner.
        return System.Math.Max(minimum, System.Math.Min(maximum, chart.ChartAreas[0].AxisX.PixelPositionToValue(x)));
    }
    private void OnChartMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // Only the left button starts a drag, and only when a profile is loaded and an editor is
        // active.
        dragging = isLoaded && activeEditor != null && e.Button == System.Windows.Forms.MouseButtons.Left;
    }
    private void OnChartMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (dragging)
        {
            // Each move during a drag updates the spinner live.
            activeEditor.DistanceSpinner.Value = (decimal)DistanceAt(e.X);
        }
    }
    private void OnChartMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        dragging = false;
    }
    private void OnChartMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (isLoaded && activeEditor != null)
        {
            // A click also fires when a drag is released over the chart. It writes the final
            // value, then ends the pick by clearing activeEditor and the drag flag.
            activeEditor.DistanceSpinner.Value = (decimal)DistanceAt(e.X);
            activeEditor = null;
            dragging = false;
        }
    }
    private void button1_Click(object sender, System.EventArgs e)
    {
        EditorPanel editor = new EditorPanel(this);
        // The combo index is cast straight to CheckpointKind, so the combo's item order has to
        // match that enum's order.
        editor.SetKind((StageCatalog.CheckpointKind)comboBox6.SelectedIndex);
        // The row is styled before it is added, so its combos already have labels and the theme.
        Globals.ForEachControl(editor, this.StyleControl);
        LeftPanel.Controls.Add(editor);
    }
    private void button2_Click(object sender, System.EventArgs e)
    {
        ReportView view = new ReportView(this);
        // The index is cast straight to SurfaceType, so comboBox7's item order has to match that
        // enum.
        view.SetSurface((StageCatalog.SurfaceType)comboBox7.SelectedIndex);
        Globals.ForEachControl(view, this.StyleControl);
        RightPanel.Controls.Add(view);
    }
    private void button3_Click(object sender, System.EventArgs e)
    {
        using (FolderScanForm scanForm = new FolderScanForm())
        {
            // The dialog is modal, and the scan form is disposed when it closes.
            scanForm.ShowDialog(this);
        }
    }
}
