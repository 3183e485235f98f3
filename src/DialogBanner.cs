using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The banner across the top of a dialog: a title in bold, a description under it and an image
/// at the right.
/// </summary>
public class DialogBanner : Control
{
    private string title = "";
    private string description = "";
    private Image image;

    public DialogBanner()
    {
        // ResizeRedraw repaints the whole banner on every resize, because every position depends
        // on Width and Height.
        SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
    }

    public void SetTitle(string text)
    {
        title = text;
        Invalidate();
    }

    public void SetDescription(string text)
    {
        description = text;
        Invalidate();
    }

    public void SetImage(Image picture)
    {
        image = picture;
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
        // With Width 400 and a 48-pixel image, 400 - 36 - (48 + 8) = 308 pixels are left for text.
        int textWidth = Width - 36 - (image == null ? 0 : image.Width + 8);
        using (Font bold = new Font(Font, FontStyle.Bold))
        {
            pe.Graphics.DrawString(title, bold, Brushes.Black, new RectangleF(12, 10, textWidth, 20));
        }
        // The description starts 12 pixels right of the title, so 12 comes off its width.
        pe.Graphics.DrawString(description, Font, Brushes.Black, new RectangleF(24, 32, textWidth - 12, Height - 34));
        if (image != null)
        {
            pe.Graphics.DrawImage(image, Width - image.Width - 8, (Height - image.Height) / 2);
        }
        pe.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        // The base call comes last, so Paint handlers draw over the banner.
        base.OnPaint(pe);
    }
}
