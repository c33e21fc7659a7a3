/*
 * Builds the program's displayed version string and counts the decimal places of a decimal value.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace Common
{
	public class Utils
	{
		/// <summary>
		/// Gets the program version.
		/// </summary>
		public static string Version
		{
			get
			{
				Version version = Assembly.GetEntryAssembly().GetName().Version;
				// Only Major.Minor.Build are used; the revision and build-status texts are
				// appended, trimmed, when non-empty.
				string result = String.Format(Strings.AboutForm_VersionX, String.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build));
				if (!String.IsNullOrEmpty(SvnRevision.Value))
					result += "." + SvnRevision.Value.Trim();
				if (!String.IsNullOrEmpty(BuildStatus.Value))
					result += " " + BuildStatus.Value.Trim();
				return result;
			}
		}

		public static int GetDecimals(decimal value)
		{
			string str = value.ToString(CultureInfo.InvariantCulture);
			int index = str.IndexOf('.');
			if (index == -1)
				return 0;

			// Invariant culture fixes '.' as the separator; decimal keeps trailing zeros, so 1.50m
			// gives "1.50", index 1, and 4 - 1 - 1 = 2.
			return str.Length - index - 1;
		}
	}
}
