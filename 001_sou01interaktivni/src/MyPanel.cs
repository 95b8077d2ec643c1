/*
 * A panel with double buffering enabled, so each board repaint is drawn off screen first.
 */
using System.Windows.Forms;
using System.Drawing;

namespace sou_01_interaktivni
{
    class MyPanel : Panel
    {
        public MyPanel()
        {
            DoubleBuffered = true;
            Dock = DockStyle.Fill;
            BackColor = Color.Black;
        }
    }
}
