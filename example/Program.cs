/*
 * Runs the maintenance component once from the command line. It needs exactly three arguments: the
 * bus server, the COM server and a language. It initialises, configures the component and its
 * client, adds one module and starts the modules, then prints each call's result with the version,
 * language and last error.
 */
using System;
using NewMaintenance;

namespace NewMaintenance.Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if ( args.Length != 3 )
			{
				Console.Error.WriteLine("usage: Example <bus server> <COM server> <language>");
				// Exit code 2 means wrong usage; the component is never created in that case.
				return 2;
			}

			CMaintenance maint = new CMaintenance();
			Console.WriteLine("InitMaint: {0}", maint.InitMaint(args[0], args[1], 1));
			Console.WriteLine("ConfigMaint: {0}", maint.ConfigMaint(args[2], "SN-0001", "Kiosk", "EUR", "EUR", 1, 2, 0, false));
			Console.WriteLine("ConfigClientMaint: {0}", maint.ConfigClientMaint(false));
			maint.SetMaintTimeOut(60);
			Console.WriteLine("AddModule: {0}", maint.AddModule(1, 1, args[1], 2, 0));
			Console.WriteLine("InitModules: {0} module(s)", maint.InitModules());

			// GetVersion fills version through its ref parameter, so version is read only after
			// that call.
			string version = null;
			maint.GetVersion(ref version);
			Console.WriteLine("Version: {0}", version);
			Console.WriteLine("Language: {0}", maint.GetCurrentMaintLanguage());
			Console.WriteLine("Error: {0}", maint.GetError());
			return 0;
		}
	}
}
