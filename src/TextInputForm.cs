public sealed partial class TextInputForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Becomes true only when OK is pressed; closing the form any other way leaves it false.
    /// </summary>
    public bool Confirmed;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox textBox;
    private System.Windows.Forms.Button okButton;
    public double scaleFactor = 1d;
    /// <summary>
    /// Hides Form.Text, so this field holds the entered text and never changes the window caption.
    /// It stays empty unless OK is pressed.
    /// </summary>
    public new string Text = string.Empty;
    private readonly System.Collections.Generic.HashSet<System.Windows.Forms.Button> styledButtons = new System.Collections.Generic.HashSet<System.Windows.Forms.Button>();
    public TextInputForm(string text)
    {
        InitializeComponent();
        this.ApplyTheme();
        using (System.Drawing.Graphics graphics = base.CreateGraphics())
        {
            // At 96 DPI this is 1 and no scaling runs; at 192 DPI it is 0.5.
            scaleFactor = 96f / graphics.DpiX;
        }
        if (scaleFactor != 1d)
        {
            Globals.ScaleControl(this, scaleFactor);
            // Styling runs again after scaling so styled controls pick up the new sizes.
            Globals.ForEachControl(this, this.StyleControl);
        }
        textBox.Text = text;
        // Focus and selection wait for Shown, when the text box can take focus, so typing at once
        // replaces the initial text.
        base.Shown += new System.EventHandler(OnFormShown);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void ApplyTheme()
    {
        Globals.ApplyTheme(this, this.StyleControl);
    }
    private void StyleControl(System.Windows.Forms.Control control)
    {
        Globals.StyleControl(control, styledButtons);
    }
    private void OnFormShown(object sender, System.EventArgs e)
    {
        textBox.Focus();
        textBox.SelectAll();
    }
    private void okButton_Click(object sender, System.EventArgs e)
    {
        // The text is copied before closing, so callers read it together with Confirmed.
        Text = textBox.Text;
        Confirmed = true;
        Close();
    }
}
