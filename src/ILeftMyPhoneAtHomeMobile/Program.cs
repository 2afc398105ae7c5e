/*
 * Starts the app with the error log form as its main window.
 */
using System.Windows.Forms;

namespace ILeftMyPhoneAtHomeMobile
{
    static class Program
    {
        static void Main()
        {
            Application.Run(new ErrorLogForm());
        }
    }
}
