/*
 * Checks the files on a card drive: a stored checksum of all file names is compared with one
 * summed over the directory tree, then each file's SHA-1 is compared with hex lines near its end.
 * Run resets the shared static list, which the name check fills and the hash pass then walks, so
 * that order is required. If the name sums differ, the hash pass is skipped and every Verified
 * flag stays false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Common;


namespace GARDAREN.MELVATOR.EJViewer
{
    class PL_SDCardVerification
    {
        private const string FilesChecksumFileName = "filescs.idx";
        /// <summary>
        /// Null until Run is first called, and replaced with a fresh list on each Run.
        /// </summary>
        private static List<SdFileInfo> files;
        /// <summary>
        /// Протокол всех файлов на карте памяти
        /// </summary>
        public static List<SdFileInfo> Files
        {
            get { return files; }
        }

        public static bool Run(string drive)
        {
            files = new List<SdFileInfo>();
            return VerifySdCard(drive);
        }

        private static bool VerifySdCard(string drive)
        {
            if (!VerifySdCardFilesChecksum(drive))
                return false;
            return VerifySdCardFiles();
        }

        private static bool VerifySdCardFilesChecksum(string drive)
        {
            int sdChecksum = ReadFilesNamesChecksum(drive);
            int realChecksum = GetFileNamesChecksum(drive);
            return sdChecksum == realChecksum;
        }

        private static int ReadFilesNamesChecksum(string drive)
        {
            int checksum = 0;
            // Read as a little-endian integer with the last byte taken first, so bytes {0x10,
            // 0x02} give 0x02*256+0x10 = 528.
            var bytes = File.ReadAllBytes(Path.Combine(drive, FilesChecksumFileName));
            for (int i = bytes.Length - 1; i >= 0; i--)
                checksum = checksum * 256 + bytes[i];
            return checksum;
        }

        private static int GetFileNamesChecksum(string path)
        {
            int result = 0;
            // Subdirectories are added before this directory's files; the sum does not depend on
            // that order. The checksum file itself is counted and listed too.
            foreach (var dir in Directory.GetDirectories(path))
                result += GetFileNamesChecksum(dir);
            foreach (var file in Directory.GetFiles(path))
            {
                var fileName = Path.GetFileName(file);
                var fileInfo = new SdFileInfo(file, fileName);
                files.Add(fileInfo);
                // Adds each character's UTF-16 code, e.g. "AB" gives 65+66 = 131.
                for (int i = 0; i < fileName.Length; i++)
                    fileInfo.fileNameCheckSum += fileName[i];
                result += fileInfo.fileNameCheckSum;
            }
            return result;
        }

        private static bool VerifySdCardFiles()
        {
            bool allVerified = true;
            foreach (var file in files)
            {
                file.Verified = VerifyFile(file);
                if (!file.Verified) allVerified = false;
            }
            return allVerified;
        }

        //Проверяет отдельный файл
        private static bool VerifyFile(SdFileInfo file)
        {
            // This name match is case-sensitive, while the .idx match below ignores case; both
            // skip the hash check.
            if (file.fileName == "Label.tmp")
                return true;
            if (file.fileName.ToLower().EndsWith(".idx"))
                return true;
            return VerifyFileHash(file);
        }
        /// <summary>
        /// Считает хеш файла и сравнивает его с контрольными суммами в конце файла
        /// </summary>
        private static bool VerifyFileHash(SdFileInfo file)
        {
            var data = File.ReadAllBytes(file.filePath);
            // A file with fewer than six line ends cannot hold its text and the checksum lines.
            if (Array.FindAll(data, b => b == (byte)'\n').Length < 6)
                return false;
            var hash = new SHA1Managed();
            // Hashes the file's text with CR, LF, 0xFE and 0xFF bytes removed and the trailer
            // lines cut off.
            hash.ComputeHash(ParseBytesForVerify(data));
            var hashForward = BitConverter.ToString(hash.Hash).Replace("-", "");
            // The backward form is the hex of each hash byte bit-inverted, e.g. 0x3A becomes C5.
            var hashBackward = BitConverter.ToString(Invert(hash.Hash)).Replace("-", "");
            var contents = File.ReadAllLines(file.filePath);
            // Lines -5 and -4 are joined as the forward hex, and lines -3 and -2 as the inverted
            // hex; the final line is not compared. Dashes and spaces are stripped to match
            // BitConverter's form.
            var checkSumForward = (contents[contents.Length - 5] + contents[contents.Length - 4])
                .Replace("-", "").Replace(" ", "");
            var checkSumBackward = (contents[contents.Length - 3] + contents[contents.Length - 2])
                .Replace("-", "").Replace(" ", "");

            return hashForward == checkSumForward && hashBackward == checkSumBackward;
        }

        private static byte[] Invert(byte[] bytes)
        {
            // Changes the given array in place and returns that same array.
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (byte)~bytes[i];
            return bytes;
        }

        /// <summary>
        /// Удаляет последние 5 строк файла
        /// </summary>
        private static byte[] ParseBytesForVerify(byte[] data)
        {
            var length = 0;
            var bytes = new List<byte>();
            var eols = new ArrayList();
            // For each LF, records how many kept bytes come before it, so an LF index maps to a
            // cut point in the stripped text.
            for (int i = 0; i < data.Length; i++)
            {
                switch (data[i])
                {
                    case (byte)'\r':
                    case (byte)0xFE:
                    case (byte)0xFF:
                        continue;
                    case (byte)'\n':
                        eols.Add(length);
                        continue;
                }
                bytes.Add(data[i]);
                length++;
            }
            // The sixth LF from the end starts the trailer. For example, LFs after 10, 20, 30, 40,
            // 50 and 60 kept bytes give a cut at 10. This needs at least six LFs, which
            // VerifyFileHash checks first.
            var textLength = (int)eols[eols.Count - 6];
            bytes.RemoveRange(textLength, bytes.Count - textLength);
            return bytes.ToArray();
        }
    }

    public class SdFileInfo
    {
        public string fileName;
        public string filePath;
        /// <summary>
        /// Sum of the name's character codes, set during the name check.
        /// </summary>
        public int fileNameCheckSum;
        /// <summary>
        /// Set by the hash pass; it stays false if that pass is skipped.
        /// </summary>
        public bool Verified;

        public SdFileInfo(string path, string file)
        {
            fileName = file;
            filePath = path;
        }
    }
}
