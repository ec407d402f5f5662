using System.Globalization;

namespace Obvilix.RightClickTools.Common.Extensions
{
    public static class SizeExtensions
    {
        private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };

        /// <summary>
        /// A byte count as text in the largest unit (base 1024) that keeps the number at 1 or more, e.g. "1.5 GB".
        /// </summary>
        public static string ToHumanReadableSize(this double bytes)
        {
            int unit = 0;
            double size = bytes;
            while (System.Math.Abs(size) >= 1024 && unit < Units.Length - 1)
            {
                size /= 1024;
                unit++;
            }

            return size.ToString(unit == 0 ? "0" : "0.##", CultureInfo.CurrentCulture) + " " + Units[unit];
        }
    }
}
