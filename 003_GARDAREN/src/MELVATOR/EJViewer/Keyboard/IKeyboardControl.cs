/*
 * Contract for an on-screen keyboard control that raises a separate event for each button kind.
 * Only printable characters carry their own event arguments. Hosts can also toggle two buttons'
 * visibility and set a return message.
 */
using System;

namespace GARDAREN.MELVATOR.EJViewer.Keyboard
{
    public interface IKeyboardControl
    {
        event PrintableCharacterButtonPressedEventHandler PrintableCharacterButtonPressed;

        event EventHandler SwitchExtraButtonPressed;

        event EventHandler SwitchCaseButtonPressed;

        event EventHandler BackspaceButtonPressed;

        event EventHandler NewLineButtonPressed;

        event EventHandler ReturnToPosButtonPressed;

        event EventHandler CloseCurrentPageButtonPressed;

        bool CloseCurrentPageButtonVisible { get; set; }

        bool NewLineButtonVisible { get; set; }

        string ReturnToPosMsg { get; set; }
    }
}
