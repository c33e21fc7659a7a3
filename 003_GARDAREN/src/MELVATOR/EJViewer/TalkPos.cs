using System.IO;

namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// The POS back-office installation, whose TalkPos program hands on the POS journals and whose
    /// GardarenBo.ini names the POS sections.
    /// </summary>
    internal static class TalkPos
    {
        private const string TalkPosExeName = "TalkPos.exe";

        /// <summary>
        /// Folder of the installation under Program Files.
        /// </summary>
        public const string BoToolsDefaultDir = "GARDAREN\\BoTools";

        public const string GardarenBoIniName = "GardarenBo.ini";

        /// <summary>
        /// True when the folder holds the TalkPos program.
        /// </summary>
        public static bool TalkPosExists(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(Path.Combine(path, TalkPosExeName));
        }
    }
}
