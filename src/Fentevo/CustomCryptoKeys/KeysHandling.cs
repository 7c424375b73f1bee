using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Fentevo.CustomCryptoKeys
{
    internal class FentevoCryptoKey
    {
        public string Name { get; set; }
        public KeyTypes Type { get; set; }
        public KeyStatus Status { get; set; }
        public DateTime TimeCreated { get; set; }
        public byte[] keyData { get; set; }
    }

    /// <summary>
    /// A key file, the program's and an exported .jak alike, holds one key per line:
    /// type, status, creation time, key bytes in hex and name, separated by tabs.
    /// A key is the same key when its type and bytes are.
    /// </summary>
    internal static class KeysHandling
    {
        public static List<FentevoCryptoKey> GetAllKeys(string fileName)
        {
            if (!File.Exists(fileName))
                return new List<FentevoCryptoKey>();
            return File.ReadAllLines(fileName).Where(l => l.Trim() != "").Select(l => l.Split(new[] { '\t' }, 5)).Select(f => new FentevoCryptoKey
            {
                Type = (KeyTypes)Enum.Parse(typeof(KeyTypes), f[0]),
                Status = (KeyStatus)Enum.Parse(typeof(KeyStatus), f[1]),
                TimeCreated = DateTime.ParseExact(f[2], "s", CultureInfo.InvariantCulture),
                keyData = Enumerable.Range(0, f[3].Length / 2).Select(i => Convert.ToByte(f[3].Substring(2 * i, 2), 16)).ToArray(),
                Name = f[4]
            }).ToList();
        }

        /// <summary>
        /// Adds the key to the file, or replaces the same key there.
        /// </summary>
        public static void SaveKey(string fileName, FentevoCryptoKey key)
        {
            List<FentevoCryptoKey> keys = GetAllKeys(fileName);
            int index = keys.FindIndex(k => IsSameKey(k, key));
            if (index < 0)
                keys.Add(key);
            else
                keys[index] = key;
            WriteKeys(fileName, keys);
        }

        /// <summary>
        /// The first key of that type in the file; false when there is none or the file is unreadable.
        /// </summary>
        public static bool LoadKey(string fileName, KeyTypes type, out FentevoCryptoKey key)
        {
            try
            {
                key = GetAllKeys(fileName).FirstOrDefault(k => k.Type == type);
            }
            catch (Exception)
            {
                key = null;
            }
            return key != null;
        }

        public static void DeleteKey(string fileName, FentevoCryptoKey key)
        {
            WriteKeys(fileName, GetAllKeys(fileName).Where(k => !IsSameKey(k, key)));
        }

        private static bool IsSameKey(FentevoCryptoKey a, FentevoCryptoKey b)
        {
            return a.Type == b.Type && a.keyData.SequenceEqual(b.keyData);
        }

        private static void WriteKeys(string fileName, IEnumerable<FentevoCryptoKey> keys)
        {
            File.WriteAllLines(fileName, keys.Select(k => string.Join("\t", k.Type, k.Status, k.TimeCreated.ToString("s", CultureInfo.InvariantCulture),
                BitConverter.ToString(k.keyData).Replace("-", ""), k.Name)));
        }
    }
}
