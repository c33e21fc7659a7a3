using System;
using System.IO;
using Common;
using EcrDriverConfig;
using GARDAREN.MELVATOR.SDRV;

namespace GARDAREN.MELVATOR.EJViewer
{
    /// <summary>
    /// Copies the register's journal files of a date window, and its current.txt while the window
    /// reaches today, into the journal folder through the driver. It needs no source dialog: the
    /// driver path and the folder come from the saved driver settings.
    /// </summary>
    internal class EcrSynchronizer
    {
        public int Copied { get; private set; }

        public EcrSynchronizer(DateTime first, DateTime last)
        {
            Driver.Path = DriverConfig.GetDriverPath();
            if (Driver.Path == null)
                throw new ApplicationException(Strings.Configuration_SDRV_error);

            string directory = Path.Combine(DriverConfig.usedEJ ? Path.GetDirectoryName(Driver.Path) : Logger.ApplicationDataDir, "EJ");
            Directory.CreateDirectory(directory);

            string tempFile = Path.GetTempFileName();
            try
            {
                Driver.CheckSdrvReturnCode(Strings.Configuration_SDRV_error, Driver.Read(DataType.FS_Directory, tempFile, ""));
                foreach (FileSystemEntry entry in DataObject.ReadFromFile(tempFile, DataType.FS_Directory))
                {
                    EjFileName ejFileName;
                    if (entry.Type != FileSystemEntryType.File || !EjFileName.TryParse(entry.Name, out ejFileName, false))
                        continue;
                    bool inWindow = EjFileName.IsCurrent(entry.Name) ? last.Date >= DateTime.Today : ejFileName.Date >= first.Date && ejFileName.Date <= last.Date;
                    if (!inWindow)
                        continue;

                    Logger.Default.Info("Synchronizing {0}", entry.Name);
                    FiscalCommands.ReadFile(entry.Name, Path.Combine(directory, entry.Name));
                    Copied++;
                }
            }
            finally
            {
                File.Delete(tempFile);
            }
        }
    }
}
