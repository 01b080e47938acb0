/*
 * Control that shows a surface type and a start/end range held in two spinners. Both spinners take
 * their range from the owning ChartForm. They start at the form's minimum and maximum. SetSurface
 * stores the surface and shows its enum name. The surface and the range are independent of each
 * other.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

public sealed partial class ReportView : UserControl
{
    private StageCatalog.SurfaceType surface;
    private double altitude;
    private ChartForm mainForm;
    private System.ComponentModel.IContainer components;
    private Label label1;
    private Label label2;
    private Button button1;
    public ValueSpinner StartSpinner;
    public ValueSpinner EndSpinner;
    private LinkLabel linkLabel1;
    private Label label3;

    public ReportView(ChartForm _mainForm)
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

    /// <summary>
    /// Replaces the stored surface and shows its enum name, for example the member's identifier.
    /// </summary>
    public void SetSurface(StageCatalog.SurfaceType surface)
    {
        this.surface = surface;
        label1.Text = surface.ToString();
    }

    /// <summary>
    /// Start and end range over the profile, the start at its minimum and the end at its maximum.
    /// </summary>
    private void Initialize(ChartForm _mainForm)
    {
        mainForm = _mainForm;
        Font = mainForm.ComboFont;
        // Both spinners are fitted before any value is set, so each set value falls inside the
        // range the form supplies.
        mainForm.FitToProfile(StartSpinner);
        mainForm.FitToProfile(EndSpinner);
        // The double-to-decimal cast throws OverflowException for NaN or values outside decimal's
        // range.
        StartSpinner.Value = (decimal)mainForm.minimum;
        EndSpinner.Value = (decimal)mainForm.maximum;
    }
}
