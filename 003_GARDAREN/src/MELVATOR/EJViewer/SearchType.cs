namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// What the main window searches for: every receipt, a receipt number or a text.
    /// </summary>
    public enum SearchType
    {
        Receipts,

        Number,

        Text
    }
}
