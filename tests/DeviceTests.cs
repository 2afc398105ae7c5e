using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ILeftMyPhoneAtHomeMobile.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void PhoneNumberComesFromTheSimElseFromTheOwner()
        {
            Environment.SetEnvironmentVariable("OWNER_PHONE_NUMBER", "+1 (425) 555-0100");
            Environment.SetEnvironmentVariable("SIM_PHONE_NUMBER", " 4255550199 ");
            // The SIM's number takes priority over the owner's, and its surrounding spaces are
            // expected to be trimmed.
            Assert.Equal("4255550199", Utility.GetDevicePhoneNumber());

            Environment.SetEnvironmentVariable("SIM_PHONE_NUMBER", null);
            // With no SIM number it falls back to the owner's, expected as digits only with the
            // leading plus written as 00.
            Assert.Equal("0014255550100", Utility.GetDevicePhoneNumber());
        }

        [Fact]
        public void ServiceProviderIsNotAvailableWhenTheSimNamesNone()
        {
            string voicemailNumber, providerName;
            Environment.SetEnvironmentVariable("SIM_SERVICE_PROVIDER", "Contoso Mobile");
            Utility.GetDeviceVoicemailNumberAndServiceProviderName(out voicemailNumber, out providerName);
            Assert.Equal("Contoso Mobile", providerName);
            Assert.Equal("", voicemailNumber);

            Environment.SetEnvironmentVariable("SIM_SERVICE_PROVIDER", null);
            Utility.GetDeviceVoicemailNumberAndServiceProviderName(out voicemailNumber, out providerName);
            Assert.Equal("n/a", providerName);
        }

        [Fact]
        public void SendEmailWritesTheMessageIntoTheAccountsFolder()
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(Utility).Assembly.Location), "Mail", "Work");
            Directory.CreateDirectory(folder);
            // Files already in the folder are noted so that Single below finds exactly the one
            // this send wrote.
            string[] before = Directory.GetFiles(folder);

            Assert.True(Utility.SendEmail("Work", "help@example.com", "the log"));

            string message = File.ReadAllText(Directory.GetFiles(folder).Except(before).Single());
            Assert.Contains("To: help@example.com", message);
            Assert.Contains("Subject: Error Log From I Left My Phone At Home", message);
            Assert.Contains("the log", message);
        }

        [Fact]
        public void SendEmailToAMissingAccountFailsAndIsLogged()
        {
            // Emptying the log first makes the send failure the first entry, so Rows[0] is that
            // entry.
            DataAccess.DeleteAllErrorMessages();

            Assert.False(Utility.SendEmail("Nobody", "help@example.com", "the log"));

            Assert.Equal("SendEmail", DataAccess.GetErrors().Rows[0]["ErrorSource"]);
        }
    }
}
