/*
 * Checks that events raised by the component reach handlers attached through the event provider.
 * An imported native routine raises one dispid to the advised sinks, and each handler counts the
 * events it receives. The first test also checks that BeginMaint and EndMaint set and clear the
 * current user and access level. The second checks that removing a delegate detaches only that
 * one.
 */
using System.Runtime.InteropServices;
using NewMaintenance;
using Xunit;

namespace NewMaintenance.Tests
{
	// Mono does not implement [ComEventInterface]: these tests do the .NET Framework runtime's part of
	// `maint.BeginMaint += handler`, constructing the provider over the component and calling add_X/remove_X.
	public class EventTests
	{
		/// <summary>
		/// These dispids also index the received counters, so that array has seven slots and slot 0
		/// is never used.
		/// </summary>
		const int BeginMaint = 1, EndMaint = 2, ShutdownWindows = 3, ShowOtherOptions = 4, SetPayCashConfig = 5, ShutdownMonitor = 6;

		// The stand-in's operator at the component's maintenance screen: raises an event to every advised sink.
		[DllImport("ole32.dll")]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		static extern bool MaintenanceOperator([MarshalAs(UnmanagedType.IUnknown)] object maint, int dispid, [MarshalAs(UnmanagedType.BStr)] string user, int accessLevel);

		/// <summary>
		/// Raises with a null user and access level 0 and passes back the native call's boolean
		/// result.
		/// </summary>
		static bool Raise(CMaintenance maint, int dispid)
		{
			return MaintenanceOperator(maint, dispid, null, 0);
		}

		[Fact]
		public void HandlersReceiveWhatTheComponentRaises()
		{
			CMaintenance maint = new CMaintenance();
			__CMaintenance_EventProvider events = new __CMaintenance_EventProvider(maint);
			int[] received = new int[7];
			events.add_BeginMaint(() => received[BeginMaint]++);
			events.add_EndMaint(() => received[EndMaint]++);
			events.add_ShutdownWindows(() => received[ShutdownWindows]++);
			events.add_ShowOtherOptions(() => received[ShowOtherOptions]++);
			events.add_SetPayCashConfig(() => received[SetPayCashConfig]++);
			// ShutdownMonitor alone has a ref bool argument; setting it true is what the later
			// Assert.True on Raise relies on.
			events.add_ShutdownMonitor((ref bool shutdown) => { received[ShutdownMonitor]++; shutdown = true; });

			MaintenanceOperator(maint, BeginMaint, "operator01", 3);
			Assert.Equal("operator01", maint.GetCurrentUser());
			Assert.Equal(3, maint.GetCurrentAccessLevel());
			Raise(maint, ShowOtherOptions);
			// The first return after ShowOtherOptions leaves no error; a second one without a new
			// ShowOtherOptions records a "no other options" error.
			maint.ReturnFromOtherOptions();
			Assert.Equal("", maint.GetError());
			maint.ReturnFromOtherOptions();
			Assert.Contains("no other options", maint.GetError());
			Raise(maint, SetPayCashConfig);
			Raise(maint, ShutdownWindows);
			Assert.True(Raise(maint, ShutdownMonitor));
			Raise(maint, EndMaint);
			Assert.Equal("", maint.GetCurrentUser());
			Assert.Equal(0, maint.GetCurrentAccessLevel());

			// Each event was raised once, so every slot but the unused slot 0 holds exactly one.
			Assert.Equal(new[] { 0, 1, 1, 1, 1, 1, 1 }, received);
		}

		[Fact]
		public void RemovingHandlersDisconnectsOnlyThem()
		{
			CMaintenance maint = new CMaintenance();
			__CMaintenance_EventProvider events = new __CMaintenance_EventProvider(maint);
			int first = 0, second = 0;
			__CMaintenance_BeginMaintEventHandler firstHandler = () => first++, secondHandler = () => second++;

			// Removing a handler that was never added must neither throw nor block adding it
			// later.
			events.remove_BeginMaint(firstHandler);
			events.add_BeginMaint(firstHandler);
			events.add_BeginMaint(secondHandler);
			events.remove_BeginMaint(firstHandler);
			Raise(maint, BeginMaint);
			Assert.Equal(0, first);
			Assert.Equal(1, second);

			// A new lambda is a different delegate from firstHandler even with the same body, so
			// this removal matches nothing and secondHandler still fires.
			events.remove_BeginMaint(() => first++);
			Raise(maint, BeginMaint);
			Assert.Equal(2, second);

			events.remove_BeginMaint(secondHandler);
			Raise(maint, BeginMaint);
			Assert.Equal(2, second);

			// Re-adding after every handler was removed must reconnect: first reaches 1 while the
			// removed second stays at 2.
			events.add_BeginMaint(firstHandler);
			Raise(maint, BeginMaint);
			Assert.Equal(1, first);
			Assert.Equal(2, second);
		}
	}
}
