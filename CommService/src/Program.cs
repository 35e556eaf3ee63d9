using System.ServiceProcess;

namespace CommService
{
	static class Program
	{
		/// <summary>
		/// The service's entry point: the service host (Windows, or mono-service) runs Service.
		/// </summary>
		static void Main()
		{
			ServiceBase.Run(new ServiceBase[] { new Service() });
		}
	}
}
