namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// Source of the journal files; the values are the Tags of the source buttons.
    /// </summary>
    public enum WorkingType
    {
        Unknown = 0,

        Local = 1,

        Ecr = 2,

        Pos = 3
    }
}
