/*
 * An internal class that declares no members, fields or methods.
 */
using System.Security.Cryptography;

namespace ILeftMyPhoneAtHomeMobile.BusinessLogic
{
    internal class Encryption
    {
    }
}
