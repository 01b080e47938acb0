public sealed partial class RoundedPanel : System.Windows.Forms.Panel
{
    private int cornerRadius = 10;
    private float borderWidth = 1.6f;
    private System.Drawing.Color borderColor = Globals.BorderColor;
    public RoundedPanel()
    {
        this.DoubleBuffered = true;
        this.BackColor = Globals.BackgroundColor;
        // The padding keeps child controls off the rounded border.
        base.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
    }
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
        base.OnPaint(e);
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
        // The pen width has a floor of 0.5 so the border never vanishes.
        float penWidth = System.Math.Max(0.5f, GetBorderWidth());
        // Half the pen width plus 0.5 keeps the stroke inside the panel. With a 1.6 px pen the
        // inset is 1.3, so a 100 by 40 panel draws at (1.3,1.3) with size 96.4 by 36.4.
        float inset = penWidth / 2f + 0.5f;
        System.Drawing.RectangleF bounds = new System.Drawing.RectangleF(inset, inset, base.Width - inset * 2f - 1f, base.Height - inset * 2f - 1f);
        // A panel too small for a positive rectangle gets only the base paint.
        if (bounds.Width <= 0f || bounds.Height <= 0f)
        {
            return;
        }
        System.Drawing.Drawing2D.GraphicsPath path = CreateRoundedPath(bounds, this.GetCornerRadius());
        try
        {
            System.Drawing.SolidBrush fillBrush = new System.Drawing.SolidBrush(this.BackColor);
            try
            {
                // Inset alignment keeps the whole stroke inside the path.
                System.Drawing.Pen borderPen = new System.Drawing.Pen(GetBorderColor(), penWidth) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset };
                try
                {
                    e.Graphics.FillPath(fillBrush, path);
                    e.Graphics.DrawPath(borderPen, path);
                }
                finally
                {
                    if (borderPen != null)
                    {
                        borderPen.Dispose();
                    }
                }
            }
            finally
            {
                fillBrush.Dispose();
            }
        }
        finally
        {
            if (path != null)
            {
                path.Dispose();
            }
        }
    }
    private float GetBorderWidth() { return borderWidth; }
    private int GetCornerRadius() { return cornerRadius; }
    private System.Drawing.Color GetBorderColor() { return borderColor; }
    /// <summary>
    /// The rounded-rectangle path that RoundedPanel, DropDownLabel and ValueSpinner draw; the
    /// corners shrink to fit bounds smaller than two radii.
    /// </summary>
    internal static System.Drawing.Drawing2D.GraphicsPath CreateRoundedPath(System.Drawing.RectangleF bounds, int radius)
    {
        // The diameter is twice the radius, capped by the smaller side. Radius 10 on 30 by 12
        // bounds gives 12, so the short ends become half circles.
        float diameter = System.Math.Min(radius * 2f, System.Math.Min(bounds.Width, bounds.Height));
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        // A zero radius, or empty bounds, gives a plain rectangle.
        if (diameter <= 0f)
        {
            path.AddRectangle(bounds);
            return path;
        }
        // The arcs run clockwise from the top-left corner through top-right and bottom-right to
        // bottom-left, and CloseFigure joins them with straight edges.
        path.AddArc(bounds.X, bounds.Y, diameter, diameter, 180f, 90f);
        path.AddArc(bounds.Right - diameter, bounds.Y, diameter, diameter, 270f, 90f);
        path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0f, 90f);
        path.AddArc(bounds.X, bounds.Bottom - diameter, diameter, diameter, 90f, 90f);
        path.CloseFigure();
        return path;
    }
}
