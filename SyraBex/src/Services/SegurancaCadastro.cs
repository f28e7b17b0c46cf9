/*
 * Encrypts and decrypts strings with a key derived once per instance from an environment secret.
 * Encrypt's output is exactly what Decrypt expects: a Base64 string of the IV followed by the
 * ciphertext.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SyraBexSegurancaCadastro
{
    /// <summary>
    /// Codificação do login e do cadastro trocada com o backend: AES-256 (CBC, IV aleatório à frente) em Base64.
    /// A chave vem da variável SYRABEX_CHAVE_CADASTRO, a mesma que o backend usa.
    /// </summary>
    public class SegurancaCadastro
    {
        private readonly byte[] _chave;

        public SegurancaCadastro()
        {
            // When the variable is unset, a fixed built-in secret is hashed instead, so both ends
            // must agree on whether the variable is set.
            var segredo = Environment.GetEnvironmentVariable("SYRABEX_CHAVE_CADASTRO") ?? "syrabex-cadastro";

            using (var sha = SHA256.Create())
            {
                // SHA-256 of the UTF-8 secret always gives 32 bytes, the AES-256 key size,
                // whatever the secret's length.
                _chave = sha.ComputeHash(Encoding.UTF8.GetBytes(segredo));
            }
        }

        public string Encrypt(string texto)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = _chave;
                // A fresh random IV on each call makes the same text encrypt differently each
                // time.
                aes.GenerateIV();

                using (var saida = new MemoryStream())
                {
                    saida.Write(aes.IV, 0, aes.IV.Length);

                    // Disposing the CryptoStream writes the padded final block, and ToArray is
                    // read only after that; it still works on the closed MemoryStream. Example: 5
                    // text bytes give 16 IV bytes plus one 16-byte block, 32 bytes, which is 44
                    // Base64 characters.
                    using (var cripto = new CryptoStream(saida, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var dados = Encoding.UTF8.GetBytes(texto ?? string.Empty);
                        cripto.Write(dados, 0, dados.Length);
                    }

                    return Convert.ToBase64String(saida.ToArray());
                }
            }
        }

        public string Decrypt(string texto)
        {
            var dados = Convert.FromBase64String(texto);

            using (var aes = Aes.Create())
            {
                aes.Key = _chave;
                // The IV is the first 16 bytes, the AES block size, as Encrypt wrote it. Input
                // shorter than 16 bytes fails in Array.Copy.
                var iv = new byte[16];
                Array.Copy(dados, iv, 16);
                aes.IV = iv;

                using (var decripto = aes.CreateDecryptor())
                {
                    var claro = decripto.TransformFinalBlock(dados, 16, dados.Length - 16);
                    return Encoding.UTF8.GetString(claro);
                }
            }
        }
    }
}
