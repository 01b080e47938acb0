/// <summary>
/// Keeps a drop-down menu and its items in one font.
/// </summary>
public static class MenuStyler
{
    public static void ApplyFont(System.Windows.Forms.ToolStrip menu, System.Drawing.Font font)
    {
        menu.Font = font;
        foreach (System.Windows.Forms.ToolStripItem item in menu.Items)
        {
            item.Font = font;
        }
    }
}
