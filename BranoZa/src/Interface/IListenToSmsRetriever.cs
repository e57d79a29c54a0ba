/*
 * A single parameterless void method, where implementers start listening for messages.
 */
namespace BranoZa.Interface
{
	public interface IListenToSmsRetriever
	{
		void ListenToMessageRetriever();
	}
}
