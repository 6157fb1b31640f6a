/*
 * Keeps settings as name/value strings in memory and stores them as one DES-encrypted UTF-8 file
 * of name=value lines. Set and the typed getters use only the dictionary, and only Load and Save
 * touch the disk. Load overwrites the names it reads and keeps the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MrBuggy.Classes
{
    /// <summary>
    /// Ustawienia programu: pary nazwa=wartość w pliku zaszyfrowanym algorytmem DES z podanym
    /// kluczem i wektorem IV (po 8 znaków).
    /// </summary>
    public class Settings
    {
        private string fileName;
        private byte[] key;
        private byte[] iv;
        private Dictionary<string, string> values = new Dictionary<string, string>();

        public Settings(string fileName, string key, string iv)
        {
            this.fileName = fileName;
            // DES needs an 8-byte key and IV, and ASCII gives one byte per character. Other
            // lengths make creating the transform throw, which Load reports as false and Save
            // passes on.
            this.key = Encoding.ASCII.GetBytes(key);
            this.iv = Encoding.ASCII.GetBytes(iv);
        }

        public void Set(string name, string value)
        {
            values[name] = value;
        }

        public string GetAsString(string name, string defaultValue)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : defaultValue;
        }

        public bool GetAsBool(string name, bool defaultValue)
        {
            bool value;
            // A missing name yields null, which fails to parse, so the default is returned.
            return bool.TryParse(GetAsString(name, null), out value) ? value : defaultValue;
        }

        public int GetAsInt(string name, int defaultValue)
        {
            int value;
            // "12" gives 12, while text, empty values or numbers outside the Int32 range give the
            // default.
            return int.TryParse(GetAsString(name, null), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Wczytuje plik; false, gdy nie da się go odczytać lub odszyfrować.
        /// </summary>
        public bool Load()
        {
            try
            {
                // Lines are gathered here and merged only after the whole file is read, so any
                // failure leaves values unchanged.
                Dictionary<string, string> loaded = new Dictionary<string, string>();
                using (DES des = DES.Create())
                using (Stream file = File.OpenRead(fileName))
                using (CryptoStream crypto = new CryptoStream(file, des.CreateDecryptor(key, iv), CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        int separator = line.IndexOf('=');
                        if (separator < 0)
                        {
                            // A line without '=' rejects the whole file, even after earlier good
                            // lines.
                            return false;
                        }
                        // The line is split at the first '=', so "a=b=c" gives name "a" and value
                        // "b=c". A repeated name keeps its last value.
                        loaded[line.Substring(0, separator)] = line.Substring(separator + 1);
                    }
                }
                foreach (KeyValuePair<string, string> entry in loaded)
                {
                    values[entry.Key] = entry.Value;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Save()
        {
            // The usings dispose the writer first, which flushes its text into the crypto stream.
            // The crypto stream then writes the final padded block before the file closes.
            using (DES des = DES.Create())
            using (Stream file = File.Create(fileName))
            using (CryptoStream crypto = new CryptoStream(file, des.CreateEncryptor(key, iv), CryptoStreamMode.Write))
            using (StreamWriter writer = new StreamWriter(crypto, new UTF8Encoding(false)))
            {
                foreach (KeyValuePair<string, string> entry in values)
                {
                    writer.WriteLine(entry.Key + "=" + entry.Value);
                }
            }
        }
    }
}
