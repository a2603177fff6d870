using System.Drawing;

namespace TELLERA
{
    /// <summary>
    /// Double buffer for the chart forms: the pane is drawn into a memory bitmap, then copied to the
    /// screen at once.
    /// </summary>
    public class DBGraphics
    {
        private Bitmap memoryBitmap;
        private Graphics graphics;

        public DBGraphics()
        {
        }

        public Graphics g
        {
            get { return graphics; }
        }

        public bool CanDoubleBuffer()
        {
            return graphics != null;
        }

        /// <summary>
        /// Replaces the buffer by one of the given size; a zero size (minimised form) leaves none.
        /// </summary>
        public void CreateDoubleBuffer(Graphics g, int width, int height)
        {
            if (graphics != null) graphics.Dispose();
            if (memoryBitmap != null) memoryBitmap.Dispose();
            graphics = null;
            memoryBitmap = null;
            if (width <= 0 || height <= 0) return;

            memoryBitmap = new Bitmap(width, height, g);
            graphics = Graphics.FromImage(memoryBitmap);
        }

        public void Render(Graphics target)
        {
            if (memoryBitmap != null) target.DrawImageUnscaled(memoryBitmap, 0, 0);
        }

        /// <summary>
        /// Writes each bar's value on it (in its middle when isBarCenter, else above it).
        /// </summary>
        public void CreateBarLabels(ZedGraph.GraphPane pane, bool isBarCenter, string valueFormat)
        {
            ZedGraph.BarItem.CreateBarLabels(pane, isBarCenter, valueFormat);
        }
    }
}
