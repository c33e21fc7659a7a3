using System.IO;
using System.Text;

namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// Fiscal memory index file of a Polish SD journal card: the fiscal memory id, three ASCII
    /// letters, followed by its number, eight ASCII digits.
    /// </summary>
    public class FisMemIdIndexFile
    {
        public string FisMemId { get; private set; }
        public string FisMemIdNum { get; private set; }

        public FisMemIdIndexFile(string path)
        {
            string text = Encoding.ASCII.GetString(File.ReadAllBytes(path));
            FisMemId = text.Substring(0, 3);
            FisMemIdNum = text.Substring(3, 8);
        }
    }
}
