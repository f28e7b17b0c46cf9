/*
 * Creates a new 2048-bit RSA key pair on each construction and wraps it as RSA-SHA256 signing
 * credentials. Each instance therefore holds its own key.
 */
using System.Security.Cryptography;

using Microsoft.IdentityModel.Tokens;
 

namespace SyraBex.Core.Domain.Security
{
    public class SigningConfigurations
    {
        public SecurityKey Key { get; }
        public SigningCredentials SigningCredentials { get; }

        public SigningConfigurations()
        {
            using (var provider = new RSACryptoServiceProvider(2048))
            {
                // Passing true exports the private key as well, so the key can still sign after
                // the provider is disposed.
                Key = new RsaSecurityKey(provider.ExportParameters(true));
            }

            SigningCredentials = new SigningCredentials(
                Key, SecurityAlgorithms.RsaSha256Signature);
        }
    }
}
