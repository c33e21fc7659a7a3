/*
 * Handler signature for the keyboard's printable-character button event, with typed arguments.
 */
namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
    public delegate void PrintableCharacterButtonPressedEventHandler(
        object sender,
        PrintableCharacterButtonPressedEventArgs args);
}
