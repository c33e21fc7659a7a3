using System;
using System.Text;
using System.Globalization;
using System.Threading;
using System.IO;
using Common;

namespace GARDAREN.MELVATOR.EJViewer
{
	/// <summary>
	/// Configuration parameters for the viewer.
	/// </summary>
	internal static partial class Configuration
	{
		private const String IniFileName = @"EJViewer.ini";
		
		/// <summary>
		/// Local directory for saving files
		/// </summary>
		internal static String LocalDirectory = "";
		/// <summary>
		/// ECR directory for reading files
		/// </summary>
		internal static String EcrDirectory = "\\";
		/// <summary>
		/// ECR country
		/// </summary>
		public static String Country;

		/// <summary>
		/// User interface culture, also given to worker threads
		/// </summary>
		internal static CultureInfo Culture;
		
		/// <summary>
		/// Working type
		/// </summary>
		public static WorkingType Type;

		/// <summary>
		/// Encoding for reading files
		/// </summary>
		public static Encoding Encoding
		{
			get;
			private set;
		}

		/// <summary>
		/// Loads configuration data from ini file.
		/// </summary>
		public static void Initialize()
		{
			// create default culture info using system language
			System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);

			// This must be set before the ini is read. SaveDefaultData writes it back, so it
			// persists across runs through Settings and not through the ini.
			Type = (WorkingType) Properties.Settings.Default.WorkingType;

			// Get default data from INI file
			IniFile iniFile = new IniFile(IniFileName, false);
			LocalDirectory = iniFile.ReadString("EJViewer", "LocalDirectory", Properties.Settings.Default.LocalDirectory);
			EcrDirectory = iniFile.ReadString("EJViewer", "EcrDirectory", EcrDirectory);
			// Country is null on the first read; ReadString then gives an empty string, the
			// default country. Upper-casing is needed because SetCountryDefine compares against
			// upper-case names.
			Country = iniFile.ReadString("EJViewer", "Country", Country).ToUpper();
			string language = iniFile.ReadString("EJViewer", "Language", "");
			if (!String.IsNullOrEmpty(language))
			{
				// An explicit Language entry replaces the culture derived from the system's
				// two-letter language name.
				culture = new CultureInfo(language);
			}
			Logger.Default.Info("Current directory: {0}", Directory.GetCurrentDirectory());
			Logger.Default.Info("LocalDirectory: {0}, EcrDirectory: {1}, Country: {2}, Language: {3}", LocalDirectory, EcrDirectory, Country, language);

			// Only the UI culture changes; CurrentCulture, and with it number and date formatting,
			// is left as it is.
			Thread.CurrentThread.CurrentUICulture = Culture = culture;
		}

		/// <summary>
		/// Initializes viewer settings
		/// </summary>
		public static void InitializeViewer()
		{
			//set default constants for country
			SetCountryDefine();

			// Update default data from ini file if exists
			if (File.Exists(IniFileName))
			{
				IniFile iniFile = new IniFile(IniFileName, false);
				string encOption = iniFile.ReadString("EJViewer", "Encoding", "");
				if (encOption != "")
				{
					try
					{
						// The value is first tried as a numeric code page such as "1250". If that
						// fails, it is treated as an encoding name. An invalid name makes the
						// second call throw out of this method.
						Encoding = Encoding.GetEncoding(Int32.Parse(encOption));
					}
					catch (Exception)
					{
						Encoding = Encoding.GetEncoding(encOption);
					}
				}

				DatePattern = iniFile.ReadString("EJViewer", "DatePattern", DatePattern).Trim();
				TimePattern = iniFile.ReadString("EJViewer", "TimePattern", TimePattern).Trim();
				// Note that the ini key is "ReceiptNumberCount", not ReceiptNumberLength.
				ReceiptNumberLength = iniFile.ReadString("EJViewer", "ReceiptNumberCount", ReceiptNumberLength);
				// An empty ReceiptPattern in the ini keeps the country default instead of clearing
				// it, unlike the other keys read above.
				string receiptPattern = iniFile.ReadString("EJViewer", "ReceiptPattern", "");
				if (!String.IsNullOrEmpty(receiptPattern))
				{
					ReceiptPattern = receiptPattern;
				}
			}

			// This runs even when no ini file exists, so the search patterns always reflect the
			// country defaults at least.
			UpdatePattern();
		}

		/// <summary>
		/// Saves local directory.
		/// </summary>
		public static void SaveDefaultData()
		{
			Properties.Settings.Default.LocalDirectory = LocalDirectory;
			Properties.Settings.Default.WorkingType = (int)Type;
			Properties.Settings.Default.Save();

			// The directory is created only after the settings are saved, so a failure here does
			// not lose the saved values.
			if (!String.IsNullOrEmpty(LocalDirectory) && !Directory.Exists(LocalDirectory))
			{
				Logger.Default.Info("Creating directory: {0}", LocalDirectory);
				Directory.CreateDirectory(LocalDirectory);
			}
		}

		/// <summary>
		/// Indicates whether built for Poland.
		/// </summary>
		public static bool isPoland
		{
			get
			{
				return Country == "POLAND";
			}
		}

		/// <summary>
		/// Pattern for searching date
		/// </summary>
		public static String SearchRegExDatePattern;

		/// <summary>
		/// Pattern for searching receipt
		/// </summary>
		public static String SearchRegExReceiptPattern;

		/// <summary>
		/// Pattern for searching X\Z report(for POLAND only)
		/// </summary>
		public static String SearchRegExZReportPattern;
	}
}
