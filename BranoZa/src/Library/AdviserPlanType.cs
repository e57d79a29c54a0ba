/*
 * Four adviser plan kinds, numbered 0 to 3 in the order declared.
 */
namespace BranoZa.Library
{
	public enum AdviserPlanType
	{
		Text,

		VoiceCall,

		VideoCall,

		InPerson
	}
}
