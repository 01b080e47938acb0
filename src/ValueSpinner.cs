/*
 * A compact numeric spinner: a borderless TextBox on the left takes typed input, and a
 * self-painted column of up and down buttons sits at the right edge. Value is parsed from the text
 * on each read and clamped to Minimum..Maximum, while writing Value clamps the stored number and
 * rewrites the text. Arrow clicks, Up and Down keys and the wheel all go through Step. Mouse and
 * focus flags set by the handlers drive OnPaint, and ValueChanged fires on every text change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public sealed partial class ValueSpinner : UserControl
{
    private readonly TextBox _textBox;
    private bool _hovering;
    private bool _pressed;
    /// <summary>
    /// True while the text box has focus, which turns the border blue.
    /// </summary>
    private bool _focused;
    /// <summary>
    /// Defaults run from minimum 1 to maximum 100.
    /// </summary>
    private decimal _minimum = 1;
    private decimal _maximum = 100;
    /// <summary>
    /// Seven digits after the point by default, so a value of 1 shows as 1.0000000.
    /// </summary>
    private int _decimalPlaces = 7;
    private Color _arrowColor = Globals.BorderColor;
    private Color _panelColor = Globals.BackgroundColor;
    private Color _inputColor = Globals.FieldColor;
    /// <summary>
    /// The last committed number; the Value getter falls back to it only when the text does not
    /// parse.
    /// </summary>
    private decimal _value;
    private int _pointerDirection;
    /// <summary>
    /// Starts at zero, so the buttons, keys and wheel leave the value unchanged until Increment is
    /// set.
    /// </summary>
    private decimal _increment;
    private EventHandler? _valueChanged;

    public ValueSpinner()
    {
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

        Font = new Font("Arial", 9.75f, FontStyle.Bold);
        ForeColor = Color.Gainsboro;
        BackColor = FieldColor();
        Size = new Size(72, 25);

        // The FontChanged and ForeColorChanged handlers are attached only below, so the new font
        // and color are copied to the text box by hand.
        _textBox.Font = Font;
        _textBox.ForeColor = ForeColor;
        _textBox.Enter += HandleTextBoxEnter;
        _textBox.Leave += HandleTextBoxLeave;
        _textBox.KeyDown += HandleTextBoxKeyDown;
        _textBox.MouseWheel += HandleTextBoxMouseWheel;
        _textBox.TextChanged += (_, _) => RaiseValueChanged();
        MouseWheel += HandleMouseWheel;
        MouseMove += HandleMouseMove;
        MouseLeave += HandleMouseLeave;
        MouseDown += HandleMouseDown;
        Resize += HandleResize;
        ForeColorChanged += HandleForeColorChanged;
        FontChanged += HandleFontChanged;

        // The default _value of 0 is clamped up to the minimum of 1 and written as 1.0000000.
        ApplyNumericFormat();
        UpdateLayoutBounds();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

        using GraphicsPath outer = RoundedPanel.CreateRoundedPath(new RectangleF(0.5f, 0.5f, Width - 1f, Height - 1f), CornerRadius());
        using SolidBrush background = new(FieldColor());
        e.Graphics.FillPath(background, outer);

        Rectangle upBounds = UpButtonBounds();
        Rectangle downBounds = DownButtonBounds();

        // Hover and press highlight the button that the pointer is over.
        if (_hovering)
        {
            using SolidBrush hoverBrush = new(HoverColor());
            e.Graphics.FillRectangle(hoverBrush, _pointerDirection > 0 ? upBounds : downBounds);
        }

        if (_pressed)
        {
            using SolidBrush pressBrush = new(HoverColor());
            e.Graphics.FillRectangle(pressBrush, _pointerDirection > 0 ? upBounds : downBounds);
        }

        using Pen separatorPen = new(AccentColor(), 1f);
        // A vertical line at the button column's left edge, and a horizontal one at Height / 2,
        // the single row left between the two button rectangles.
        int separatorX = upBounds.Left;
        e.Graphics.DrawLine(separatorPen, separatorX, 2, separatorX, Height - 3);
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
        // A BackColor change raised before the constructor assigns _textBox finds it null and is
        // skipped.
        if (_textBox is not null)
        {
            _textBox.BackColor = FieldColor();
            Invalidate();
        }
    }

    public event EventHandler ValueChanged
    {
        add => _valueChanged += value;
        remove => _valueChanged -= value;
    }

    /// <summary>
    /// A typed number is kept within the range; text that isn't a number gives the last value.
    /// </summary>
    public decimal Value
    {
        // Parsing uses the current culture. With Maximum 100, text 250 reads as 100, though the
        // box still shows 250 until Value is written back.
        get => decimal.TryParse(_textBox.Text, out decimal typed) ? Clamp(typed) : _value;
        set
        {
            _value = value;
            ApplyNumericFormat();
        }
    }

    public decimal Minimum
    {
        get => _minimum;
        set
        {
            _minimum = value;
            Value = Value;
        }
    }

    public decimal Maximum
    {
        get => _maximum;
        set
        {
            _maximum = value;
            Value = Value;
        }
    }

    public int DecimalPlaces
    {
        get => _decimalPlaces;
        set
        {
            _decimalPlaces = value;
            ApplyNumericFormat();
        }
    }

    /// <summary>
    /// The step of the arrow buttons, the Up and Down keys and the mouse wheel.
    /// </summary>
    public decimal Increment
    {
        get => _increment;
        set => _increment = value;
    }

    /// <summary>
    /// If Minimum exceeds Maximum, Math.Min wins and every value becomes Maximum: with 10 and 5,
    /// Clamp(7) is 5.
    /// </summary>
    private decimal Clamp(decimal value) => Math.Min(Math.Max(value, _minimum), _maximum);

    private void RaiseValueChanged() => _valueChanged?.Invoke(this, EventArgs.Empty);

    private void ApplyNumericFormat()
    {
        // Only the stored number is clamped here; writing the text raises TextChanged and so
        // ValueChanged, even during construction or a range change.
        _value = Clamp(_value);
        _textBox.Text = _value.ToString("F" + _decimalPlaces);
    }

    /// <summary>
    /// Reads the current text, so uncommitted typing counts: text 5 with Increment 0.5 and
    /// direction -1 sets 4.5, shown as 4.5000000 with the default places.
    /// </summary>
    private void Step(int direction) => Value = Value + direction * Increment;

    private Color FieldColor() => _inputColor;

    private Color HoverColor() => _panelColor;

    private Color AccentColor() => _arrowColor;

    private int CornerRadius() => 6;

    /// <summary>
    /// The upper half of the button column at the right edge.
    /// </summary>
    private Rectangle UpButtonBounds() => new(Width - 19, 1, 18, Height / 2 - 1);

    /// <summary>
    /// At the default 72 by 25 size, up is (53, 1, 18, 11) and down is (53, 13, 18, 11), leaving
    /// row 12 for the separator.
    /// </summary>
    private Rectangle DownButtonBounds() => new(Width - 19, Height / 2 + 1, 18, Height - Height / 2 - 2);

    private void DrawArrow(Graphics graphics, Rectangle bounds, bool up)
    {
        int x = bounds.Left + bounds.Width / 2;
        int y = bounds.Top + bounds.Height / 2;
        // The two base points lie opposite the tip: for up, the base is 2 pixels below centre and
        // the apex 2 above.
        int tip = up ? -2 : 2;
        using SolidBrush arrow = new(_arrowColor);
        graphics.FillPolygon(arrow, new[] { new Point(x - 4, y - tip), new Point(x + 4, y - tip), new Point(x, y + tip) });
    }

    private void UpdateLayoutBounds()
    {
        // The box starts 6 pixels in, is centred vertically and ends 8 pixels before the buttons,
        // 45 wide at width 72; Math.Max keeps sizes non-negative.
        _textBox.SetBounds(6, Math.Max(0, (Height - _textBox.Height) / 2), Math.Max(0, UpButtonBounds().Left - 8), _textBox.Height);
    }

    private void HandleTextBoxEnter(object sender, EventArgs e)
    {
        _focused = true;
        Invalidate();
    }

    private void HandleTextBoxLeave(object sender, EventArgs e)
    {
        _focused = false;
        // Commits typed text on leaving: with the defaults, 250 becomes 100.0000000 and
        // non-numeric text reverts to the last value.
        Value = Value;
        Invalidate();
    }

    private void HandleTextBoxKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
        {
            Step(e.KeyCode == Keys.Up ? 1 : -1);
            // Keeps the text box from also acting on the arrow key.
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Math.Sign turns any wheel delta, such as 120 or 240, into a single step.
    /// </summary>
    private void HandleTextBoxMouseWheel(object sender, MouseEventArgs e) => Step(Math.Sign(e.Delta));

    /// <summary>
    /// The wheel that the focused text box takes is passed on to this control too; it steps once.
    /// </summary>
    private void HandleMouseWheel(object sender, MouseEventArgs e)
    {
        if (!_textBox.Focused)
        {
            Step(Math.Sign(e.Delta));
        }
    }

    /// <summary>
    /// _pointerDirection is the button under the pointer: 1 up, -1 down, 0 neither.
    /// </summary>
    private void HandleMouseMove(object sender, MouseEventArgs e)
    {
        _pointerDirection = UpButtonBounds().Contains(e.Location) ? 1 : DownButtonBounds().Contains(e.Location) ? -1 : 0;
        _hovering = _pointerDirection != 0;
        Invalidate();
    }

    private void HandleMouseLeave(object sender, EventArgs e)
    {
        _hovering = false;
        _pressed = false;
        Invalidate();
    }

    private void HandleMouseDown(object sender, MouseEventArgs e)
    {
        // Recomputes the button under the pointer from the click point, so a click without a prior
        // move still finds the right button.
        HandleMouseMove(sender, e);
        if (e.Button == MouseButtons.Left && _pointerDirection != 0)
        {
            _pressed = true;
            // One step per press; holding the button does not repeat.
            Step(_pointerDirection);
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        _pressed = false;
        Invalidate();
    }

    private void HandleResize(object sender, EventArgs e)
    {
        UpdateLayoutBounds();
        Invalidate();
    }

    private void HandleFontChanged(object sender, EventArgs e)
    {
        _textBox.Font = Font;
        // Relayout because the text box height follows its font and sets the vertical centring.
        UpdateLayoutBounds();
    }

    private void HandleForeColorChanged(object sender, EventArgs e) => _textBox.ForeColor = ForeColor;
}
