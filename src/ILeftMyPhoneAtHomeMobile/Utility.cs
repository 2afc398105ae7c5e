/*
 * Static helpers for the app. Errors are written to DataAccess with the local time. Mail goes out
 * through a named Pocket Outlook account. The device phone number is read from the SIM, and when
 * the SIM gives nothing, the owner phone number is used instead. The service provider name is also
 * read. SendEmail and the SIM readers catch exceptions instead of passing them on: SendEmail logs
 * the failure and returns false, and the SIM readers leave empty strings.
 */
using System;
using System.Windows.Forms;

using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Status;

namespace ILeftMyPhoneAtHomeMobile
{
    class Utility
    {
        #region Custom Methods

        /// <summary>
        /// Each entry is stamped with DateTime.Now at the moment of the call.
        /// </summary>
        public static void LogError(string errorSource, string errorMessage)
        {
            DataAccess.LogError(errorSource, errorMessage, DateTime.Now);
        }

        /// <summary>
        /// Returns true only once mail.Send has completed. Any exception is logged under the source
        /// "SendEmail", and the method returns false.
        /// </summary>
        public static bool SendEmail(string accountName, string recipientAddress, string messageBody)
        {
            Boolean functionReturnValue = false;

            try
            {
                using OutlookSession session = new OutlookSession();

                // Get an account to send from   
                using EmailAccount account = session.EmailAccounts[accountName];  // <-- name of the email account

                EmailMessage mail = new EmailMessage();
                // Fill the mail  
                mail.To.Add(new Recipient(recipientAddress));  // <-- email address of recipient

                mail.Subject = "Error Log From I Left My Phone At Home";  // <--- subject of email

                mail.BodyText = messageBody;
            
                mail.Send(account);  // Send using this account
                // Lets pending window messages be processed right after the send.
                System.Windows.Forms.Application.DoEvents();

                // Set before the disposals at the end of this block, so a failure while disposing is
                // still logged but the method still returns true.
                functionReturnValue = true;

                mail = null;
            }
            catch (System.Exception ex)
            {
                LogError("SendEmail", ex.Message);
            }

            return functionReturnValue;
        }

        public static string GetDevicePhoneNumber()
        {
            string functionReturnValue = string.Empty;

            try
            {
                if (functionReturnValue.Length == 0)
                {
                    // If the SIM call throws, the empty catch leaves the value empty so the
                    // owner-number fallback below runs.
                    functionReturnValue = Microsoft.Wireless.Sim.GetPhoneNumber().Address.Trim();
                }
            }
            catch { }

            if (functionReturnValue.Length == 0)
            {
                // Strips parentheses, spaces and hyphens, and turns "+" into "00". For example,
                // "+1 (555) 010-0000" becomes "0015550100000".
                functionReturnValue = SystemState.OwnerPhoneNumber.Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "").Replace("+", "00");
            }

            return functionReturnValue;
        }

        public static void GetDeviceVoicemailNumberAndServiceProviderName(out string voicemailNumber, out string providerName)
        {
            // defaults
            voicemailNumber = string.Empty;
            // Both outputs start empty, so callers get defined strings even when a SIM call
            // throws.
            providerName = string.Empty;

            try
            {
                providerName = Microsoft.Wireless.Sim.GetServiceProvider();

                // An empty result means the SIM answered with no name, and it becomes "n/a". If
                // the call throws instead, the value stays empty.
                if (providerName.Length == 0)
                {
                    providerName = "n/a";
                }
            }
            catch { }

            try
            {
                voicemailNumber = string.Empty;
            }
            catch { }

        }

        #endregion
    }
}
