/*
 * Contract for an object that returns an identifier string when asked.
 */
namespace BranoZa.Interface
{
	public interface IDevice
	{
		string GetIdentifier();
	}
}
