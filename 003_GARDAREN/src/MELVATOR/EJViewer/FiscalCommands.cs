/*
 * Drives fiscal operations on the ECR through Driver. Each command is serialized as DataObjects
 * into a temp file, executed, logged, and checked by return code, and the temp file is deleted in
 * a finally block. ReadReport wraps a report request between entering and exiting fiscal mode, has
 * the ECR print it to "mmc:0:\report.tmp", and copies that file into LocalDirectory. IsEcrReady
 * inspects the fiscal status and, only while the ECR is in fiscal mode, tries to restore it with
 * clear, cancel and exit commands.
 */
using System;
using System.IO;
using GARDAREN.MELVATOR.SDRV;
using System.Text;
using Common;

namespace GARDAREN.MELVATOR.EJViewer
{
	class FiscalCommands
	{
		private const String errorMsg= "Command failed";

		public static void ReadReport(String file, string report, string start, string end)
		{
			// Slot 1 is filled by the switch below, so the report runs between entering and
			// exiting fiscal mode.
			DataObject[] objects = new DataObject[]
			{
				new FiscalCommandEntry { Command = FiscalCommand.EnterFiscalMode },
				null,
				new FiscalCommandEntry { Command = FiscalCommand.ExitFiscalMode }
			};

			switch (report)
			{
				case "50":
					objects[1] = new FiscalReportByDateEntry
					{
						Command = 50,
						Start = start,
						End = end,
						PrintToFile = true
					};
					break;
				// Report 52 takes numeric bounds; int.Parse throws on non-numeric start or end
				// before anything is sent. Report 50 passes the date strings unchanged.
				case "52":
					objects[1] = new FiscalReportByNumEntry
					{
						Command = 52,
						Start = int.Parse(start),
						End = int.Parse(end),
						PrintToFile = true
					};
					break;
				default:
					throw new Exception("Unknown report type");
			}

			string localPath = Path.Combine(Configuration.LocalDirectory, file);

			// Internal errors are read and cleared first, so the read after the report logs only
			// errors raised by this run.
			ReadInternalErrors();
			ExecuteFiscal(objects);
			ReadFile("mmc:0:\\report.tmp", localPath);
			ReadInternalErrors();

		}

		private static void ExecuteFiscal(DataObject[] objects)
		{
			string tempFile = System.IO.Path.GetTempFileName();
			try
			{
				DataObject.WriteToFile(tempFile, objects);
				ReturnCode ret = Driver.ExecuteFiscal(tempFile);
				// The file is logged before the return code is checked, so its content is logged
				// even when the command fails.
				Logger.Default.LogFileContent(tempFile, true,  System.Text.Encoding.Default);
				Driver.CheckSdrvReturnCode(errorMsg, ret);
			}
			finally
			{
				if (File.Exists(tempFile)) File.Delete(tempFile);
			}
		}

		private static void ExecuteFiscal(DataObject dataObject)
		{
			string tempFile = System.IO.Path.GetTempFileName();
			try
			{
				DataObject.WriteToFile(tempFile, dataObject);
				ReturnCode ret = Driver.ExecuteFiscal(tempFile);
				Logger.Default.LogFileContent(tempFile, true, System.Text.Encoding.Default);
				Driver.CheckSdrvReturnCode(errorMsg, ret);
			}
			finally
			{
				if (File.Exists(tempFile)) File.Delete(tempFile);
			}
		}

		/// <summary>
		/// Two steps are needed: Send selects the ECR file named by the FileSystemEntry, then Read
		/// copies it raw to localFilePath.
		/// </summary>
		internal static void ReadFile(string ecrFilePath, string localFilePath)
		{
			string tempFile = System.IO.Path.GetTempFileName();

			try
			{
				// Get file
				FileSystemEntry job = new FileSystemEntry
				{
					Name = ecrFilePath,
					Type = FileSystemEntryType.File
				};
				DataObject.WriteToFile(tempFile, job);
				ReturnCode ret = Driver.Send(DataType.FS_File, tempFile, "");
				Driver.CheckSdrvReturnCode(errorMsg, ret);

				// read file from ECR to local path
				ret = Driver.Read(DataType.FS_File, localFilePath, "/FileType=RAW");
				Driver.CheckSdrvReturnCode(errorMsg, ret);
			}
			finally
			{
				if (System.IO.File.Exists(tempFile)) System.IO.File.Delete(tempFile);
			}
		}

		/// <summary>
		/// Prints a fiscal report, such as the verification report 16 with its result, between
		/// entering and exiting fiscal mode.
		/// </summary>
		public static void PrintReport(int command, int receiptNumber, int result, string fisRegId, string fisSerId)
		{
			ExecuteFiscal(new DataObject[]
			{
				new FiscalCommandEntry { Command = FiscalCommand.EnterFiscalMode },
				new FiscalReport { Command = command, ReceiptNumber = receiptNumber, Result = result, FisRegId = fisRegId, FisSerId = fisSerId },
				new FiscalCommandEntry { Command = FiscalCommand.ExitFiscalMode }
			});
		}

		/// <summary>
		/// With silent set, the keylock check is skipped; otherwise any keylock state other than 2
		/// throws.
		/// </summary>
		public static bool IsEcrReady(bool silent = false)
		{
			// read fiscal status
			FiscalStatus status = ReadFiscalStatus();

			if (!silent && status.EcrKeylockState != 2)
			{
				throw new Exception(Strings.Fiscal_BadEcrState);
			}

			// test if ECR is ready
			if (status.EcrErrorCode == 0 && !status.IsReceiptStarted && !status.IsInFiscalMode)
			{
				return true;
			}

			// ECR is not in its regular state and commands to reset state cannot be executed
			if (!status.IsInFiscalMode)
			{
				return false;
			}

			// ECR is in fiscal mode, execute commands to reset state
			FiscalCommandEntry job;
			// Errors are cleared before a started receipt is cancelled, and exiting fiscal mode
			// comes last.
			if (status.EcrErrorCode != 0)
			{
				job = new FiscalCommandEntry
						{
							Command = FiscalCommand.ClearError
						};
				ExecuteFiscal(job);
			}
			if (status.IsReceiptStarted)
			{
				job = new FiscalCommandEntry
						{
							Command = FiscalCommand.CancelTransaction
						};
				ExecuteFiscal(job);
			}
			job = new FiscalCommandEntry
					{
						Command = FiscalCommand.ExitFiscalMode
					};
			ExecuteFiscal(job);

			// read fiscal status again
			status = ReadFiscalStatus();

			// test if ECR is ready
			return (status.EcrErrorCode == 0 && !status.IsReceiptStarted && !status.IsInFiscalMode);
		}

		private static FiscalStatus ReadFiscalStatus()
		{
			string tempFile = System.IO.Path.GetTempFileName();
			try
			{
				ReturnCode ret = Driver.ReadFiscalStatus(tempFile);
				Logger.Default.LogFileContent(tempFile, true,  System.Text.Encoding.Default);
				Driver.CheckSdrvReturnCode(errorMsg, ret);

				// Parsing uses Configuration.Encoding, which SetCountryDefine assigns.
				return FiscalStatus.FromFile(tempFile, Configuration.Encoding);
			}
			finally
			{
				if (File.Exists(tempFile)) File.Delete(tempFile);
			}
		}

		private static void ReadInternalErrors()
		{
			string tempFile = System.IO.Path.GetTempFileName();
			try
			{
				// Its return code is not passed to CheckSdrvReturnCode, so a failed read here does
				// not throw.
				Driver.ReadAndClear(DataType.InternalError, tempFile, "");
				Logger.Default.LogFileContent(tempFile, true, System.Text.Encoding.Default);
			}
			finally
			{
				if (File.Exists(tempFile)) File.Delete(tempFile);
			}
		}
	}
}
