using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The profile that the program holds, how a profile file is read, and the walking, scaling and
/// styling of controls that the forms share.
/// </summary>
public static class Globals
{
    public static readonly Color BackgroundColor = Color.FromArgb(10, 21, 42);
    public static readonly Color FieldColor = Color.FromArgb(20, 42, 84);
    public static readonly Color BorderColor = Color.FromArgb(32, 68, 135);
    public static List<Measurement> CurrentProfile;

    /// <summary>
    /// One point a line, "distance,altitude" in km and m with '.' as the decimal point; blank
    /// lines are skipped and a line that doesn't parse throws.
    /// </summary>
    public static List<Measurement> ReadProfile(string path)
    {
        List<Measurement> profile = new List<Measurement>();
        foreach (string line in File.ReadAllLines(path).Where(l => !string.IsNullOrWhiteSpace(l)))
        {
            string[] values = line.Split(',');
            if (values.Length != 2)
            {
                throw new FormatException(line);
            }
            Measurement measurement = new Measurement();
            measurement.SetDistance(double.Parse(values[0], CultureInfo.InvariantCulture));
            measurement.SetAltitude(double.Parse(values[1], CultureInfo.InvariantCulture));
            profile.Add(measurement);
        }
        return profile;
    }

    /// <summary>
    /// Runs action on every control below root; each level is copied first, so the action may
    /// add controls beside the one it is given.
    /// </summary>
    public static void ForEachControl(Control root, Action<Control> action)
    {
        foreach (Control control in root.Controls.Cast<Control>().ToArray())
        {
            action(control);
            ForEachControl(control, action);
        }
    }

    /// <summary>
    /// Scales the bounds and fonts of control and all below it. Children go first, so a font
    /// that a child inherits is scaled once, before its parent's changes.
    /// </summary>
    public static void ScaleControl(Control control, double factor)
    {
        foreach (Control child in control.Controls)
        {
            ScaleControl(child, factor);
        }
        control.Font = new Font(control.Font.FontFamily, (float)(control.Font.Size * factor), control.Font.Style);
        Rectangle bounds = control.Bounds;
        control.Bounds = new Rectangle((int)Math.Round(bounds.X * factor), (int)Math.Round(bounds.Y * factor), (int)Math.Round(bounds.Width * factor), (int)Math.Round(bounds.Height * factor));
    }

    /// <summary>
    /// The dark palette on form, then styleControl on every control below it.
    /// </summary>
    public static void ApplyTheme(Form form, Action<Control> styleControl)
    {
        form.BackColor = BackgroundColor;
        form.ForeColor = Color.Gainsboro;
        ForEachControl(form, styleControl);
    }

    /// <summary>
    /// Light text on every control and the field colour in text boxes; a button gets its flat
    /// dark look once, when styledButtons first takes it.
    /// </summary>
    public static void StyleControl(Control control, HashSet<Button> styledButtons)
    {
        control.ForeColor = Color.Gainsboro;
        if (control is TextBox)
        {
            control.BackColor = FieldColor;
        }
        if (control is Button button && styledButtons.Add(button))
        {
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = BackgroundColor;
            button.FlatAppearance.BorderColor = BorderColor;
            button.FlatAppearance.MouseOverBackColor = FieldColor;
        }
    }
}
