/*
 * Holds the licensed or trial state, derived from the license blob stored in application settings.
 * IsLicensed starts false and is set only by Initialize or ValidateLicense, so Initialize should
 * run before IsLicensed or GetLicensePayload is relied on. The validity check itself is delegated
 * to LicenseValidator; this class decodes the blob only to read the payload.
 */
using EvsaRel;
using System;
using System.Security.Cryptography;
using System.Text;

namespace EvsaRel
{
    // ================= LICENSE MANAGER =================
    public class LicenseManager
    {
        // License state
        public bool IsLicensed { get; private set; }        

        // Initialize on startup
        public bool Initialize()
        {
            // Load valid license blob from Settings
            string storedLicense = Properties.Settings.Default.License;
            if (string.IsNullOrWhiteSpace(storedLicense))
            {
                IsLicensed = false;
            }
            else
            {
                IsLicensed = LicenseValidator.ValidateLicense(storedLicense);
            }
            return IsLicensed;
        }

        public static string GetMachineId()
        {
            return LicenseValidator.MachineHash();
        }

        // Get the license payload from the valid licence
        public LicensePayload GetLicensePayload()
        {
            // The stored setting is Base64 of a JSON container whose Payload is itself Base64 of
            // the payload JSON; null comes back when unlicensed, when nothing is stored, or when
            // the container or Payload is missing.
            if (!IsLicensed)
                return null;

            string storedLicense = Properties.Settings.Default.License;
            if (string.IsNullOrWhiteSpace(storedLicense))
                return null;

            // Decode container
            byte[] containerBytes = Convert.FromBase64String(storedLicense);
            string containerJson = Encoding.UTF8.GetString(containerBytes);
            var container = System.Text.Json.JsonSerializer.Deserialize<LicenseContainer>(containerJson);
            if (container == null || container.Payload == null)
                return null;

            // Decode payload
            byte[] payloadBytes = Convert.FromBase64String(container.Payload);
            string payloadJson = Encoding.UTF8.GetString(payloadBytes);
            var payload = System.Text.Json.JsonSerializer.Deserialize<LicensePayload>(payloadJson);

            return payload;
        }

        // Days remaining (used for trial logic)
        public double DaysLeft()
        {
            // A licensed copy reports double.MaxValue, so remaining-days comparisons treat it as
            // unlimited.
            if (IsLicensed)
                return double.MaxValue;

            return TrialManager.GetDaysRemaining();
        }

        // Save license to settings
        public void SaveLicense(string blob)
        {
            Properties.Settings.Default.LicenseKey = blob;
            Properties.Settings.Default.Save();
        }

        // Validate license and mark as licensed when valid
        public bool ValidateLicense(string blob)
        {
            // IsLicensed is only raised here, never cleared; Initialize is what sets it false.
            bool valid = LicenseValidator.ValidateLicense(blob);
            if (valid)
                IsLicensed = true;

            return valid;
        }
    }
}
