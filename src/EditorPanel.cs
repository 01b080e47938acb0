using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

public sealed partial class EditorPanel : UserControl
{
    private StageCatalog.CheckpointKind cl_curve;
    private double altitude;
    private ChartForm mainForm;
    private System.ComponentModel.IContainer components;
    private Label label1;
    private Button button1;
    public ValueSpinner ChartView;
    private LinkLabel linkLabel1;
    private Label label2;

    /// <summary>
    /// InitializeComponent runs first so the controls it builds exist when Initialize uses
    /// mainForm.
    /// </summary>
    public EditorPanel(ChartForm _mainForm)
    {
        InitializeComponent();
        Initialize(_mainForm);
    }

    protected override void Dispose(bool disposing)
    {
        // components is null if the designer created none; skip it then, but always call the base.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
