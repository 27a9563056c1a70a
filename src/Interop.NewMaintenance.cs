/*
 * Declares the managed view of a COM maintenance component: one dual interface that the program
 * calls into, and one dispatch-only event interface, with matching delegate types, through which
 * the component calls back. None of the methods has a managed body. The runtime routes each call
 * to the COM object, so the names, parameter types, marshaling attributes and dispatch IDs form a
 * binary contract with the component's type library. Callers hold an object implementing
 * _CMaintenance and invoke its methods. Notifications arrive as the event methods of
 * __CMaintenance, and each one has a delegate here with the same parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable

namespace NewMaintenance
{
    /// <summary>
    /// The GUID is the interface ID the runtime uses in QueryInterface, so changing it makes the
    /// cast to this interface fail on the COM object. With no InterfaceTypeAttribute the interface
    /// is treated as dual and calls go through the vtable. The members must therefore stay in this
    /// declaration order, because slot positions follow it.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("7314E350-7A21-4E04-B491-56C621A2EA7F")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface _CMaintenance
    {
        /// <summary>
        /// No member of this interface uses PreserveSig, so a failing HRESULT from the component is
        /// raised as an exception. The BSTR returned here is the method's retval, converted to a
        /// managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string GetError();

        [global::System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ResetError();

        [global::System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string GetCurrentUser();

        [global::System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string GetCurrentMaintLanguage();

        /// <summary>
        /// The runtime consumes the HRESULT, so the int returned is the component's retval value
        /// and not a status code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetCurrentAccessLevel();

        /// <summary>
        /// Each of the three arrays is passed by reference as a SAFEARRAY of VARIANTs. Elements
        /// arrive as boxed objects, and the component may replace an array, leaving the caller's
        /// variable pointing to the returned one. The bool is marshaled as a VARIANT_BOOL, the
        /// default for COM interface methods.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetStatusStocks([In, Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_VARIANT)] ref global::System.Array strProductName, [In, Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_VARIANT)] ref global::System.Array strProductStock, [In, Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_VARIANT)] ref global::System.Array nProductStatus, [In] bool bMaintProd);

        /// <summary>
        /// Uses the same marshaling as GetStatusStocks: three in/out VARIANT arrays that may come
        /// back replaced. The int result is the component's return value, not the HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809407)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int SetClientStatus([In, Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_VARIANT)] ref global::System.Array astrKey, [In, Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_VARIANT)] ref global::System.Array astrValue, [In, Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_VARIANT)] ref global::System.Array anLevelStatus);

        [global::System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ReturnFromOtherOptions();

        [global::System.Runtime.InteropServices.DispIdAttribute(1610809409)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetMaintTimeOut([In] int nTimeOut);

        /// <summary>
        /// The two strings are marshaled as BSTRs and the port as a single byte. A managed int
        /// above 255 can only be passed through a cast, which drops its upper bits.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int InitMaint([In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pstr_BusServer, [In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pstr_ServerCom, [In] byte pb_Port);

        [global::System.Runtime.InteropServices.DispIdAttribute(1610809411)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int ConfigClientMaint([In] bool bClientMaint);

        /// <summary>
        /// Nine arguments are marshaled in order: five BSTRs, two 16-bit shorts, a byte and a
        /// VARIANT_BOOL. Their order and widths must match the type library entry, because the
        /// vtable call passes them positionally.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809412)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int ConfigMaint([In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strLanguage, [In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strSerial, [In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strEntity, [In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strCurPrinterSymbol, [In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strCurScreenSymbol, [In] short nCurPosition, [In] short nCurDecimals, [In] byte byDateType, [In] bool bClientMaint);

        /// <summary>
        /// The module type crosses as a 32-bit int, while the add flag, port and type are single
        /// bytes, so each must fit in 0 to 255.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809413)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int AddModule([In] int pl_ModType, [In] byte pb_Add, [In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pstr_Server, [In] byte pb_Port, [In] byte pb_Type);

        [global::System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int InitModules();

        /// <summary>
        /// This dispatch ID does not continue the run used by the preceding members and must be
        /// kept as declared, because late-bound callers look the method up by it. strVersion is
        /// in/out, so the caller's string is sent and then replaced by the one the component writes
        /// back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809476)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetVersion([In, Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string strVersion);
    }

    /// <summary>
    /// InterfaceIsIDispatch makes this a pure dispinterface. Calls arrive through IDispatch::Invoke
    /// keyed by the dispatch IDs below, so those IDs, not member order, tie each method to the
    /// event the component fires.
    /// </summary>
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("E16128AD-E449-4568-8155-047DC190B985")]
    public interface __CMaintenance
    {
        /// <summary>
        /// PreserveSig keeps each event signature exactly as declared, without the
        /// HRESULT-to-exception rewriting applied on _CMaintenance.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void BeginMaint();

        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EndMaint();

        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShutdownWindows();

        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowOtherOptions();

        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetPayCashConfig();

        /// <summary>
        /// This is the only event with a parameter. bShutdown is passed by reference, so a sink can
        /// change it and the component sees the new value after the call returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShutdownMonitor([In, Out] ref bool bShutdown);
    }

    /// <summary>
    /// These delegate types are for sinks of __CMaintenance events and are hidden from COM. Each
    /// mirrors one event method's parameter list, here the parameterless BeginMaint.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CMaintenance_BeginMaintEventHandler();

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CMaintenance_EndMaintEventHandler();

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CMaintenance_SetPayCashConfigEventHandler();

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CMaintenance_ShowOtherOptionsEventHandler();

    /// <summary>
    /// The ref parameter lets a handler write a value back, matching ShutdownMonitor's in/out
    /// argument.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CMaintenance_ShutdownMonitorEventHandler([In, Out] ref bool bShutdown);

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __CMaintenance_ShutdownWindowsEventHandler();
}

#pragma warning restore
