/*
 * An enum with one member; SmsRecieved is 0, which is also the default value of an unset field.
 */
namespace BranoZa.Library
{
	public enum Events
	{
		SmsRecieved
	}
}
