/*
 * Encrypts and decrypts short strings with AES and returns Base64 text. Get_Key turns a key string
 * into the AES key by SHA256. Crypt puts a fresh random IV in front of the ciphertext and encodes
 * both. Decrypt splits the IV off again and returns its input unchanged whenever it cannot be read
 * as such data.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LanriRia
{
    /// <summary>
    /// Verschlüsselung der Kennwörter in der INI-Datei: Text rein, Text raus.
    /// Format: Base64 aus 16 Byte IV und dem AES-verschlüsselten UTF8-Text;
    /// der AES-Schlüssel ist der SHA256-Hash des Schlüsseltextes.
    /// </summary>
    public class DRANODORCrypt
    {
        private const string standardKey = "DRANODOR";

        public static string Crypt(string text)
        {
            return Crypt(text, standardKey);
        }

        public static string Crypt(string text, string key)
        {
            if (text == null)
                return null;
            using (Aes aes = Aes.Create())
            {
                aes.Key = Get_Key(key);
                // A new IV on every call, so the same text gives different output each time.
                aes.GenerateIV();
                byte[] data = Encoding.UTF8.GetBytes(text);
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        cs.Write(data, 0, data.Length);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Entschlüsseln; ein Text der nicht verschlüsselt ist, wird unverändert zurückgegeben
        /// </summary>
        public static string Decrypt(string text)
        {
            if (text == null)
                return null;
            try
            {
                byte[] data = Convert.FromBase64String(text);
                // The IV plus at least one whole block: an empty text already encrypts to 16 + 16
                // = 32 bytes, and "hello" (5 bytes) pads to one 16-byte block, 32 bytes in all.
                if (data.Length < 32 || data.Length % 16 != 0)
                    return text;
                using (Aes aes = Aes.Create())
                {
                    aes.Key = Get_Key(standardKey);
                    byte[] iv = new byte[16];
                    Array.Copy(data, iv, 16);
                    aes.IV = iv;
                    byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16);
                    // The strict decoder throws on invalid UTF-8, and the catch then returns the
                    // input.
                    return new UTF8Encoding(false, true).GetString(plain);
                }
            }
            catch
            {
                return text;
            }
        }

        private static byte[] Get_Key(string key)
        {
            using (SHA256 sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(key));
        }
    }
}
