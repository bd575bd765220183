// Stand-in for the outside ColorSlider control, which no package registry serves: a small
// working replacement with only the members that PlayMediaForm and its designer use. It draws
// the bar, the elapsed part and the thumb in the given colours, from left to right; a press or a
// drag of the left button moves Value to the pointer, before the MouseDown and MouseUp events
// reach the form. The round-rect sizes, the changes and the orientation are kept, not used.
using System;
using System.Drawing;
using System.Windows.Forms;

public class ColorSlider : Control
{
    private int m_Value = 0;
    private int m_Maximum = 100;

    public ColorSlider()
    {
        SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        ThumbSize = 8;
    }

    /// <summary>
    /// Raised each time Value changes, by code or by the mouse.
    /// </summary>
    public event EventHandler ValueChanged;

    public Color BarInnerColor { get; set; }
    public Color BarOuterColor { get; set; }
    public Color ElapsedInnerColor { get; set; }
    public Color ElapsedOuterColor { get; set; }
    public Color ThumbInnerColor { get; set; }
    public Size BorderRoundRectSize { get; set; }
    public Size ThumbRoundRectSize { get; set; }
    public uint LargeChange { get; set; }
    public uint SmallChange { get; set; }
    public Orientation Orientation { get; set; }
    public int ThumbSize { get; set; }

    /// <summary>
    /// The largest value; a smaller maximum pulls Value down to it.
    /// </summary>
    public int Maximum
    {
        get { return m_Maximum; }
        set
        {
            m_Maximum = value;
            if (m_Value > m_Maximum)
            {
                Value = m_Maximum;
            }
            Invalidate();
        }
    }

    /// <summary>
    /// The position of the thumb, from 0 to Maximum.
    /// </summary>
    public int Value
    {
        get { return m_Value; }
        set
        {
            if (value < 0 || value > m_Maximum)
            {
                throw new ArgumentOutOfRangeException("value");
            }
            if (value != m_Value)
            {
                m_Value = value;
                Invalidate();
                EventHandler handler = ValueChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            SetValueAt(e.X);
        }
        base.OnMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            SetValueAt(e.X);
        }
        base.OnMouseMove(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            SetValueAt(e.X);
        }
        base.OnMouseUp(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        int track = Math.Max(Width - ThumbSize, 1);
        int thumbX = m_Maximum > 0 ? track * m_Value / m_Maximum : 0;
        Rectangle bar = new Rectangle(ThumbSize / 2, Height / 2 - 2, track, 4);
        Draw(e.Graphics, bar, BarInnerColor, BarOuterColor);
        Draw(e.Graphics, new Rectangle(bar.X, bar.Y, thumbX, bar.Height), ElapsedInnerColor, ElapsedOuterColor);
        Draw(e.Graphics, new Rectangle(thumbX, 1, ThumbSize, Height - 3), ThumbInnerColor, BarOuterColor);
        base.OnPaint(e);
    }

    /// <summary>
    /// The pointer's x is taken at the thumb's centre, so either end of the bar is reachable.
    /// </summary>
    private void SetValueAt(int x)
    {
        int track = Width - ThumbSize;
        int value = track > 0 ? (int)Math.Round((double)(x - ThumbSize / 2) * m_Maximum / track) : 0;
        Value = Math.Max(0, Math.Min(m_Maximum, value));
    }

    private static void Draw(Graphics g, Rectangle rect, Color inner, Color outer)
    {
        using (Brush brush = new SolidBrush(inner))
        using (Pen pen = new Pen(outer))
        {
            g.FillRectangle(brush, rect);
            g.DrawRectangle(pen, rect);
        }
    }
}
