using System;
using System.Data;
using System.IO;

namespace ILeftMyPhoneAtHomeMobile
{
    class DataAccess
    {
        #region Custom Methods

        // ErrorLog.xml, kept in the program's own folder.
        private static readonly string errorLogPath = Path.Combine(Path.GetDirectoryName(typeof(DataAccess).Assembly.Location), "ErrorLog.xml");

        /// <summary>
        /// Every stored entry, oldest first; an empty log while nothing has been stored.
        /// </summary>
        public static DataTable GetErrors()
        {
            DataTable errors = new DataTable("ErrorLog");
            errors.Columns.Add("ErrorSource", typeof(string));
            errors.Columns.Add("ErrorMessage", typeof(string));
            errors.Columns.Add("ErrorDate", typeof(DateTime));

            if (File.Exists(errorLogPath))
            {
                errors.ReadXml(errorLogPath);
            }

            return errors;
        }

        /// <summary>
        /// Adds one entry to the stored log.
        /// </summary>
        public static void LogError(string errorSource, string errorMessage, DateTime errorDate)
        {
            DataTable errors = GetErrors();
            errors.Rows.Add(errorSource, errorMessage, errorDate);
            errors.WriteXml(errorLogPath);
        }

        /// <summary>
        /// Removes every entry from the stored log.
        /// </summary>
        public static void DeleteAllErrorMessages()
        {
            File.Delete(errorLogPath);
        }

        #endregion
    }
}
