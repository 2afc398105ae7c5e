// Stands in for the phone's own mail client, which can't be had off the phone: an e-mail account is
// a folder of its name under Mail/ in the program's own folder, and Send writes each message there
// as a new text file.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        public EmailAccountCollection EmailAccounts = new EmailAccountCollection();

        public void Dispose() { }
    }

    public class EmailAccountCollection
    {
        public EmailAccount this[string name]
        {
            get
            {
                string folder = Path.Combine(Path.GetDirectoryName(typeof(EmailAccount).Assembly.Location), "Mail", name);
                return Directory.Exists(folder) ? new EmailAccount(folder) : null;
            }
        }
    }

    public class EmailAccount : IDisposable
    {
        internal readonly string Folder;

        internal EmailAccount(string folder)
        {
            Folder = folder;
        }

        public void Dispose() { }
    }

    public class Recipient
    {
        public readonly string Address;

        public Recipient(string address)
        {
            Address = address;
        }
    }

    public class EmailMessage
    {
        public readonly List<Recipient> To = new List<Recipient>();
        public string Subject;
        public string BodyText;

        public void Send(EmailAccount account)
        {
            if (account == null)
            {
                throw new ArgumentNullException("account", "No such e-mail account.");
            }

            File.WriteAllLines(Path.Combine(account.Folder, Guid.NewGuid() + ".txt"), new string[] {
                "To: " + string.Join("; ", To.ConvertAll(recipient => recipient.Address)),
                "Subject: " + Subject, "", BodyText });
        }
    }
}
