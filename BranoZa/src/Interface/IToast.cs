/*
 * Shows a message string; the length defaults to ToastLen.Short when omitted.
 */
namespace BranoZa.Interface
{
	using BranoZa.Library;

	public interface IToast
	{
		void Show(string message, ToastLen toastLen = ToastLen.Short);
	}
}
