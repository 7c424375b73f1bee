/*
 * Small static helpers: a path beside the running assembly, the first day of a month, random bytes
 * and hex parsing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;

namespace Fentevo.FentevoLib.Utils
{
    public static class JDirectory
    {
        /// <summary>
        /// The path in the executable's folder; an absolute path is returned as it is.
        /// </summary>
        public static string GetExecutingAssemblyLocation(string path)
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), path);
        }
    }

    public static class DateTimeUtils
    {
        public static DateTime GetFirstDayOfMonth(DateTime date)
        {
            // The result is midnight on day 1 with DateTimeKind.Unspecified, whatever the input's
            // time of day or Kind.
            return new DateTime(date.Year, date.Month, 1);
        }
    }

    public static class Crypto
    {
        public static byte[] GetRandomBytes(int count)
        {
            // A count of 0 gives an empty array, and a negative count throws when the array is
            // created.
            byte[] bytes = new byte[count];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            return bytes;
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// Parses an even number of hex digits ("0A1b..."); spaces are ignored.
        /// </summary>
        public static bool TryParseHex(this string text, out byte[] bytes)
        {
            bytes = null;
            string hex = (text ?? "").Replace(" ", "");
            // Example: "0A 1b" becomes "0A1b", four digits, giving bytes 0x0A and 0x1B. "ABC" has
            // an odd length and fails.
            if (hex.Length == 0 || hex.Length % 2 != 0)
                return false;
            byte[] result = new byte[hex.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                // A non-hex pair returns false with bytes still null, because bytes is assigned
                // only after every pair has parsed.
                if (!byte.TryParse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result[i]))
                    return false;
            }
            bytes = result;
            return true;
        }
    }
}
