// Stands in for the phone's owner settings, which can't be had off the phone: the owner's phone
// number is read from the environment variable OWNER_PHONE_NUMBER.
using System;

namespace Microsoft.WindowsMobile.Status
{
    public static class SystemState
    {
        public static string OwnerPhoneNumber
        {
            get { return Environment.GetEnvironmentVariable("OWNER_PHONE_NUMBER") ?? string.Empty; }
        }
    }
}
