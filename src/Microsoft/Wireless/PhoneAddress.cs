/*
 * Holds a phone address string alongside an enum value that classifies its kind.
 */
namespace Microsoft.Wireless
{
	public enum AddressType
	{
		/// <summary>
		/// Zero is the default, so a default PhoneAddress has type Unknown and null Address.
		/// </summary>
		Unknown = 0,
		International = 1,
		National = 2,
		NetworkSpecific = 3,
		Subscriber = 4,
		Alphanumeric = 5,
		Abbreviated = 6
	}

	public struct PhoneAddress
	{
		public AddressType AddressType;

		public string Address;
	}
}
