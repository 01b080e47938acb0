/*
 * Panel that draws through an off-screen buffer to cut flicker while it repaints.
 */
using System.Windows.Forms;

public sealed class BufferedPanel : Panel
{
    public BufferedPanel()
    {
        this.DoubleBuffered = true;
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.AllPaintingInWmPaint, false);
        UpdateStyles();
    }
}
