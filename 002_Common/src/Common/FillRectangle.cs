using System.Windows.Forms;
using System.Drawing;

namespace Common
{
	public class FillRectangle : Control
	{
		/// <summary>
		/// Fills the whole client area with BackColor and draws nothing else.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.FillRectangle(new SolidBrush(BackColor), 0, 0, Width, Height);
		}
	}
}
