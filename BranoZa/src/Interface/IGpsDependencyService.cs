/*
 * Contract to check whether GPS is on and to open two settings screens.
 */
namespace BranoZa.Interface
{
	public interface IGpsDependencyService
	{
		bool IsGpsTurnedOn();

		void OpenSettings();

		void OpenAppSettings();
	}
}
