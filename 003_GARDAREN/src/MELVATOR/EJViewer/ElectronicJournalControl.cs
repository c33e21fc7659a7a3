using System.Collections.Generic;
using System.Windows.Forms;

namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// Delegates with which the journal list is filled from a worker thread.
    /// </summary>
    internal static class ElectronicJournalControl
    {
        public delegate void ListViewAddEventHandler(ListView listView, string file, List<string[]> list);

        public delegate void ListViewAddEmptyMsgEventHandler(ListView listView);
    }
}
