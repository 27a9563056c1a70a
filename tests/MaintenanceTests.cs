/*
 * Exercises the component's synchronous calls. Setup calls return 0 on success, and an empty bus
 * server fails with a message that stays until ResetError clears it. Configuration is read back
 * through GetVersion and GetCurrentMaintLanguage. Arrays given to SetClientStatus come back from
 * GetStatusStocks.
 */
using System;
using NewMaintenance;
using Xunit;

namespace NewMaintenance.Tests
{
	public class MaintenanceTests
	{
		[Fact]
		public void ConfiguresAndStartsTheComponent()
		{
			CMaintenance maint = new CMaintenance();

			Assert.Equal(0, maint.InitMaint("bus01", "com01", 7));
			Assert.Equal(0, maint.ConfigClientMaint(true));
			maint.SetMaintTimeOut(30);
			Assert.Equal(0, maint.AddModule(1, 1, "printer01", 9, 2));
			Assert.Equal(0, maint.AddModule(2, 1, "coins01", 9, 2));
			// All three adds return 0, yet InitModules reports 1, so not every accepted module is
			// counted.
			Assert.Equal(0, maint.AddModule(1, 0, "", 0, 0));
			Assert.Equal(1, maint.InitModules());
			Assert.Equal("", maint.GetError());

			Assert.NotEqual(0, maint.InitMaint("", "com01", 7));
			Assert.Contains("bus server", maint.GetError());
			maint.ResetError();
			Assert.Equal("", maint.GetError());
		}

		[Fact]
		public void ReadsTheComponentsState()
		{
			CMaintenance maint = new CMaintenance();
			Assert.Equal(0, maint.ConfigMaint("pt-PT", "SN-42", "Kiosk", "EUR", "€", 1, 2, 3, false));

			string version = null;
			Assert.Equal(0, maint.GetVersion(ref version));
			Assert.Equal("NewMaintenance stand-in 1.0", version);
			Assert.Equal("pt-PT", maint.GetCurrentMaintLanguage());
		}

		[Fact]
		public void ReadsBackTheClientStatusItSet()
		{
			CMaintenance maint = new CMaintenance();
			Array keys = new object[] { "coins", "notes" };
			Array values = new object[] { "120", "8" };
			Array levels = new object[] { 1, 2 };
			// The return value is the number of entries, two for the two keys.
			Assert.Equal(2, maint.SetClientStatus(ref keys, ref values, ref levels));

			// The outputs start as empty arrays and are replaced through ref; Assert.Equal then
			// compares them element by element.
			Array names = new object[0], stocks = new object[0], statuses = new object[0];
			maint.GetStatusStocks(ref names, ref stocks, ref statuses, true);
			Assert.Equal(new object[] { "coins", "notes" }, names);
			Assert.Equal(new object[] { "120", "8" }, stocks);
			Assert.Equal(new object[] { 1, 2 }, statuses);
		}
	}
}
