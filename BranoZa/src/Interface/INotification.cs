/*
 * Contract to raise a notification from title, message and icon strings.
 */
namespace BranoZa.Interface
{
	public interface INotification
	{
		void CreateNotification(string title, string message, string icon);
	}
}
