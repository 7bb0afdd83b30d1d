// Stand-in for the Salamander.Windows.Forms collapsible panel controls, which cannot be had here.
// Only what the program sets: a bar that stacks its panels from the top with Border and Spacing,
// and panels with a gradient title (text, font, colour, image) that collapse and expand on a
// click on the title.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Salamander.Windows.Forms
{
    public enum PanelState
    {
        Expanded,
        Collapsed
    }

    public class CollapsiblePanelBar : Panel, ISupportInitialize
    {
        int border = 8;
        int spacing = 8;

        public int Border
        {
            get { return border; }
            set { border = value; PerformLayout(); }
        }

        public int Spacing
        {
            get { return spacing; }
            set { spacing = value; PerformLayout(); }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += delegate { PerformLayout(); };
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int top = border;
            foreach (Control control in Controls)
            {
                if (control is CollapsiblePanel)
                {
                    control.SetBounds(border, top, ClientSize.Width - 2 * border, control.Height);
                    top += control.Height + spacing;
                }
            }
        }
    }

    public class CollapsiblePanel : Panel
    {
        const int TitleHeight = 24;
        PanelState panelState = PanelState.Expanded;
        int expandedHeight;
        Image image;

        public CollapsiblePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            TitleFont = Font;
            TitleFontColour = Color.Black;
            StartColour = Color.White;
            EndColour = Color.SteelBlue;
        }

        public string TitleText { get; set; }
        public Font TitleFont { get; set; }
        public Color TitleFontColour { get; set; }
        public Color StartColour { get; set; }
        public Color EndColour { get; set; }

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        public PanelState PanelState
        {
            get { return panelState; }
            set
            {
                if (value == panelState)
                {
                    return;
                }
                panelState = value;
                if (value == PanelState.Collapsed)
                {
                    expandedHeight = Height;
                    Height = TitleHeight;
                }
                else
                {
                    Height = expandedHeight;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            using (LinearGradientBrush brush = new LinearGradientBrush(title, StartColour, EndColour, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(brush, title);
            }
            int left = 4;
            if (image != null)
            {
                e.Graphics.DrawImage(image, left, 2, TitleHeight - 4, TitleHeight - 4);
                left += TitleHeight;
            }
            TextRenderer.DrawText(e.Graphics, TitleText, TitleFont, new Rectangle(left, 0, Width - left - TitleHeight, TitleHeight), TitleFontColour, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, panelState == PanelState.Expanded ? "\u25B2" : "\u25BC", TitleFont, new Rectangle(Width - TitleHeight, 0, TitleHeight, TitleHeight), TitleFontColour, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < TitleHeight)
            {
                PanelState = panelState == PanelState.Expanded ? PanelState.Collapsed : PanelState.Expanded;
                Invalidate();
            }
        }
    }
}
