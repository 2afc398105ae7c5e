// Stands in for the phone's SIM card, which can't be had off the phone: the SIM's number and its
// service provider are read from the environment variables SIM_PHONE_NUMBER and SIM_SERVICE_PROVIDER.
using System;

namespace Microsoft.Wireless
{
    public static class Sim
    {
        public static PhoneAddress GetPhoneNumber()
        {
            PhoneAddress phoneNumber = new PhoneAddress();
            phoneNumber.Address = Environment.GetEnvironmentVariable("SIM_PHONE_NUMBER") ?? string.Empty;
            return phoneNumber;
        }

        public static string GetServiceProvider()
        {
            return Environment.GetEnvironmentVariable("SIM_SERVICE_PROVIDER") ?? string.Empty;
        }
    }
}
