using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public sealed partial class ValueSpinner : UserControl
{
    /// <summary>
    /// Hosted editor that holds the typed text; this control paints the frame and arrow buttons
    /// around it.
    /// </summary>
    private readonly TextBox _textBox;
    private bool _hovering;
    private bool _pressed;
    private bool _focused;
    /// <summary>
    /// Defaults start with minimum 100 above maximum 1, so any clamping must not assume minimum
    /// &lt;= maximum.
    /// </summary>
    private decimal _minimum = 100;
    private decimal _maximum = 1;
    private int _decimalPlaces = 7;
    private Color _arrowColor = Color.FromArgb(32, 68, 135);
    private Color _panelColor = Color.FromArgb(10, 21, 42);
    private Color _inputColor = Color.FromArgb(20, 42, 84);
    private decimal _holdValue;
    private int _holdDirection;
    private decimal _holdStep;
    private EventHandler? _valueChanged;

    public ValueSpinner()
    {
        // UserPaint with double buffering lets OnPaint draw the rounded frame without flicker.
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        DoubleBuffered = true;

        _textBox = new TextBox
        {
            BorderStyle = BorderStyle.None,
            BackColor = FieldColor(),
            ForeColor = ForeColor,
            TextAlign = HorizontalAlignment.Left,
            Font = Font,
            TabStop = true
        };
        Controls.Add(_textBox);

        // Font and ForeColor are set after the text box is added, then copied to it, so both stay
        // in step.
        Font = new Font("Arial", 9.75f, FontStyle.Bold);
        ForeColor = Color.Gainsboro;
        BackColor = FieldColor();
        Size = new Size(72, 25);

        _textBox.Font = Font;
        _textBox.ForeColor = ForeColor;
        _textBox.Enter += HandleTextBoxEnter;
        _textBox.Leave += HandleTextBoxLeave;
        _textBox.KeyDown += HandleTextBoxKeyDown;
        _textBox.MouseWheel += HandleTextBoxMouseWheel;
        // Every text edit raises ValueChanged, including partial or non-numeric input while
        // typing.
        _textBox.TextChanged += (_, _) => RaiseValueChanged();
        MouseWheel += HandleMouseWheel;
        MouseMove += HandleMouseMove;
        MouseLeave += HandleMouseLeave;
        MouseDown += HandleMouseDown;
        Resize += HandleResize;
        ForeColorChanged += HandleForeColorChanged;
        FontChanged += HandleFontChanged;

        // Runs after the font and size are set so the first format and layout use the final
        // values.
        ApplyNumericFormat();
        UpdateLayoutBounds();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

        using GraphicsPath outer = RoundedRect(new RectangleF(0.5f, 0.5f, Width - 1f, Height - 1f), CornerRadius());
        using SolidBrush background = new(FieldColor());
        e.Graphics.FillPath(background, outer);

        Rectangle upBounds = UpButtonBounds();
        Rectangle downBounds = DownButtonBounds();

        // Hover highlights only the up button and press only the down button, whichever button the
        // pointer is over.
        if (_hovering)
        {
            using SolidBrush upHover = new(HoverColor());
            e.Graphics.FillRectangle(upHover, upBounds);
        }

        if (_pressed)
        {
            using SolidBrush downPress = new(HoverColor());
            e.Graphics.FillRectangle(downPress, downBounds);
        }

        using Pen separatorPen = new(Color.FromArgb(32, 68, 135), 1f);
        int separatorX = upBounds.Left;
        e.Graphics.DrawLine(separatorPen, separatorX, 2, separatorX, Height - 3);
        // Horizontal line at half height splits the button column into up and down halves.
        e.Graphics.DrawLine(separatorPen, separatorX + 1, Height / 2, Width - 3, Height / 2);

        DrawArrow(e.Graphics, upBounds, up: true);
        DrawArrow(e.Graphics, downBounds, up: false);

        using Pen borderPen = new(_focused ? Color.FromArgb(72, 132, 175) : AccentColor(), 1.35f)
        {
            Alignment = PenAlignment.Inset
        };
        e.Graphics.DrawPath(borderPen, outer);
    }

    protected override void OnBackColorChanged(EventArgs e)
    {
        base.OnBackColorChanged(e);
        // The base constructor can raise this before the text box field is assigned.
        if (_textBox is not null)
        {
            _textBox.BackColor = FieldColor();
            Invalidate();
        }
    }
}
