/// <summary>
/// A flow layout panel with double buffering turned on and AllPaintingInWmPaint turned off, both
/// set once in its constructor.
/// </summary>
public sealed class BufferedFlowPanel : System.Windows.Forms.FlowLayoutPanel
{
    public BufferedFlowPanel()
    {
        this.DoubleBuffered = true;
        base.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
        base.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, false);
        base.UpdateStyles();
    }
}
