using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace ProgramatorII
{
    /// <summary>
    /// Helpers for cryptography, hashing, dates and files.
    /// </summary>
    public static class Misc
    {
        /// <summary>
        /// Decrypts AES (CBC, PKCS7) data with a 16-byte key and a 16-byte IV.
        /// </summary>
        public static byte[] AESDecrypt1ByteToByte(byte[] cipherData, byte[] key, byte[] IV)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decryptor = aes.CreateDecryptor(key, IV))
                {
                    return decryptor.TransformFinalBlock(cipherData, 0, cipherData.Length);
                }
            }
        }

        /// <summary>
        /// Base64 of the SHA-256 hash of the text's UTF-16 bytes, "false" when it cannot be hashed.
        /// </summary>
        public static string HashString(string text)
        {
            try
            {
                using (SHA256 sha = SHA256.Create())
                {
                    return Convert.ToBase64String(sha.ComputeHash(Encoding.Unicode.GetBytes(text)));
                }
            }
            catch
            {
                return "false";
            }
        }

        /// <summary>
        /// The document's text as it is loaded.
        /// </summary>
        public static string XMLFileToString(XmlDocument xmlFile)
        {
            return xmlFile.OuterXml;
        }

        /// <summary>
        /// Current date; format 4 is day.month.year.
        /// </summary>
        public static string GetDateString(int format)
        {
            return (format == 4) ? DateTime.Now.ToString("dd.MM.yyyy") : DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// Removes every subfolder of path with its content; the files in path itself stay.
        /// </summary>
        public static bool DeleteAllFolders(string path)
        {
            try
            {
                foreach (string folder in Directory.GetDirectories(path))
                {
                    Directory.Delete(folder, true);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the files of a folder (not its subfolders); true when none is left.
        /// </summary>
        public static bool DeleteAllFilesInDirectory(string path)
        {
            try
            {
                foreach (string file in Directory.GetFiles(path))
                {
                    File.Delete(file);
                }
                return Directory.GetFiles(path).Length == 0;
            }
            catch
            {
                return false;
            }
        }

        public static bool DeleteFile(string path)
        {
            try
            {
                File.Delete(path);
                return !File.Exists(path);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when both files hold the same bytes.
        /// </summary>
        public static bool CompareTwoBinaryFiles(string firstPath, string secondPath)
        {
            byte[] first = File.ReadAllBytes(firstPath);
            byte[] second = File.ReadAllBytes(secondPath);

            if (first.Length != second.Length)
            {
                return false;
            }
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// How often word occurs in text.
        /// </summary>
        public static int CountWordsInString(string text, string word)
        {
            int count = 0;
            int index = text.IndexOf(word, StringComparison.Ordinal);

            while (index != -1)
            {
                count++;
                index = text.IndexOf(word, index + word.Length, StringComparison.Ordinal);
            }
            return count;
        }
    }
}
