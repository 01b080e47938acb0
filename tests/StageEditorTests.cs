/*
 * Drives the stage editor through its own forms. Most tests write a profile to a temporary file,
 * read it into the static Globals.CurrentProfile and show a ChartForm, then click buttons and feed
 * it mouse, key and paint events. Field and Call reach private fields and protected handlers by
 * reflection. Answer acts on a form from a timer while the call that shows it is still running.
 * Dispose closes the form, clears the profile and deletes the file, so the next test starts
 * without that state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

public sealed class StageEditorTests : IDisposable
{
    /// <summary>
    /// Static is included so that ProcessFile, a static method invoked with a null target, is
    /// found. NonPublic lets Field and Call reach private fields and protected handlers.
    /// </summary>
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    private readonly string path = Path.GetTempFileName();
    private ChartForm form;

    public void Dispose()
    {
        form?.Dispose();
        // The profile is static and is set before each ChartForm is built, so leaving it set would
        // hand this test's points to the next one.
        Globals.CurrentProfile = null;
        File.Delete(path);
    }

    /// <summary>
    /// GetField sees private fields only where the runtime type declares them, not in a base class.
    /// A wrong name gives null, and so a NullReferenceException here.
    /// </summary>
    private static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, Members).GetValue(target);

    /// <summary>
    /// The method is found by name alone, so an overloaded name throws AmbiguousMatchException.
    /// Invoke runs the target's override and wraps anything it throws in TargetInvocationException.
    /// </summary>
    private static object Call(object target, string name, params object[] args) => target.GetType().GetMethod(name, Members).Invoke(target, args);

    /// <summary>
    /// Shows the main window as the start builds it, with the profile read from a file.
    /// </summary>
    private ChartForm Start(string profile)
    {
        File.WriteAllText(path, profile);
        Globals.CurrentProfile = Globals.ReadProfile(path);
        form = new ChartForm();
        form.Show();
        return form;
    }

    /// <summary>
    /// Hands the open form of type T to answer once the message loop that shows it runs.
    /// </summary>
    private static void Answer<T>(Action<T> answer) where T : Form
    {
        // A Windows Forms timer ticks only while a message loop pumps, so the tick comes from
        // inside the loop of the call that shows the form.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            timer.Dispose();
            answer(Application.OpenForms.OfType<T>().Single());
        };
        timer.Start();
    }

    private EditorPanel AddCheckpoint()
    {
        Field<Button>(form, "button1").PerformClick();
        return form.LeftPanel.Controls.OfType<EditorPanel>().Last();
    }

    [Fact]
    public void TheStartOpensTheMainWindowWithTheProfileGivenAsItsArgument()
    {
        File.WriteAllText(path, "0,100\n1,110\n");
        bool loaded = false;
        Answer<ChartForm>(started =>
        {
            loaded = started.isLoaded;
            started.Close();
        });
        // Main calls Application.Run, which returns only when the window closes. The timer set
        // above records isLoaded and closes the window from inside that loop, which lets this call
        // end.
        typeof(ChartForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { path } });
        Assert.True(loaded);
    }

    [Fact]
    public void EachComboIsShownThroughOneDropDownLabelThatStaysInStep()
    {
        Start("0,100\n1,110\n");
        Panel panel1 = Field<Panel>(form, "panel1");
        Assert.Equal(2, panel1.Controls.OfType<DropDownLabel>().Count());
        foreach (ComboBox combo in new[] { Field<ComboBox>(form, "comboBox6"), Field<ComboBox>(form, "comboBox7") })
        {
            DropDownLabel label = panel1.Controls.OfType<DropDownLabel>().Single(l => l.Bounds == combo.Bounds);
            Assert.False(combo.Visible);
            Field<ContextMenuStrip>(label, "menu").Items[2].PerformClick();
            Assert.Equal(2, combo.SelectedIndex);
            Assert.Equal(combo.Items[2].ToString().Replace('_', ' '), label.Text);
        }
    }

    [Fact]
    public void ScaleControlScalesBoundsAndFontsOnce()
    {
        using Panel panel = new Panel { Bounds = new Rectangle(10, 20, 100, 40), Font = new Font(FontFamily.GenericSansSerif, 10f) };
        Label inner = new Label { Bounds = new Rectangle(4, 6, 50, 20) };
        panel.Controls.Add(inner);
        // With factor 0.5, the panel (10,20,100,40) becomes (5,10,50,20) and the label (4,6,50,20)
        // becomes (2,3,25,10). The label is scaled first, so its inherited 10 pt font is set to 5
        // pt as its own, and halving the panel's font afterwards doesn't make it 2.5.
        Globals.ScaleControl(panel, 0.5);
        Assert.Equal(new Rectangle(5, 10, 50, 20), panel.Bounds);
        Assert.Equal(new Rectangle(2, 3, 25, 10), inner.Bounds);
        Assert.Equal(5f, inner.Font.Size);
    }

    [Fact]
    public void TheStartedWindowHoldsTheProfileReadFromAFile()
    {
        Start("2,100\n\n0.5,80\n1,90\n1,95\n");
        // The blank line is skipped and the later point at distance 1 replaces the earlier one, so
        // 95 is kept. The expected step, 0.5, equals the smallest gap between the sorted
        // distances.
        Assert.Equal(new Dictionary<double, double> { { 0.5, 80 }, { 1, 95 }, { 2, 100 } }, form.samples);
        Assert.Equal(0.5, form.minimum);
        Assert.Equal(2, form.maximum);
        Assert.Equal(0.5, form.step);
        Assert.True(form.isLoaded);
    }

    [Fact]
    public void AProfileWithABadLineThrowsAndOneWithNoPointsLoadsNothing()
    {
        File.WriteAllText(path, "1,100\n2,110,3\n");
        // The second line has three values, so ReadProfile throws. A profile of only blank lines
        // reads as empty and leaves the form not loaded.
        Assert.ThrowsAny<FormatException>(() => Globals.ReadProfile(path));
        Start("\n");
        Assert.False(form.isLoaded);
    }

    [Fact]
    public void ACheckpointPickedOnTheChartTakesTheNearestAltitude()
    {
        Start("0,100\n1,200\n2,300\n");
        EditorPanel row = AddCheckpoint();
        Field<Button>(row, "button1").PerformClick();
        Chart chart = Field<Chart>(form, "chart");
        // A click at three fifths of the width maps to 1.2 km on the 0 to 2 profile; integer
        // division of the width can shift it by a pixel, hence the range. The nearest sample, at
        // 1, gives altitude 200.
        Call(chart, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, chart.ClientSize.Width * 3 / 5, 10, 0));
        Assert.InRange(row.DistanceSpinner.Value, 1.15m, 1.25m);
        Assert.Equal(200d, Field<double>(row, "altitude"));
        Assert.Null(Field<EditorPanel>(form, "activeEditor"));
    }

    [Fact]
    public void TheChartMovesTheActiveRowOnlyWhileItIsDragged()
    {
        Start("0,100\n10,200\n");
        EditorPanel row = AddCheckpoint();
        Chart chart = Field<Chart>(form, "chart");
        MouseEventArgs atEnd = new MouseEventArgs(MouseButtons.Left, 1, chart.ClientSize.Width + 50, 10, 0);
        Call(chart, "OnMouseDown", atEnd);
        Call(chart, "OnMouseMove", atEnd);
        Assert.Equal(1m, row.DistanceSpinner.Value);
        Field<Button>(row, "button1").PerformClick();
        Call(chart, "OnMouseDown", atEnd);
        Call(chart, "OnMouseMove", atEnd);
        // Before Pick is pressed, the drag leaves the distance at 1. Once the row is picked, the
        // same drag beyond the right edge stops at 10, the profile's end.
        Assert.Equal(10m, row.DistanceSpinner.Value);
        Call(chart, "OnMouseUp", atEnd);
        Call(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 0, 10, 0));
        Assert.Equal(10m, row.DistanceSpinner.Value);
    }

    [Fact]
    public void AConfirmedNameRenamesTheCheckpointButAnEmptyOneDoesNot()
    {
        Start("0,100\n1,200\n");
        LinkLabel link = Field<LinkLabel>(AddCheckpoint(), "linkLabel1");
        foreach (string typed in new[] { "Summit", string.Empty })
        {
            Answer<TextInputForm>(input =>
            {
                Field<TextBox>(input, "textBox").Text = typed;
                Field<Button>(input, "okButton").PerformClick();
            });
            // The link click shows the name dialog, and the timer set just before fills it and
            // presses OK. In the second round, the empty name must leave Summit in place.
            Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            Assert.Equal("Summit", link.Text);
        }
    }

    [Fact]
    public void ASurfaceRowSpansTheProfileAndKeepsATypedEndWithinIt()
    {
        Start("10,100\n12.5,150\n15,120\n");
        Field<ComboBox>(form, "comboBox7").SelectedIndex = 3;
        Field<Button>(form, "button2").PerformClick();
        ReportView row = form.RightPanel.Controls.OfType<ReportView>().Single();
        Assert.Equal(StageCatalog.SurfaceType.Gravel_Light.ToString(), Field<Label>(row, "label1").Text);
        Assert.Equal(10m, row.StartSpinner.Value);
        Assert.Equal(15m, row.EndSpinner.Value);
        // Typing 99 into the end spinner's text box still leaves 15, the profile's last distance.
        Field<TextBox>(row.EndSpinner, "_textBox").Text = "99";
        Assert.Equal(15m, row.EndSpinner.Value);
    }

    [Fact]
    public void TheSpinnerKeepsItsValueInRangeAndFormattedAndPutsBackTheLastOne()
    {
        using ValueSpinner spinner = new ValueSpinner { Minimum = 0, Maximum = 10, DecimalPlaces = 2 };
        TextBox text = Field<TextBox>(spinner, "_textBox");
        spinner.Value = 12;
        Assert.Equal("10.00", text.Text);
        text.Text = "-3";
        Call(text, "OnLeave", EventArgs.Empty);
        Assert.Equal("0.00", text.Text);
        text.Text = "abc";
        Call(text, "OnLeave", EventArgs.Empty);
        Assert.Equal("0.00", text.Text);
        Assert.Equal(0m, spinner.Value);
    }

    [Fact]
    public void TheSpinnerStepsFromKeysAndButtonsAndReportsEachEdit()
    {
        using ValueSpinner spinner = new ValueSpinner { Minimum = 0, Maximum = 10, Increment = 0.5m, Value = 5 };
        int changes = 0;
        spinner.ValueChanged += (sender, e) => changes++;
        Call(Field<TextBox>(spinner, "_textBox"), "OnKeyDown", new KeyEventArgs(Keys.Up));
        Assert.Equal(5.5m, spinner.Value);
        // Each press on the lower right corner steps down by the increment, from 5.5 to 5 and then
        // to 4.5.
        Call(spinner, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, spinner.Width - 5, spinner.Height - 5, 0));
        Call(spinner, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, spinner.Width - 5, spinner.Height - 5, 0));
        Assert.Equal(4.5m, spinner.Value);
        using Bitmap painted = new Bitmap(spinner.Width, spinner.Height);
        using (Graphics graphics = Graphics.FromImage(painted))
        {
            Call(spinner, "OnPaint", new PaintEventArgs(graphics, spinner.ClientRectangle));
        }
        Assert.Equal(Color.FromArgb(20, 42, 84).ToArgb(), painted.GetPixel(spinner.Width - 17, 5).ToArgb());
        Assert.Equal(Color.FromArgb(10, 21, 42).ToArgb(), painted.GetPixel(spinner.Width - 17, spinner.Height - 5).ToArgb());
        Call(spinner, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, spinner.Width - 5, 5, 0));
        Assert.Equal(5m, spinner.Value);
        // One key press, two down presses and one up press give four ValueChanged calls. The
        // initial Value of 5 was set before the handler was attached, so it isn't counted.
        Assert.Equal(4, changes);
    }

    [Fact]
    public void ProcessFileTakesOnlyFilesThatReadAsAProfileWithPoints()
    {
        MethodInfo processFile = typeof(FolderScanForm).GetMethod("ProcessFile", Members);
        foreach ((string text, bool expected) in new[] { ("0,100\n1,110\n", true), ("\n", false), ("0,100\nx,110\n", false) })
        {
            File.WriteAllText(path, text);
            // A blank-only file and a file with an unreadable distance both give false, and the
            // second does so without an exception leaving ProcessFile.
            Assert.Equal(expected, processFile.Invoke(null, new object[] { path }));
        }
    }

    [Fact]
    public void APhaseTakesTheCategoryTextOnlyForAClimbWithACategory()
    {
        Assert.Equal("ClimbMountain1543007", new PhaseDescription(SlopeKind.Climb, 1, 5, SurfaceCondition.Normal, 300, 7, ClimbCategory.Mountain).ToString());
        Assert.Equal("Climb1543007", new PhaseDescription(SlopeKind.Climb, 1, 5, SurfaceCondition.Normal, 300, 7, null).ToString());
        // The category text appears only for a climb that has a category. A null category on
        // Climb, and Hill on Flat, both leave it out.
        Assert.Equal("Flat1543007", new PhaseDescription(SlopeKind.Flat, 1, 5, SurfaceCondition.Normal, 300, 7, ClimbCategory.Hill).ToString());
    }

    [Fact]
    public void ASnapshotGivesItsValuesFirstToFourth()
    {
        Assert.Equal("1234", new SnapshotState(1, 2, 3, 4).ToString());
    }
}
