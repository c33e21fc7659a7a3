/*
 * Sets the encoding, date, time and receipt patterns for the current Country and builds the search
 * regexes from them. InitializeViewer calls SetCountryDefine first, then overlays INI values on
 * the same properties, then calls UpdatePattern. UpdatePattern must therefore run last, or the
 * regexes would miss the INI overrides.
 */
using System;
using System.Text;
using GARDAREN.MELVATOR.EJViewer.Properties;

namespace GARDAREN.MELVATOR.EJViewer
{
	partial class Configuration
	{
		public static string ShortDatePattern
		{
			get;
			private set;
		}

		public static string DatePattern
		{
			get;
			private set;
		}

		public static string TimePattern
		{
			get;
			private set;
		}

		public static string ReceiptPattern
		{
			get;
			private set;
		}

		public static string ReceiptNumberLength
		{
			get;
			private set;
		}

		public static string ZReportNumberLength
		{
			get;
			private set;
		}

		public static string FiscalLogo
		{
			get;
			private set;
		}

		/// <summary>
		/// Resource defaults are assigned first, then overridden for known upper-case country
		/// names; any other Country keeps the defaults. ZReportNumberLength is assigned only for
		/// POLAND, so elsewhere it keeps its prior value (null until set).
		/// </summary>
		private static void SetCountryDefine()
		{
			Encoding = Encoding.GetEncoding(Int32.Parse(Resources.Default_Encoding));
			ShortDatePattern = Resources.Default_ShortDatePattern;
			DatePattern = Resources.Default_DatePattern;
			TimePattern = Resources.Default_TimePattern;
			ReceiptPattern = Resources.Default_ReceiptPattern;
			ReceiptNumberLength = Resources.Default_ReceiptNumberLength;
			FiscalLogo = Resources.Default_FiscalLogo;

			switch (Country)
			{
				case "AUSTRALIA":
					Encoding = Encoding.GetEncoding(Int32.Parse(Resources.AU_Encoding));
					DatePattern = Resources.AU_DatePattern;
					break;
				case "CZECH":
					// CZECH reuses the AU encoding and date pattern and differs only in its
					// receipt pattern.
					Encoding = Encoding.GetEncoding(Int32.Parse(Resources.AU_Encoding));
					DatePattern = Resources.AU_DatePattern;
					ReceiptPattern = Resources.CZ_ReceiptPattern;
					break;
				case "LATVIA":
					Encoding = Encoding.GetEncoding(Int32.Parse(Resources.LV_Encoding));
					DatePattern = Resources.LV_DatePattern;
					ReceiptPattern = Resources.LV_ReceiptPattern;
					break;
				case "MALTA":
					Encoding = Encoding.GetEncoding(Int32.Parse(Resources.MT_Encoding));
					DatePattern = Resources.MT_DatePattern;
					break;
				case "NETHERLANDS":
					Encoding = Encoding.GetEncoding(Int32.Parse(Resources.NL_Encoding));
					DatePattern = Resources.NL_DatePattern;
					ReceiptPattern = Resources.NL_ReceiptPattern;
					break;
				case "POLAND":
					Encoding = Encoding.GetEncoding(Int32.Parse(Resources.PL_Encoding));
					DatePattern = Resources.PL_DatePattern;
					ReceiptPattern = Resources.PL_ReceiptPattern;
					ReceiptNumberLength = Resources.PL_ReceiptNumberLength;
					ZReportNumberLength = "4";
					FiscalLogo = Resources.PL_FiscalLogo;
					break;
				case "SWISS":
					Encoding = Encoding.GetEncoding(Int32.Parse(Resources.CH_Encoding));
					DatePattern = Resources.CH_DatePattern;
					ReceiptPattern = Resources.CH_ReceiptPattern;
					break;
			}
		}

		private static void UpdatePattern()
		{
			// Dots are escaped before word characters become \d, because '.' is not \w and would
			// otherwise stay as a match-any. For example, "dd.MM.yyyy" becomes
			// "\d\d\.\d\d\.\d\d\d\d".
			string date = System.Text.RegularExpressions.Regex.Replace(DatePattern.Replace(".", @"\."), @"\w", @"\d");
			string time = System.Text.RegularExpressions.Regex.Replace(TimePattern, @"\w", @"\d");

			// The tripled braces emit a literal quantifier: with ReceiptNumberLength "4" the
			// receipt group is (\d{4}).
			switch (Country)
			{
				case "MALTA":
					SearchRegExDatePattern = String.Format(@"\A({0}).*({1})", date, time);
					SearchRegExReceiptPattern = String.Format(@"\A{0}(\d{{{1}}})", ReceiptPattern, ReceiptNumberLength);
					break;
				case "POLAND":
					// For POLAND the date regex matches only the time, and the date is instead
					// required at line start in the receipt and Z report regexes.
					SearchRegExDatePattern = String.Format(@"\s*({0})", time);
					SearchRegExReceiptPattern = String.Format(@"\A({0})\s*{1}(\d{{{2}}})", date, ReceiptPattern, ReceiptNumberLength);
					SearchRegExZReportPattern = String.Format(@"\A({0})\s*(\d{{{1}}})", date, ZReportNumberLength);
					break;
				default:
					SearchRegExDatePattern = String.Format(@"\A({0}).*({1})", date, time);
					// Unlike MALTA, the default receipt regex is not anchored with \A, so the
					// receipt text may appear anywhere in the line.
					SearchRegExReceiptPattern = String.Format(@"{0}(\d{{{1}}})", ReceiptPattern, ReceiptNumberLength);
					break;
			}
		}
	}
}
