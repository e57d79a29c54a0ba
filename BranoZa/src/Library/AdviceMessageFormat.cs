/*
 * Four advice message formats, from Text as 0 to File as 3.
 */
namespace BranoZa.Library
{
	public enum AdviceMessageFormat
	{
		Text,

		Audio,

		Image,

		File
	}
}
