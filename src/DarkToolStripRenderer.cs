/// <summary>
/// Paints tool strips and menus in the dark theme. It fills backgrounds and the image margin with
/// the Globals background color, draws a one-pixel border, highlights the selected item with the
/// field color and draws all item text in Gainsboro.
/// </summary>
public sealed class DarkToolStripRenderer : System.Windows.Forms.ToolStripProfessionalRenderer
{
    /// <summary>
    /// The base gets the color table of a fresh default professional renderer, which the base uses
    /// for any parts not overridden here.
    /// </summary>
    public DarkToolStripRenderer() : base(new System.Windows.Forms.ToolStripProfessionalRenderer().ColorTable) { }
    /// <summary>
    /// These colors are static readonly, so they are read from Globals once, when the class is
    /// first used, and later changes to Globals do not reach them.
    /// </summary>
    private static readonly System.Drawing.Color backgroundColor = Globals.BackgroundColor;
    private static readonly System.Drawing.Color borderColor = Globals.BorderColor;
    private static readonly System.Drawing.Color selectedColor = Globals.FieldColor;
    protected override void OnRenderToolStripBackground(System.Windows.Forms.ToolStripRenderEventArgs e)
    {
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(backgroundColor);
        try
        {
            e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }
        finally
        {
            brush.Dispose();
        }
    }
    protected override void OnRenderImageMargin(System.Windows.Forms.ToolStripRenderEventArgs e)
    {
        System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(backgroundColor);
        try
        {
            e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }
        finally
        {
            brush.Dispose();
        }
    }
    protected override void OnRenderMenuItemBackground(System.Windows.Forms.ToolStripItemRenderEventArgs e)
    {
        // The highlight is inset 2 px from the sides and 1 px from the top and bottom. A 100 by 22
        // item is filled at (2,1) with size 96 by 20.
        System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(2, 1, e.Item.Width - 4, e.Item.Height - 2);
        using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.Item.Selected ? selectedColor : backgroundColor))
        {
            e.Graphics.FillRectangle(brush, bounds);
        }
    }
    protected override void OnRenderToolStripBorder(System.Windows.Forms.ToolStripRenderEventArgs e)
    {
        System.Drawing.Pen pen = new System.Drawing.Pen(borderColor, 1f);
        try
        {
            // The rectangle is one pixel narrower and shorter, so a one-pixel pen keeps the right
            // and bottom edges inside the strip.
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
            e.Graphics.DrawRectangle(pen, bounds);
        }
        finally
        {
            pen.Dispose();
        }
    }
    protected override void OnRenderItemText(System.Windows.Forms.ToolStripItemTextRenderEventArgs e)
    {
        // The color is forced before the base draws, so this overrides any item's own ForeColor.
        e.TextColor = System.Drawing.Color.Gainsboro;
        base.OnRenderItemText(e);
    }
}
