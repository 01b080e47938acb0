public sealed partial class DropDownLabel : System.Windows.Forms.Label
{
    /// <summary>
    /// Holds one item per entry and opens under the label when the label is clicked.
    /// </summary>
    private readonly System.Windows.Forms.ContextMenuStrip menu = new System.Windows.Forms.ContextMenuStrip();
    private bool isHovered;
    private System.EventHandler selectionChanged;
    /// <summary>
    /// -1 means nothing is selected, which shows as empty text.
    /// </summary>
    private int selectedIndex = -1;
    private readonly System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
    private System.Func<string, string> formatter;
    private System.Drawing.Color borderColor = Globals.BorderColor;
    private System.Drawing.Color backColor = Globals.BackgroundColor;
    private System.Drawing.Color hoverColor = Globals.FieldColor;
    private int cornerRadius = 8;
    public DropDownLabel()
    {
        this.DoubleBuffered = true;
        this.AutoSize = false;
        this.Cursor = System.Windows.Forms.Cursors.Hand;
        this.ForeColor = System.Drawing.Color.Gainsboro;
        // The font family comes from ResourceLookup; the size 9.75 is the base that OnPaint scales
        // against.
        this.Font = new System.Drawing.Font(ResourceLookup.GetString(-1977121361), 9.75f, System.Drawing.FontStyle.Bold);
        // The right padding of 22 leaves room for the arrow drawn in OnPaint.
        base.Padding = new System.Windows.Forms.Padding(10, 0, 22, 0);
        TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        MenuStyler.ApplyFont(menu, this.Font);
        menu.Font = this.Font;
        menu.Renderer = new DarkToolStripRenderer();
        base.MouseEnter += new System.EventHandler(this.OnHoverEnter);
        base.MouseLeave += new System.EventHandler(OnHoverLeave);
    }
    protected override void OnClick(System.EventArgs e)
    {
        base.OnClick(e);
        // With no items the click opens nothing.
        if (menu.Items.Count > 0)
        {
            // The font is applied again on every open, so a Font set after construction, such as
            // ChartForm's scaled one, reaches the menu.
            MenuStyler.ApplyFont(menu, this.Font);
            menu.Show(this, new System.Drawing.Point(0, base.Height));
        }
    }
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
        base.OnPaint(e);
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        // Sizes scale with the font, each with a lower bound. At font 19.5 the scale is 2, giving
        // text left 20, margin 56, arrow half-width 6, half-height 4 and offset 22. At scale 0.5
        // the text left rounds to 5 and is raised to 8.
        float scale = this.Font.Size / 9.75f;
        int textLeft = System.Math.Max(8, (int)System.Math.Round(10f * scale));
        int textMargin = System.Math.Max(20, (int)System.Math.Round(28f * scale));
        int arrowHalfWidth = System.Math.Max(2, (int)System.Math.Round(3f * scale));
        int arrowHalfHeight = System.Math.Max(2, (int)System.Math.Round(2f * scale));
        int arrowOffset = System.Math.Max(6, (int)System.Math.Round(11f * scale));
        // The path is inset 1 px on every side so the 1.6 px border is not cut off at the edges.
        System.Drawing.Drawing2D.GraphicsPath path = RoundedPanel.CreateRoundedPath(new System.Drawing.RectangleF(1f, 1f, base.Width - 2, base.Height - 2), GetCornerRadius());
        try
        {
            System.Drawing.SolidBrush backBrush = new System.Drawing.SolidBrush(isHovered ? GetHoverColor() : GetBackColor());
            try
            {
                System.Drawing.Pen borderPen = new System.Drawing.Pen(GetBorderColor(), 1.6f);
                try
                {
                    e.Graphics.FillPath(backBrush, path);
                    e.Graphics.DrawPath(borderPen, path);
                    // The text rectangle ends textMargin short of the right edge, so long text
                    // stops before the arrow.
                    System.Windows.Forms.TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new System.Drawing.Rectangle(textLeft, 0, base.Width - textMargin, base.Height), this.ForeColor, System.Windows.Forms.TextFormatFlags.LeftAndRightPadding | System.Windows.Forms.TextFormatFlags.VerticalCenter);
                    int arrowX = base.Width - arrowOffset;
                    // The two top corners sit halfHeight above the middle and the tip halfHeight
                    // below it, giving a downward triangle. For height 24 at scale 1, the corners
                    // are at y 10 and the tip at y 14, centered 11 px in from the right edge.
                    int arrowY = base.Height / 2;
                    System.Drawing.Point leftPoint = new System.Drawing.Point(arrowX - arrowHalfWidth, arrowY - arrowHalfHeight);
                    System.Drawing.Point rightPoint = new System.Drawing.Point(arrowX + arrowHalfWidth, arrowY - arrowHalfHeight);
                    System.Drawing.Point tipPoint = new System.Drawing.Point(arrowX, arrowY + arrowHalfHeight);
                    System.Drawing.SolidBrush arrowBrush = new System.Drawing.SolidBrush(this.ForeColor);
                    try
                    {
                        e.Graphics.FillPolygon(arrowBrush, new[] { leftPoint, rightPoint, tipPoint });
                    }
                    finally
                    {
                        arrowBrush.Dispose();
                    }
                }
                finally
                {
                    borderPen.Dispose();
                }
            }
            finally
            {
                if (backBrush != null)
                {
                    backBrush.Dispose();
                }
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
    public System.Func<string, string> Formatter
    {
        get { return formatter; }
        set { formatter = value; }
    }
    public event System.EventHandler SelectionChanged
    {
        add { selectionChanged += value; }
        remove { selectionChanged -= value; }
    }
    /// <summary>
    /// The label's text is the selected item through the formatter.
    /// </summary>
    public int SelectedIndex
    {
        get { return selectedIndex; }
        set
        {
            selectedIndex = value;
            // An index outside the items is still stored, but shows empty text.
            this.Text = value >= 0 && value < items.Count ? Format(items[value]) : string.Empty;
            // The event is raised on every set, even when the value has not changed.
            selectionChanged?.Invoke(this, System.EventArgs.Empty);
        }
    }
    /// <summary>
    /// One menu item an item, each selecting its own index.
    /// </summary>
    public void SetItems(System.Collections.Generic.IEnumerable<string> values)
    {
        // Replacing the items does not reset SelectedIndex or Text, so the old selection text
        // stays until the next set.
        items.Clear();
        menu.Items.Clear();
        foreach (string value in values)
        {
            // The index is copied into a fresh local on each pass, so each menu item selects its
            // own position; the third item selects 2.
            int index = items.Count;
            items.Add(value);
            // Menu text is formatted once, here, so a Formatter must be set before SetItems for
            // the menu to use it.
            menu.Items.Add(Format(value), null, (sender, e) => SelectedIndex = index);
        }
    }
    private string Format(string item)
    {
        // With no formatter the item is shown unchanged.
        return formatter == null ? item : formatter(item);
    }
    private void OnHoverEnter(object sender, System.EventArgs e)
    {
        isHovered = true;
        // Repaints so the hover color is applied on entry and removed on leave.
        Invalidate();
    }
    private void OnHoverLeave(object sender, System.EventArgs e)
    {
        isHovered = false;
        Invalidate();
    }
    private int GetCornerRadius() { return cornerRadius; }
    private System.Drawing.Color GetBackColor() { return backColor; }
    private System.Drawing.Color GetHoverColor() { return hoverColor; }
    private System.Drawing.Color GetBorderColor() { return borderColor; }
}
