/*
 * Hashing and random-string helpers. HashSHA512Managed hashes the UTF-16 bytes of its input with
 * SHA-512 and returns the digest in Base64. Both random-string methods pick each character from a
 * fixed alphabet with a cryptographic random generator.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations;

namespace SyraBex.Core.Domains.Security
{
    public class Salt
    {
        public static string HashSHA512Managed(string saltedPassword)
        {
            UnicodeEncoding encoder = new UnicodeEncoding();
            SHA512Managed hashingAlgorithm = new SHA512Managed();
            // UnicodeEncoding is UTF-16, so a stored hash matches only text hashed the same way; a
            // null input throws ArgumentNullException.
            byte[] saltedPasswordAsBytes = encoder.GetBytes(saltedPassword);
            // The 64-byte digest always encodes to 88 Base64 characters.
            string base64Hash = Convert.ToBase64String(hashingAlgorithm.ComputeHash(saltedPasswordAsBytes));
            return base64Hash;
        }

        public static string RandomString(int size)
        {
            string input = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789!@#$+-*&?:";
            // A size of 0 gives an empty string; a negative size throws OverflowException here.
            var chars = new char[size];
            using (var random = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < size; i++)
                {
                    // The alphabet has 72 characters, so each index falls in 0 to 71.
                    chars[i] = input[NextIndex(random, input.Length)];
                }
            }
            return new string(chars);
        }

        public static string RandomStringNoSpecialChars(int size)
        {
            // This alphabet has 62 characters: letters and digits only.
            string input = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            var chars = new char[size];
            using (var random = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < size; i++)
                {
                    chars[i] = input[NextIndex(random, input.Length)];
                }
            }
            return new string(chars);
        }

        private static int NextIndex(RandomNumberGenerator random, int max)
        {
            byte[] buffer = new byte[4];
            random.GetBytes(buffer);
            // Four random bytes form an unsigned 32-bit value, and the modulo maps it into the
            // range 0 to max minus 1.
            return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)max);
        }
    }

}
