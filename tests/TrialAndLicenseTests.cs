/*
 * Checks the trial clock and the licence checks from outside. The trial tests place the stored
 * start date in the past or future and read the main window's title. The licence tests give
 * LicenseValidator, LicenseManager, LicenseForm and LicenseService inputs that must be refused,
 * and the constructor resets settings so each test starts as a new install.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using EvsaRel.Properties;
using Xunit;
using static EvsaRel.Tests.FormDriver;

namespace EvsaRel.Tests
{
    public class TrialAndLicenseTests
    {
        public TrialAndLicenseTests() => NewInstall();

        [Fact]
        public void NewTrialShowsDaysLeftInTitle()
        {
            using var form = ShowMain();

            // A first run records TrialStart, so the title shows the full 30 days; note the two
            // spaces after the dash.
            Assert.Equal("EvsaRel -  Trial version: 30 days remaining.", form.Text);
            Assert.NotEqual(DateTime.MinValue, Settings.Default.TrialStart);
        }

        [Fact]
        public void ExpiredTrialLocksDial()
        {
            // Started 31 days ago, the trial has 30 - 31 = -1 days left, which is floored to 0, so
            // the trial is over.
            Settings.Default.TrialStart = DateTime.UtcNow.AddDays(-31);

            using var form = ShowMain();
            var dial = Dial(form);
            // A right drag that would turn a live dial leaves the front at its starting 70°.
            Mouse(dial, "OnMouseDown", MouseButtons.Right, 0, -1000);
            Mouse(dial, "OnMouseMove", MouseButtons.Right, 1000, 0);

            Assert.EndsWith("Trial has expired", form.Text);
            Assert.True(Find<Label>(form, "lblTrialExpired").Visible);
            Assert.False(Find<Label>(form, "lblRoofPitch").Visible);
            Assert.Equal("F: 70°", Find<Label>(form, "lblFront").Text);
        }

        [Theory]
        [InlineData(29.5, "720 minutes")]
        [InlineData(29.9995, "less than a minute")]
        public void LastDayCountsMinutes(double daysUsed, string timeLeft)
        {
            // Using 29.5 days leaves 0.5 day, which is 720 minutes; using 29.9995 leaves 0.0005
            // day, about 0.72 minutes, which is shown as less than a minute.
            Settings.Default.TrialStart = DateTime.UtcNow.AddDays(-daysUsed);

            using var form = ShowMain();

            Assert.Equal($"EvsaRel -  Trial version: {timeLeft} remaining.", form.Text);
        }

        [Fact]
        public void TrialNeverExceedsItsLength()
        {
            // A start 100 days ahead gives -100 days used and 130 days left, which is capped at
            // the trial's 30.
            Settings.Default.TrialStart = DateTime.UtcNow.AddDays(100);

            Assert.Equal(30, TrialManager.GetDaysRemaining(), 3);
        }

        [Fact]
        public void LicenseDialogOpensInTrialModeWhenStoredLicenceIsInvalid()
        {
            // A stored value that cannot decode as a licence is expected to make Initialize report
            // no licence.
            Settings.Default.License = "not a licence";
            var manager = new LicenseManager();
            Assert.False(manager.Initialize());

            using var dialog = new LicenseForm(manager);
            dialog.Show();

            // In trial mode the dialog hides the licensee's name, email and release button, and
            // offers Activate.
            Assert.Equal("Trial Mode", Find<Label>(dialog, "lblStatus").Text);
            Assert.False(Find<Label>(dialog, "lblNameText").Visible);
            Assert.False(Find<Label>(dialog, "lblLicenseEmail").Visible);
            Assert.False(Find<Button>(dialog, "btnReleaseLicense").Visible);
            Assert.True(Find<Button>(dialog, "btnActivate").Visible);
        }

        [Fact]
        public async System.Threading.Tasks.Task LicenseKeyMustBeWellFormed()
        {
            // Accepted keys are uppercase letters and digits in groups of at least four, joined by
            // single dashes. The refused keys are an empty string, a single group, a space inside
            // a group and an empty group.
            Assert.True(await LicenseValidator.ValidateLicenseKey("ABCD-1234-EFGH-5678"));
            Assert.False(await LicenseValidator.ValidateLicenseKey(""));
            Assert.False(await LicenseValidator.ValidateLicenseKey("ABCD1234"));
            Assert.False(await LicenseValidator.ValidateLicenseKey("ABCD-12 4-EFGH"));
            Assert.False(await LicenseValidator.ValidateLicenseKey("ABCD--1234"));
        }

        [Fact]
        public void LicenceMustBeSignedByVendor()
        {
            // Neither bad Base64 nor an empty JSON object counts as a licence; the object's
            // missing Payload makes decoding throw.
            Assert.False(LicenseValidator.ValidateLicense("garbage"));
            Assert.False(LicenseValidator.ValidateLicense(Convert.ToBase64String(Encoding.UTF8.GetBytes("{}"))));

            var payload = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new LicensePayload
            {
                IssuedTo = "Someone",
                Email = "someone@example.com",
                MachineId = LicenseValidator.MachineHash()
            }));
            // The payload carries this machine's hash, so only the signature can cause the
            // refusal, because it is made with a fresh key instead of the vendor's.
            using var otherKey = new RSACryptoServiceProvider(2048);
            var container = new LicenseContainer
            {
                Payload = Convert.ToBase64String(payload),
                Signature = Convert.ToBase64String(otherKey.SignData(payload, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
            };
            string blob = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(container)));

            Assert.False(LicenseValidator.ValidateLicense(blob));
            // The test expects LicenseManager to refuse the same blob.
            Assert.False(new LicenseManager().ValidateLicense(blob));
        }

        [Fact]
        public async System.Threading.Tasks.Task ActivationWithNoServerIsRefused()
        {
            // Nothing listens on a free loopback port, so the request cannot connect, and the test
            // expects a FAIL response instead of a throw.
            var response = await LicenseService.SendRequestAsync(
                $"https://127.0.0.1:{UpdateServiceTests.FreePort()}/license/license-product",
                new LicenseRequest { productId = 0x1000, machineId = LicenseValidator.MachineHash(), licenseKey = "ABCD-1234" });

            Assert.Equal("FAIL", response.Result);
            // For a bare URL with an empty request, the test instead expects an exception of
            // exactly type Exception, since ThrowsAsync does not accept derived types.
            await Assert.ThrowsAsync<Exception>(() => LicenseService.SendRequestAsync("http://127.0.0.1/", new LicenseRequest()));
        }
    }
}
