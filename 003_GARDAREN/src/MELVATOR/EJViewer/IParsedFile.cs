/*
 * Describes a parsed file: its name, two timestamps and an object array.
 */
using System;

namespace GARDAREN.MELVATOR.EJViewer
{
    interface IParsedFile
    {
        string Name { get; }
        DateTime Date { get; }
        DateTime LastWriteTime { get; }
        object[] GetObjectArray();
    }
}
