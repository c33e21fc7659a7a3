/*
 * A Button with the Selectable style cleared, so it can't take focus.
 */
namespace GARDAREN.POS.RetalixHandler 
{
  using System.Windows.Forms;
    

    public class ButtonEx : Button
    {
        public ButtonEx()
            : base()
        {
            SetStyle(ControlStyles.Selectable, false);
        }
    }
}
