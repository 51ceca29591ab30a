using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace EvsaRel
{
    /// <summary>
    /// The stored licence: Base64 JSON of this container. Payload is Base64 JSON of a
    /// LicensePayload, and Signature is Base64 of the vendor's RSA SHA-256 signature of the
    /// Payload's decoded bytes.
    /// </summary>
    public class LicenseContainer
    {
        public string Payload { get; set; }
        public string Signature { get; set; }
    }

    public class LicensePayload
    {
        public string IssuedTo { get; set; }
        public string Email { get; set; }
        public string MachineId { get; set; }
    }

    public static class LicenseValidator
    {
        /// <summary>
        /// Public half of the vendor's signing key; the private half is not part of this program.
        /// </summary>
        private const string VendorPublicKey =
            "<RSAKeyValue><Modulus>5BICERFy1VMiCy00g7x+2cHiK5y0RUpp2h/mBmunIdnX0hb/SeVArtVJ9hAdf6wXC9SkpIhLrQURnk6c/GIANnCsafCXa37hoGNgGhFSk4diWVgwQ5XHZrOu4b8jjfYi6Sd03HM21czDrJXTiAt7f9300Z9J2BnGX0J8cpPV1kARxCcErAztTen5+1QUT5W6dmSxCy2AGx12BU/yQTFzz/YEQ8h4u9dYUe5tnHdcDRQdEglvSHpyqmVeyib7uibaG2KxhCZJED57kzFgJeZqLqT9cPjSs7bXsY/2vizID7iwGCnaNPc/pothMog0B1RYkTsGzAReZ4YZmXZocOMZ6Q==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        private static readonly Regex LicenseKeyPattern = new Regex("^[A-Z0-9]{4,}(-[A-Z0-9]{4,})+$");

        public static string MachineHash()
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        public static bool ValidateLicense(string blob)
        {
            // Any malformed blob (bad Base64, bad JSON, missing fields) is simply not a licence.
            try
            {
                string containerJson = Encoding.UTF8.GetString(Convert.FromBase64String(blob));
                var container = JsonSerializer.Deserialize<LicenseContainer>(containerJson);
                byte[] payloadBytes = Convert.FromBase64String(container.Payload);
                byte[] signature = Convert.FromBase64String(container.Signature);

                using (var rsa = RSA.Create())
                {
                    rsa.FromXmlString(VendorPublicKey);
                    if (!rsa.VerifyData(payloadBytes, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                        return false;
                }

                var payload = JsonSerializer.Deserialize<LicensePayload>(Encoding.UTF8.GetString(payloadBytes));
                return payload.MachineId == MachineHash();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Local check of the key's shape only: groups of A-Z and 0-9 joined by '-'. The server
        /// decides whether the key is real.
        /// </summary>
        public static Task<bool> ValidateLicenseKey(string key)
        {
            return Task.FromResult(key != null && LicenseKeyPattern.IsMatch(key));
        }
    }
}
