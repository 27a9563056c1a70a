/*
 * Connects a COM maintenance component to .NET. CMaintenanceClass exposes the component's methods
 * by dispatch ID, and its six outgoing events reach managed handlers through a COM connection
 * point. When a handler is attached, the event provider looks up the connection point on the COM
 * object, creates one sink helper for that handler and advises the connection point with it,
 * keeping the returned cookie. The COM object then calls methods on each sink, and each sink
 * forwards the call to the one delegate stored in it. Removing a handler unadvises its sink, and
 * removing the last sink releases the connection point, so the next add looks it up again.
 */
namespace NewMaintenance
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Receives event calls from the COM object as an implementation of __CMaintenance. The
	/// provider sets just one of the six delegate fields on each instance, so on a given sink five
	/// of the six methods do nothing.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __CMaintenance_SinkHelper : __CMaintenance
	{
		/// <summary>
		/// Each delegate field is null unless the provider's matching add method assigned a handler
		/// to this sink.
		/// </summary>
		public __CMaintenance_BeginMaintEventHandler m_BeginMaintDelegate;
		public __CMaintenance_EndMaintEventHandler m_EndMaintDelegate;
		public __CMaintenance_ShutdownWindowsEventHandler m_ShutdownWindowsDelegate;
		public __CMaintenance_ShowOtherOptionsEventHandler m_ShowOtherOptionsDelegate;
		public __CMaintenance_SetPayCashConfigEventHandler m_SetPayCashConfigDelegate;
		public __CMaintenance_ShutdownMonitorEventHandler m_ShutdownMonitorDelegate;
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this sink. The remove methods pass it to
		/// Unadvise to detach this sink and no other.
		/// </summary>
		public int m_dwCookie;

		public void BeginMaint()
		{
			// The null check lets a sink made for another event ignore this call, since an advised
			// sink receives every event the connection point raises.
			if ( m_BeginMaintDelegate != null )
				m_BeginMaintDelegate();
		}

		public void EndMaint()
		{
			if ( m_EndMaintDelegate != null )
				m_EndMaintDelegate();
		}

		public void ShutdownWindows()
		{
			if ( m_ShutdownWindowsDelegate != null )
				m_ShutdownWindowsDelegate();
		}

		public void ShowOtherOptions()
		{
			if ( m_ShowOtherOptionsDelegate != null )
				m_ShowOtherOptionsDelegate();
		}

		public void SetPayCashConfig()
		{
			if ( m_SetPayCashConfigDelegate != null )
				m_SetPayCashConfigDelegate();
		}

		/// <summary>
		/// bShutdown is passed by reference so the handler can change the value the COM caller
		/// sees. With no handler attached, the value comes back unchanged.
		/// </summary>
		public void ShutdownMonitor(ref bool bShutdown)
		{
			if ( m_ShutdownMonitorDelegate != null )
				m_ShutdownMonitorDelegate(ref bShutdown);
		}

		/// <summary>
		/// The constructor is internal, so only code in this assembly, in practice the event
		/// provider, creates sinks.
		/// </summary>
		internal __CMaintenance_SinkHelper()
		{
			m_dwCookie = 0;
			m_BeginMaintDelegate = null;
			m_EndMaintDelegate = null;
			m_ShutdownWindowsDelegate = null;
			m_ShowOtherOptionsDelegate = null;
			m_SetPayCashConfigDelegate = null;
			m_ShutdownMonitorDelegate = null;
		}
	}

	/// <summary>
	/// Implements the event interface for one COM object by managing its connection point and a
	/// list of sinks. Every add and remove runs under lock(this), so the list and the connection
	/// point change together.
	/// </summary>
	internal sealed class __CMaintenance_EventProvider : __CMaintenance_Event , IDisposable
	{
		/// <summary>
		/// Set from the object given to the constructor and used only by Init to find the
		/// connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer  m_ConnectionPointContainer;
		/// <summary>
		/// One sink helper per attached handler, across all six events. It is null until the first
		/// add and again after the last remove.
		/// </summary>
		private System.Collections.ArrayList  m_aEventSinkHelpers;
		/// <summary>
		/// Connection point for the __CMaintenance event interface. A null value means the next add
		/// must call Init first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint  m_ConnectionPoint;

		/// <summary>
		/// Finds the connection point by the GUID of __CMaintenance and starts an empty sink list.
		/// It runs only when m_ConnectionPoint is null, so both fields are set up together.
		/// </summary>
		private void Init()
		{
			Guid eventsInterfaceId = typeof(__CMaintenance).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_BeginMaint(__CMaintenance_BeginMaintEventHandler handler)
		{
			lock(this)
			{
				// Set-up runs on the first add, and again on the first add after the last remove
				// has released everything.
				if ( m_ConnectionPoint == null )
					Init();

				__CMaintenance_SinkHelper _SinkHelper = new __CMaintenance_SinkHelper();
				// Advise hands the sink to the COM object and writes the cookie straight into the
				// sink's field. The delegate is assigned after Advise, so an event arriving in
				// between meets the null check and is dropped.
				m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
				_SinkHelper.m_BeginMaintDelegate = handler;
				// The sink is kept in the list so a later remove can find it by comparing
				// delegates.
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}
		/// <summary>
		/// Removes the first sink whose BeginMaint delegate equals the handler and unadvises it. A
		/// handler added twice needs two removes. A handler that was never added, or a null list,
		/// leaves everything unchanged.
		/// </summary>
		public void remove_BeginMaint(__CMaintenance_BeginMaintEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers != null )
				{
					// cnt is read before RemoveAt. The loop breaks straight after a removal, so
					// the shifted list is never indexed with the old count.
					int cnt = m_aEventSinkHelpers.Count;
					for ( int index = 0; index < cnt; ++index )
					{
						__CMaintenance_SinkHelper o = (__CMaintenance_SinkHelper) m_aEventSinkHelpers[index];
						if ( o.m_BeginMaintDelegate != null && o.m_BeginMaintDelegate.Equals(handler) )
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(o.m_dwCookie);
							// cnt counts sinks for all six events before removal, so cnt <= 1
							// means the list is now empty. For example, with one BeginMaint sink
							// and one EndMaint sink, cnt is 2 and the connection point stays.
							// Removing the remaining sink then sees cnt 1, releases the connection
							// point and nulls both fields.
							if ( cnt <= 1 ) 
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same pattern as add_BeginMaint, with the handler stored in the EndMaint slot of a new
		/// sink.
		/// </summary>
		public void add_EndMaint(__CMaintenance_EndMaintEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null )
					Init();

				__CMaintenance_SinkHelper _SinkHelper = new __CMaintenance_SinkHelper();
				m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
				_SinkHelper.m_EndMaintDelegate = handler;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}
		/// <summary>
		/// Matches only sinks whose EndMaint delegate equals the handler. Sinks for other events
		/// are skipped even if they hold the same delegate.
		/// </summary>
		public void remove_EndMaint(__CMaintenance_EndMaintEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers != null )
				{
					int cnt = m_aEventSinkHelpers.Count;
					for ( int index = 0; index < cnt; ++index )
					{
						__CMaintenance_SinkHelper o = (__CMaintenance_SinkHelper) m_aEventSinkHelpers[index];
						if ( o.m_EndMaintDelegate != null && o.m_EndMaintDelegate.Equals(handler) )
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(o.m_dwCookie);
							if ( cnt <= 1 ) 
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same pattern as add_BeginMaint, for ShutdownWindows.
		/// </summary>
		public void add_ShutdownWindows(__CMaintenance_ShutdownWindowsEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null )
					Init();

				__CMaintenance_SinkHelper _SinkHelper = new __CMaintenance_SinkHelper();
				m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
				_SinkHelper.m_ShutdownWindowsDelegate = handler;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}
		/// <summary>
		/// Same search and release logic as remove_BeginMaint, keyed on the ShutdownWindows slot.
		/// </summary>
		public void remove_ShutdownWindows(__CMaintenance_ShutdownWindowsEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers != null )
				{
					int cnt = m_aEventSinkHelpers.Count;
					for ( int index = 0; index < cnt; ++index )
					{
						__CMaintenance_SinkHelper o = (__CMaintenance_SinkHelper) m_aEventSinkHelpers[index];
						if ( o.m_ShutdownWindowsDelegate != null && o.m_ShutdownWindowsDelegate.Equals(handler) )
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(o.m_dwCookie);
							if ( cnt <= 1 ) 
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same pattern as add_BeginMaint, for ShowOtherOptions.
		/// </summary>
		public void add_ShowOtherOptions(__CMaintenance_ShowOtherOptionsEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null )
					Init();

				__CMaintenance_SinkHelper _SinkHelper = new __CMaintenance_SinkHelper();
				m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
				_SinkHelper.m_ShowOtherOptionsDelegate = handler;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}
		/// <summary>
		/// Same search and release logic as remove_BeginMaint, keyed on the ShowOtherOptions slot.
		/// </summary>
		public void remove_ShowOtherOptions(__CMaintenance_ShowOtherOptionsEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers != null )
				{
					int cnt = m_aEventSinkHelpers.Count;
					for ( int index = 0; index < cnt; ++index )
					{
						__CMaintenance_SinkHelper o = (__CMaintenance_SinkHelper) m_aEventSinkHelpers[index];
						if ( o.m_ShowOtherOptionsDelegate != null && o.m_ShowOtherOptionsDelegate.Equals(handler) )
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(o.m_dwCookie);
							if ( cnt <= 1 ) 
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same pattern as add_BeginMaint, for SetPayCashConfig.
		/// </summary>
		public void add_SetPayCashConfig(__CMaintenance_SetPayCashConfigEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null )
					Init();

				__CMaintenance_SinkHelper _SinkHelper = new __CMaintenance_SinkHelper();
				m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
				_SinkHelper.m_SetPayCashConfigDelegate = handler;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}
		/// <summary>
		/// Same search and release logic as remove_BeginMaint, keyed on the SetPayCashConfig slot.
		/// </summary>
		public void remove_SetPayCashConfig(__CMaintenance_SetPayCashConfigEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers != null )
				{
					int cnt = m_aEventSinkHelpers.Count;
					for ( int index = 0; index < cnt; ++index )
					{
						__CMaintenance_SinkHelper o = (__CMaintenance_SinkHelper) m_aEventSinkHelpers[index];
						if ( o.m_SetPayCashConfigDelegate != null && o.m_SetPayCashConfigDelegate.Equals(handler) )
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(o.m_dwCookie);
							if ( cnt <= 1 ) 
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Same pattern as add_BeginMaint. The handler receives the ref bool that the COM object
		/// passes to ShutdownMonitor.
		/// </summary>
		public void add_ShutdownMonitor(__CMaintenance_ShutdownMonitorEventHandler handler)
		{
			lock(this)
			{
				if ( m_ConnectionPoint == null )
					Init();

				__CMaintenance_SinkHelper _SinkHelper = new __CMaintenance_SinkHelper();
				m_ConnectionPoint.Advise(_SinkHelper, out _SinkHelper.m_dwCookie);
				_SinkHelper.m_ShutdownMonitorDelegate = handler;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}
		/// <summary>
		/// Same search and release logic as remove_BeginMaint, keyed on the ShutdownMonitor slot.
		/// </summary>
		public void remove_ShutdownMonitor(__CMaintenance_ShutdownMonitorEventHandler handler)
		{
			lock(this)
			{
				if ( m_aEventSinkHelpers != null )
				{
					int cnt = m_aEventSinkHelpers.Count;
					for ( int index = 0; index < cnt; ++index )
					{
						__CMaintenance_SinkHelper o = (__CMaintenance_SinkHelper) m_aEventSinkHelpers[index];
						if ( o.m_ShutdownMonitorDelegate != null && o.m_ShutdownMonitorDelegate.Equals(handler) )
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(o.m_dwCookie);
							if ( cnt <= 1 ) 
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The explicit interface events send += to the add methods and -= to the remove methods,
		/// so subscriptions made through __CMaintenance_Event go through the connection point logic
		/// above.
		/// </summary>
		event __CMaintenance_BeginMaintEventHandler __CMaintenance_Event.BeginMaint
		{
			add { add_BeginMaint(value); }
			remove { remove_BeginMaint(value); }
		}
		event __CMaintenance_EndMaintEventHandler __CMaintenance_Event.EndMaint
		{
			add { add_EndMaint(value); }
			remove { remove_EndMaint(value); }
		}
		event __CMaintenance_ShutdownWindowsEventHandler __CMaintenance_Event.ShutdownWindows
		{
			add { add_ShutdownWindows(value); }
			remove { remove_ShutdownWindows(value); }
		}
		event __CMaintenance_ShowOtherOptionsEventHandler __CMaintenance_Event.ShowOtherOptions
		{
			add { add_ShowOtherOptions(value); }
			remove { remove_ShowOtherOptions(value); }
		}
		event __CMaintenance_SetPayCashConfigEventHandler __CMaintenance_Event.SetPayCashConfig
		{
			add { add_SetPayCashConfig(value); }
			remove { remove_SetPayCashConfig(value); }
		}
		event __CMaintenance_ShutdownMonitorEventHandler __CMaintenance_Event.ShutdownMonitor
		{
			add { add_ShutdownMonitor(value); }
			remove { remove_ShutdownMonitor(value); }
		}

		/// <summary>
		/// The object must implement IConnectionPointContainer, or the cast throws
		/// InvalidCastException. No COM call is made until the first handler is added.
		/// </summary>
		public __CMaintenance_EventProvider(object obj)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) obj;
		}
		/// <summary>
		/// Dispose only suppresses finalization. Sinks are unadvised and the connection point is
		/// released only as handlers are removed.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Joins the method interface and the event interface. The CoClass attribute lets C# code write
	/// new CMaintenance() and get a CMaintenanceClass instance.
	/// </summary>
	[ComImport, Guid("7314E350-7A21-4E04-B491-56C621A2EA7F"), CoClass(typeof(CMaintenanceClass))]
	public interface CMaintenance : _CMaintenance, __CMaintenance_Event
	{
	}

	/// <summary>
	/// ComEventInterface ties these events to the outgoing interface __CMaintenance and to the
	/// provider class above, which the runtime uses to handle subscriptions.
	/// </summary>
	[ComEventInterface(typeof(__CMaintenance), typeof(__CMaintenance_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __CMaintenance_Event
	{
		event __CMaintenance_BeginMaintEventHandler BeginMaint;
		event __CMaintenance_EndMaintEventHandler EndMaint;
		event __CMaintenance_ShutdownWindowsEventHandler ShutdownWindows;
		event __CMaintenance_ShowOtherOptionsEventHandler ShowOtherOptions;
		event __CMaintenance_SetPayCashConfigEventHandler SetPayCashConfig;
		event __CMaintenance_ShutdownMonitorEventHandler ShutdownMonitor;
	}

	/// <summary>
	/// Creating this class creates the COM object with this class ID. ComSourceInterfaces names
	/// __CMaintenance as its outgoing interface; the list in that string is separated and ended by
	/// null characters. The extern InternalCall members have no managed body, and the runtime
	/// forwards calls on them to the COM object.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("BFC381AA-56E2-4C4A-AAEC-4E71A62E87F3"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("NewMaintenance.__CMaintenance\0\0")]
	public class CMaintenanceClass : _CMaintenance, CMaintenance, __CMaintenance_Event
	{
		/// <summary>
		/// Strings returned by these methods are marshaled from BSTRs.
		/// </summary>
		[DispId(1610809401), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetError();

		[DispId(1610809402), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetError();

		[DispId(1610809403), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCurrentUser();

		[DispId(1610809404), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCurrentMaintLanguage();

		[DispId(1610809405), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentAccessLevel();

		/// <summary>
		/// The three arrays are SAFEARRAYs of VARIANT passed in both directions, so the COM side
		/// can fill them or replace them. bMaintProd is passed in only.
		/// </summary>
		[DispId(1610809406), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetStatusStocks([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array strProductName, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array strProductStock, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array nProductStatus, [In] bool bMaintProd);

		/// <summary>
		/// Three SAFEARRAYs of VARIANT are passed in both directions, and the int result comes from
		/// the COM object.
		/// </summary>
		[DispId(1610809407), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int SetClientStatus([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array astrKey, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array astrValue, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array anLevelStatus);

		[DispId(1610809408), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReturnFromOtherOptions();

		[DispId(1610809409), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMaintTimeOut([In] int nTimeOut);

		/// <summary>
		/// The two strings are passed as BSTRs and pb_Port as a single byte. The int result is
		/// passed through from the COM object as is.
		/// </summary>
		[DispId(1610809410), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int InitMaint([In, MarshalAs(UnmanagedType.BStr)] string pstr_BusServer, [In, MarshalAs(UnmanagedType.BStr)] string pstr_ServerCom, [In] byte pb_Port);

		[DispId(1610809411), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ConfigClientMaint([In] bool bClientMaint);

		[DispId(1610809412), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ConfigMaint([In, MarshalAs(UnmanagedType.BStr)] string strLanguage, [In, MarshalAs(UnmanagedType.BStr)] string strSerial, [In, MarshalAs(UnmanagedType.BStr)] string strEntity, [In, MarshalAs(UnmanagedType.BStr)] string strCurPrinterSymbol, [In, MarshalAs(UnmanagedType.BStr)] string strCurScreenSymbol, [In] short nCurPosition, [In] short nCurDecimals, [In] byte byDateType, [In] bool bClientMaint);

		[DispId(1610809413), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int AddModule([In] int pl_ModType, [In] byte pb_Add, [In, MarshalAs(UnmanagedType.BStr)] string pstr_Server, [In] byte pb_Port, [In] byte pb_Type);

		[DispId(1610809414), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int InitModules();

		/// <summary>
		/// strVersion is an in/out BSTR, so the COM side writes the version text back through the
		/// parameter, separately from the int return value.
		/// </summary>
		[DispId(1610809476), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetVersion([In, Out, MarshalAs(UnmanagedType.BStr)] ref string strVersion);

		/// <summary>
		/// These events are extern, so subscriptions are handled through the event interface and
		/// the provider it names.
		/// </summary>
		public virtual extern event __CMaintenance_BeginMaintEventHandler BeginMaint;
		public virtual extern event __CMaintenance_EndMaintEventHandler EndMaint;
		public virtual extern event __CMaintenance_ShutdownWindowsEventHandler ShutdownWindows;
		public virtual extern event __CMaintenance_ShowOtherOptionsEventHandler ShowOtherOptions;
		public virtual extern event __CMaintenance_SetPayCashConfigEventHandler SetPayCashConfig;
		public virtual extern event __CMaintenance_ShutdownMonitorEventHandler ShutdownMonitor;
	}

	/// <summary>
	/// Declares the same methods with the same dispatch IDs as CMaintenanceClass.
	/// </summary>
	[ComImport, Guid("EC7AF66D-93BE-4A34-98C6-BAF6D8129DC4"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface CMaintenance___v0
	{
		[DispId(1610809401), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetError();

		[DispId(1610809402), MethodImpl(MethodImplOptions.InternalCall)]
		void ResetError();

		[DispId(1610809403), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCurrentUser();

		[DispId(1610809404), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCurrentMaintLanguage();

		[DispId(1610809405), MethodImpl(MethodImplOptions.InternalCall)]
		int GetCurrentAccessLevel();

		/// <summary>
		/// These ref Array parameters carry no SafeArray subtype attribute, so default marshaling
		/// applies, unlike the VT_VARIANT form declared in CMaintenanceClass.
		/// </summary>
		[DispId(1610809406), MethodImpl(MethodImplOptions.InternalCall)]
		void GetStatusStocks([In, Out] ref Array strProductName, [In, Out] ref Array strProductStock, [In, Out] ref Array nProductStatus, [In] bool bMaintProd);

		[DispId(1610809407), MethodImpl(MethodImplOptions.InternalCall)]
		int SetClientStatus([In, Out] ref Array astrKey, [In, Out] ref Array astrValue, [In, Out] ref Array anLevelStatus);

		[DispId(1610809408), MethodImpl(MethodImplOptions.InternalCall)]
		void ReturnFromOtherOptions();

		[DispId(1610809409), MethodImpl(MethodImplOptions.InternalCall)]
		void SetMaintTimeOut([In] int nTimeOut);

		[DispId(1610809410), MethodImpl(MethodImplOptions.InternalCall)]
		int InitMaint([In, MarshalAs(UnmanagedType.BStr)] string pstr_BusServer, [In, MarshalAs(UnmanagedType.BStr)] string pstr_ServerCom, [In] byte pb_Port);

		[DispId(1610809411), MethodImpl(MethodImplOptions.InternalCall)]
		int ConfigClientMaint([In] bool bClientMaint);

		[DispId(1610809412), MethodImpl(MethodImplOptions.InternalCall)]
		int ConfigMaint([In, MarshalAs(UnmanagedType.BStr)] string strLanguage, [In, MarshalAs(UnmanagedType.BStr)] string strSerial, [In, MarshalAs(UnmanagedType.BStr)] string strEntity, [In, MarshalAs(UnmanagedType.BStr)] string strCurPrinterSymbol, [In, MarshalAs(UnmanagedType.BStr)] string strCurScreenSymbol, [In] short nCurPosition, [In] short nCurDecimals, [In] byte byDateType, [In] bool bClientMaint);

		[DispId(1610809413), MethodImpl(MethodImplOptions.InternalCall)]
		int AddModule([In] int pl_ModType, [In] byte pb_Add, [In, MarshalAs(UnmanagedType.BStr)] string pstr_Server, [In] byte pb_Port, [In] byte pb_Type);

		[DispId(1610809414), MethodImpl(MethodImplOptions.InternalCall)]
		int InitModules();

		/// <summary>
		/// Same in/out BSTR contract as GetVersion in CMaintenanceClass.
		/// </summary>
		[DispId(1610809476), MethodImpl(MethodImplOptions.InternalCall)]
		int GetVersion([In, Out, MarshalAs(UnmanagedType.BStr)] ref string strVersion);
	}
}
