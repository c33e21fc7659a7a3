using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Common
{
	public class Validate
	{
		/// <summary>
		/// Sets the error text when the value is invalid and clears it when the value is valid.
		/// e.Cancel is only ever set to true here, never reset.
		/// </summary>
		public static void Integer(string value, long minValue, long maxValue, object sender, CancelEventArgs e, ErrorProvider errorProvider)
		{
			long num;
			string errorText = null;
			if (!long.TryParse(value, out num) || num < minValue || num > maxValue)
			{
				errorText = String.Format(Strings.Error_Validate_Integer, minValue, maxValue);
				e.Cancel = true;
			} 
			errorProvider.SetError((Control)sender, errorText);
		}

		public static void Number(string value, decimal minValue, decimal maxValue, int minDecimals, int maxDecimals, object sender, CancelEventArgs e, ErrorProvider errorProvider)
		{
			decimal num;
			string errorText = null;
			// The value is parsed with the current culture, but decimals are counted on its
			// invariant form. For example, "2.50" with limits 0..10 and 0..1 decimals fails
			// because it has 2 decimals.
			if (!decimal.TryParse(value, out num) || num < minValue || num > maxValue || Utils.GetDecimals(num) > maxDecimals || Utils.GetDecimals(num) < minDecimals)
			{
				errorText = String.Format(Strings.Error_Validate_Number, minValue, maxValue, minDecimals, maxDecimals);
				e.Cancel = true;
			}
			errorProvider.SetError((Control)sender, errorText);
		}

		/// <summary>
		/// Validats text value for required, min and max length and regex pattern match.
		/// </summary>
		/// <param name="value">String to be validated.</param>
		/// <param name="required">Is this value mandatory.</param>
		/// <param name="minLength">Minimal length of the string.</param>
		/// <param name="maxLength">Maximal length of the string.</param>
		/// <param name="regex">Regex pattern to be used for checking allowed values. Can be null.</param>
		/// <param name="sender">Control with error generated to be used for the <see cref="ErrorProvider"/>.</param>
		/// <param name="e">Cancelling event arguments.</param>
		/// <param name="errorProvider">Error provider.</param>
		public static void Text(string value, bool required, int minLength, int maxLength, string regex, object sender, CancelEventArgs e,
			ErrorProvider errorProvider)
		{
			Text(value, required, minLength, maxLength, regex, sender, e, errorProvider, null);
		}

		/// <summary>
		/// Validats text value for required, min and max length and regex pattern match.
		/// </summary>
		/// <param name="value">String to be validated.</param>
		/// <param name="required">Is this value mandatory.</param>
		/// <param name="minLength">Minimal length of the string.</param>
		/// <param name="maxLength">Maximal length of the string.</param>
		/// <param name="regex">Regex pattern to be used for checking allowed values. Can be null.</param>
		/// <param name="sender">Control with error generated to be used for the <see cref="ErrorProvider"/>.</param>
		/// <param name="e">Cancelling event arguments.</param>
		/// <param name="errorProvider">Error provider.</param>
		/// <param name="toolTip">Tool tip to be added to error text. Can be null.</param>
		public static void Text(string value, bool required, int minLength, int maxLength, string regex, object sender, CancelEventArgs e,
			ErrorProvider errorProvider, ToolTip toolTip)
		{
			string errorText = null;
			// Every return passes through finally, so the error is always either set or cleared
			// and Cancel is set whenever an error was found.
			try
			{
				// An empty optional value skips the length and pattern checks.
				if (!required && string.IsNullOrEmpty(value))
					return;

				if (required && string.IsNullOrEmpty(value))
				{
					errorText = Strings.Error_Validate_TextRequired;
					return;
				}

				if (value.Length < minLength || value.Length > maxLength)
				{
					errorText = string.Format(Strings.Error_Validate_TextLength, minLength, maxLength);
					return;
				}

				if (regex != null && !Regex.IsMatch(value, regex))
				{
					errorText = Strings.Error_Validate_TextPattern;
					return;
				}
			}
			finally
			{
				if (e != null && errorText != null)
					e.Cancel = true;

				string toolTipMessage = null;
				if (toolTip != null)
					toolTipMessage = toolTip.GetToolTip((Control)sender);

				// Appends the control's tooltip to the error text so the user also sees the
				// expected input.
				if (errorText != null && toolTipMessage != null)
					errorText += Environment.NewLine + toolTipMessage;

				errorProvider.SetError((Control)sender, errorText);
			}
		}

		/// <summary>
		/// Validates <see cref="Control"/>'s text as time by <paramref name="timeFormat"/>.
		/// </summary>
		/// <param name="control"><see cref="Control"/> containing text.</param>
		/// <param name="errorProvider"><see cref="ErrorProvider"/> used for errors.</param>
		/// <param name="timeFormat">Format to verify.</param>
		/// <param name="cancelEventArgs"><see cref="CancelEventArgs"/> to set cancel on error.</param>
		public static void Time(Control control, ErrorProvider errorProvider, string timeFormat, CancelEventArgs cancelEventArgs)
		{
			DateTime date;
			// A null provider means the current culture is used, while Date uses the invariant
			// culture. Neither method clears an earlier error on success.
			if (!DateTime.TryParseExact(control.Text, timeFormat, null, DateTimeStyles.None, out date))
			{
				errorProvider.SetError(control, string.Format(Strings.Error_Validate_Time, timeFormat));
				cancelEventArgs.Cancel = true;
			}
		}

		/// <summary>
		/// Validates <see cref="Control"/>'s text as date by <paramref name="dateFormat"/>.
		/// </summary>
		/// <param name="control"><see cref="Control"/> containing text.</param>
		/// <param name="errorProvider"><see cref="ErrorProvider"/> used for errors.</param>
		/// <param name="dateFormat">Format to verify.</param>
		/// <param name="cancelEventArgs"><see cref="CancelEventArgs"/> to set cancel on error.</param>
		public static void Date(Control control, ErrorProvider errorProvider, string dateFormat, CancelEventArgs cancelEventArgs)
		{
			DateTime date;
			if (!DateTime.TryParseExact(control.Text, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
			{
				errorProvider.SetError(control, string.Format(Strings.Error_Validate_Date, dateFormat));
				cancelEventArgs.Cancel = true;
			}
		}
		
		public static void IpAddress(string value, bool required, object sender, CancelEventArgs e, ErrorProvider errorProvider)
		{
			string errorText = null;

			try
			{
				// An empty optional value is no error, as in Text.
				if (!required && string.IsNullOrEmpty(value))
					return;

				if (required && string.IsNullOrEmpty(value))
				{
					errorText = Strings.Error_Validate_IpAddrressRequired;
					return;
				}

				// Both checks below can set the same error text. The second also catches octets
				// over 255, such as 300.1.1.1.
				if (!Regex.IsMatch(value, @"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$"))
					errorText = Strings.Error_Validate_IpAddrressFormat;

				// remove leading zeros from each byte (only at its start, so 300 stays 300)
				Regex leadingZeros = new Regex(@"\b[0]{1,2}(\d{1,2})");
				string address = leadingZeros.Replace(value, "${1}");
				IPAddress hostIPAddress;
				if (!IPAddress.TryParse(address, out hostIPAddress))
					errorText = Strings.Error_Validate_IpAddrressFormat;
			}
			finally
			{
				if (e != null && errorText != null)
					e.Cancel = true;
				errorProvider.SetError((Control)sender, errorText);
			}
		}
	}
}
