/*
 * Selects the keyboard's base letter arrangement: ABC or QWERTY.
 */
namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
    public enum KeyboardLayout
    {
        ABC,

        QWERTY
    }
}
