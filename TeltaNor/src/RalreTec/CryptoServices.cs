/*
 * Static helpers for AES string encryption and decryption, SHA-256 hashing into key-sized byte
 * arrays, and UTF-8 and Base64 conversions. The methods chain together: sha256 with nLen 32 yields
 * an AES-256 key and with nLen 16 an AES-sized IV. EncryptStringToBytes_Aes turns text into cipher
 * bytes, and FromByteToBase64String makes those bytes printable. The matching decode and decrypt
 * calls, given the same key and IV, reverse each step. Encrypt and decrypt both map empty input to
 * empty output, so an empty string and an empty byte array stay paired across a round trip.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace RalreTec
{
    public class CryptoServices
    {
        /// <summary>
        /// Encrypts the UTF-8 text under the given key and IV using the provider's defaults, which
        /// for AES are CBC mode with PKCS7 padding. Null or empty text returns an empty array
        /// before the key or IV is checked.
        /// </summary>
        public static byte[] EncryptStringToBytes_Aes(string strText, byte[] Key, byte[] IV)
        {
            byte[] encrypted = new byte[0];

            // Pre-check
            if (strText == null || strText.Length <= 0)
            {
                return encrypted;
            }

            // Pre-check
            if (Key == null || Key.Length == 0)
            {
                throw new ArgumentNullException("Invalid encryption key.");
            }

            // Pre-check
            if (IV == null || IV.Length == 0)
            {
                throw new ArgumentNullException("Invalid encryption IV.");
            }

            // Create an Aes object with the specified key and IV.
            using (Aes algorithm = new AesCryptoServiceProvider())
            {
                // Setting Key throws if its length is not a valid AES size of 16, 24 or 32 bytes,
                // and the IV must be 16 bytes; the checks above only reject null or empty arrays.
                algorithm.Key = Key;
                algorithm.IV = IV;

                ICryptoTransform encryptor = algorithm.CreateEncryptor(algorithm.Key, algorithm.IV);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(cs))
                        {
                            sw.Write(strText);
                        }

                        // ToArray runs only after the writer's using block has ended. Disposing
                        // the writer disposes the CryptoStream, which writes the final padded
                        // block, so reading the buffer earlier would lose that block.
                        // MemoryStream.ToArray still works after the stream is closed.
                        encrypted = ms.ToArray();
                    }
                }
            }

            return encrypted;
        }

        /// <summary>
        /// Reverses EncryptStringToBytes_Aes, returning the original text when given the same key
        /// and IV. A wrong key or damaged data usually surfaces as a CryptographicException from
        /// the padding check while reading.
        /// </summary>
        public static string DecryptStringFromBytes_Aes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            string strText = "";

            // Pre-check
            if (cipherText == null || cipherText.Length == 0)
            {
                return strText;
            }

            // Pre-check
            if (Key == null || Key.Length == 0)
            {
                throw new ArgumentNullException("Invalid decryption key.");
            }

            // Pre-check
            if (IV == null || IV.Length == 0)
            {
                throw new ArgumentNullException("Invalid decryption IV.");
            }

            // Create an Aes object with the specified key and IV.
            using (Aes algorithm = new AesCryptoServiceProvider())
            {
                algorithm.Key = Key;
                algorithm.IV = IV;

                ICryptoTransform decryptor = algorithm.CreateDecryptor(algorithm.Key, algorithm.IV);

                using (MemoryStream ms = new MemoryStream(cipherText))
                {
                    using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader sr = new StreamReader(cs))
                        {
                            strText = sr.ReadToEnd();
                        }
                    }
                }
            }

            return strText;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of strSrc and keeps the first nLen bytes; lengths outside 1..32
        /// throw. An empty source skips hashing and returns the newly allocated array as it is.
        /// </summary>
        public static byte[] sha256(string strSrc, int nLen = 32)
        {
            if (nLen < 0x01 || nLen > 0x20) // AES 256-bits
            {
                throw new ArgumentNullException("Invalid length of hash array.");
            }

            byte[] hash = new byte[nLen];

            if (strSrc.Length > 0)
            {
                SHA256 mySHA256 = SHA256Managed.Create();

                // Array.Copy takes only the leading nLen bytes of the 32-byte digest; for nLen 16,
                // bytes 0 to 15 are kept and bytes 16 to 31 are dropped.
                Array.Copy(mySHA256.ComputeHash(FromStringToByte(strSrc)), hash, nLen);
            }

            return hash;
        }

        public static byte[] FromStringToByte(string strText)
        {
            byte[] byEncoded = Encoding.UTF8.GetBytes(strText);

            return byEncoded;
        }

        public static String FromByteToString(byte[] byArray)
        {
            String strDecoded = Encoding.UTF8.GetString(byArray, 0, byArray.Length);

            return strDecoded;
        }

        public static byte[] FromBase64StringToByte(string strBase64)
        {
            byte[] byDecoded = Convert.FromBase64String(strBase64);

            return byDecoded;
        }

        public static string FromByteToBase64String(byte[] byArray)
        {
            string base64String = Convert.ToBase64String(byArray, 0, byArray.Length);

            return base64String;
        }

        /// <summary>
        /// The fixed PIN length of 4 is exposed read-only; nothing in this class checks a PIN
        /// against it.
        /// </summary>
        public static int PinLength { get { return 4; } }
    }
}
