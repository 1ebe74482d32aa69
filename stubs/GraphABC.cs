// Replacement of the GraphABC graphics unit, written from this program's calls alone: it draws with
// System.Drawing on an off-screen bitmap, which a Windows Forms window on a thread of its own shows.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using GraphABC_implementation______;

namespace GraphABC
{
    public class GraphABC
    {
        public static readonly Color clBlack = Color.Black, clWhite = Color.White, clLime = Color.Lime, clRed = Color.Red;
        // Called with the Windows virtual-key code of each key pressed in the window.
        public static Action<int> OnKeyDown;

        static readonly GraphABCWindow window = new GraphABCWindow();
        static readonly DrawingColor brush = new DrawingColor(), font = new DrawingColor();
        static bool locked;

        public static GraphABCWindow Window() { return window; }
        public static DrawingColor Brush() { return brush; }
        public static DrawingColor Font() { return font; }

        // Opens the window; closing it ends the program.
        public static void __InitModule__()
        {
            var opened = new ManualResetEvent(false);
            new Thread(() => window.Open(opened)).Start();
            opened.WaitOne();
        }

        // From now on the window shows what is drawn only on Redraw.
        public static void LockDrawing() { locked = true; }
        public static void Redraw() { window.Show(); }

        public static void ClearWindow(Color color) { Draw(color, (g, b) => g.Clear(color)); }
        public static void FillRectangle(int x1, int y1, int x2, int y2) { Draw(brush.Color, (g, b) => g.FillRectangle(b, x1, y1, x2 - x1, y2 - y1)); }
        public static void FillCircle(int x, int y, int r) { Draw(brush.Color, (g, b) => g.FillEllipse(b, x - r, y - r, 2 * r, 2 * r)); }
        public static void TextOut(int x, int y, string text) { Draw(font.Color, (g, b) => g.DrawString(text, SystemFonts.DefaultFont, b, x, y)); }

        static void Draw(Color color, Action<Graphics, Brush> draw)
        {
            lock (window)
                using (var g = Graphics.FromImage(window.area))
                using (var b = new SolidBrush(color))
                    draw(g, b);
            if (!locked) Redraw();
        }
    }

    public class DrawingColor
    {
        public Color Color;
    }
}

namespace GraphABC_implementation______
{
    // The window: its size is the drawing area's, kept before it opens and applied to it after.
    // It shows a copy of the area taken on each Redraw.
    public class GraphABCWindow
    {
        int width = 640, height = 480;
        bool isFixedSize;
        string title = "";
        internal Bitmap area = new Bitmap(640, 480);
        Bitmap shown = new Bitmap(640, 480);
        Canvas form;

        public int Width { get { return width; } set { width = value; Resize(); } }
        public int Height { get { return height; } set { height = value; Resize(); } }
        public bool IsFixedSize { set { isFixedSize = value; Apply(); } }
        public string Title { set { title = value; Apply(); } }

        internal void Open(ManualResetEvent opened)
        {
            form = new Canvas(this);
            form.HandleCreated += (s, e) => opened.Set();
            form.FormClosed += (s, e) => Environment.Exit(0);
            Settle();
            Application.Run(form);
        }

        // What is drawn so far becomes what the window shows.
        internal void Show()
        {
            lock (this)
            {
                shown.Dispose();
                shown = (Bitmap)area.Clone();
            }
            if (form != null) form.BeginInvoke((Action)(() => form.Invalidate()));
        }

        void Resize()
        {
            lock (this)
            {
                var old = area;
                area = new Bitmap(width, height);
                using (var g = Graphics.FromImage(area)) g.DrawImage(old, 0, 0);
                old.Dispose();
            }
            Apply();
        }

        void Apply()
        {
            if (form != null) form.BeginInvoke((Action)Settle);
        }

        void Settle()
        {
            form.ClientSize = new Size(width, height);
            form.FormBorderStyle = isFixedSize ? FormBorderStyle.FixedSingle : FormBorderStyle.Sizable;
            form.MaximizeBox = !isFixedSize;
            form.Text = title;
        }

        class Canvas : Form
        {
            readonly GraphABCWindow window;

            public Canvas(GraphABCWindow window) { this.window = window; DoubleBuffered = true; }

            protected override void OnPaint(PaintEventArgs e) { lock (window) e.Graphics.DrawImage(window.shown, 0, 0); }
            protected override void OnKeyDown(KeyEventArgs e) { GraphABC.GraphABC.OnKeyDown?.Invoke((int)e.KeyCode); }
        }
    }
}
