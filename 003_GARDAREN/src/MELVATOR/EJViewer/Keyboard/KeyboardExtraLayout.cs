/*
 * Selects which extra key set the keyboard offers: LV or LT.
 */
namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
    public enum KeyboardExtraLayout
    {
        LV,

        LT
    }
}
