/*
 * Fills the control's whole client area with its background color on every paint.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Common
{
	public class FillRectangle : Control
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(brush, 0, 0, Width, Height);
		}
	}
}
