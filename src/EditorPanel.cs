/*
 * Row control that holds a checkpoint kind and a distance spinner, shows the altitude of the
 * profile sample nearest that distance, and lets the user rename the checkpoint through a text
 * dialog. The owning ChartForm sets the spinner's range and supplies the samples, and every
 * spinner change recomputes the shown altitude. Clicking the button makes this row the form's
 * active editor. The constructor must run InitializeComponent before Initialize, because
 * Initialize wires events on the controls that it creates.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

public sealed partial class EditorPanel : UserControl
{
    private StageCatalog.CheckpointKind kind;
    private double altitude;
    private ChartForm mainForm;
    private System.ComponentModel.IContainer components;
    private Label label1;
    private Button button1;
    public ValueSpinner DistanceSpinner;
    private LinkLabel linkLabel1;
    private Label label2;

    public EditorPanel(ChartForm _mainForm)
    {
        InitializeComponent();
        Initialize(_mainForm);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    public void SetKind(StageCatalog.CheckpointKind kind)
    {
        this.kind = kind;
        label1.Text = kind.ToString();
    }

    private void Initialize(ChartForm _mainForm)
    {
        mainForm = _mainForm;
        Font = mainForm.ComboFont;
        mainForm.FitToProfile(DistanceSpinner);
        // Handlers are attached only after the spinner is fitted, so the range change itself does
        // not trigger a lookup.
        DistanceSpinner.ValueChanged += (sender, e) => UpdateAltitude();
        button1.Click += (sender, e) => mainForm.activeEditor = this;
        linkLabel1.LinkClicked += (sender, e) => Rename();
        // Computes the first altitude once; before the form has loaded, the label keeps its
        // designer text.
        UpdateAltitude();
    }

    /// <summary>
    /// The altitude of the sample nearest to the row's distance.
    /// </summary>
    private void UpdateAltitude()
    {
        // Skipped until the form reports loaded, so the samples are never searched before they
        // exist.
        if (mainForm.isLoaded)
        {
            double distance = (double)DistanceSpinner.Value;
            // Sorts the samples by absolute key distance and takes the first, which throws on an
            // empty set; OrderBy is stable, so with samples at 0 and 10 and a distance of 5 the
            // first one listed wins.
            altitude = mainForm.samples.OrderBy(sample => System.Math.Abs(sample.Key - distance)).First().Value;
            label2.Text = altitude + " m";
        }
    }

    /// <summary>
    /// A confirmed text that isn't empty becomes the checkpoint's name.
    /// </summary>
    private void Rename()
    {
        using (TextInputForm input = new TextInputForm(linkLabel1.Text))
        {
            input.ShowDialog(this);
            if (input.Confirmed && input.Text.Length > 0)
            {
                // A cancelled dialog or empty text leaves the old name unchanged.
                linkLabel1.Text = input.Text;
            }
        }
    }
}
