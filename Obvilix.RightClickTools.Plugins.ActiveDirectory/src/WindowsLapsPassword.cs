/*
 * One Windows LAPS password record: the JSON that msLAPS-Password holds in clear text, or that
 * msLAPS-EncryptedPassword(History) holds once decrypted ({"n": account, "t": update time as a
 * hexadecimal FILETIME, "p": password}).
 */
using System;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory
{
	internal class WindowsLapsPassword
	{
		private readonly JObject _record;

		public WindowsLapsPassword(string lapsString)
		{
			_record = JObject.Parse(lapsString.TrimEnd('\0'));
		}

		public string GetAccount() => (string)_record["n"];

		public string GetPassword() => (string)_record["p"];

		/// <summary>The update time as local date and time text; the stored text when it is no FILETIME.</summary>
		public string GetUpdateTime()
		{
			var time = (string)_record["t"];
			if (long.TryParse(time, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long fileTime))
			{
				return DateTime.FromFileTimeUtc(fileTime).ToLocalTime().ToString(CultureInfo.CurrentCulture);
			}
			return time;
		}
	}
}
