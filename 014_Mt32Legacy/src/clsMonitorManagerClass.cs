/*
 * Declares a runtime-callable wrapper for a COM coclass. Creating a clsMonitorManagerClass makes
 * the runtime activate the COM object registered under the class's GUID. None of the methods has a
 * managed body, so each call is forwarded through the implemented interfaces to the server's code.
 * Data crosses the boundary only as the marshaling attributes allow: strings as BSTRs, records by
 * reference, typed arrays as SAFEARRAYs of records, and object parameters as VARIANTs. The class
 * declares no fields, so any state that links one call to the next lives inside the COM object,
 * not on the managed side.
 */
namespace Mt32Legacy {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport together with the Guid makes that GUID the CLSID the runtime activates on
    /// construction, so it must match the registered server or the constructor throws.
    /// TypeLibType(2) is the creatable flag from the type library. ClassInterface None means no
    /// class interface is generated for this type; callers reach the members through
    /// _clsMonitorManager and clsMonitorManager, whose slots these methods fill.
    /// </summary>
    [ComImport()]
    [Guid("85DD40F6-5600-433A-82D8-0A5FBD092F39")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    public class clsMonitorManagerClass : _clsMonitorManager, clsMonitorManager {
        /// <summary>
        /// The DispId is the dispatch identifier a late-bound IDispatch caller uses to find this
        /// member, so every number here has to match the server's type library; editing or swapping
        /// one sends calls to the wrong member. The extern InternalCall form means the runtime
        /// routes the call. A bool result travels as a COM VARIANT_BOOL, and any nonzero value
        /// converts to true.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ConvertDB_V402toV403();

        /// <summary>
        /// This takes no arguments, so the bool it returns depends only on state held inside the
        /// COM object.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Check_Exist_Ver402Database();

        /// <summary>
        /// A C# int is the 32-bit COM long, so the count can't exceed Int32.MaxValue on this side.
        /// </summary>
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Get_RequestID_Count();

        /// <summary>
        /// A BStr In string is copied into a BSTR for the call only, and any change the server
        /// makes is not seen by the caller; a null string goes across as a null BSTR.
        /// </summary>
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetCustomerNo([MarshalAs(UnmanagedType.BStr)] [In()] string strCustomerName);

        /// <summary>
        /// The second argument is ref and In/Out, so its current text goes to the server and
        /// whatever BSTR the server leaves there replaces the caller's string on return. C# also
        /// requires the variable to be assigned before the call.
        /// </summary>
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Import16bitMonitorData([MarshalAs(UnmanagedType.BStr)] [In()] string strImportFilename, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strImportedRequestID);

        /// <summary>
        /// Void with no parameters: the only visible effect is inside the COM object. A failing
        /// HRESULT from the server surfaces as a managed exception, not as a return value.
        /// </summary>
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init_G50_Online();

        /// <summary>
        /// The int result is whatever 32-bit value the server returns; the wrapper adds no check or
        /// mapping of its own.
        /// </summary>
        [DispId(1610809360)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ReceiveXmlMail();

        /// <summary>
        /// Set_DebugMode and Get_DebugMode form a pair by name only. Whether the getter reflects
        /// the last value passed here is decided by the server.
        /// </summary>
        [DispId(1610809361)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_DebugMode([In()] bool blnDebugModeSet);

        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Get_DebugMode();

        /// <summary>
        /// The address is passed as an In-only BSTR; the wrapper does not check its format, so any
        /// text reaches the server as given.
        /// </summary>
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_G50SmtpServerIp([MarshalAs(UnmanagedType.BStr)] [In()] string strSmtpServerIP);

        /// <summary>
        /// The bool goes across as a VARIANT_BOOL, so true becomes -1 and false becomes 0 on the
        /// COM side.
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_MnetXmlMode([In()] bool blnMNET_XML_ModeOnOff);

        /// <summary>
        /// This has no parameters and no result, so a caller can only observe its effect through
        /// the server.
        /// </summary>
        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowTest();

        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Shutdown_SMTPServer();

        /// <summary>
        /// The user type is an In-only string, and the bool answer is computed entirely by the
        /// server.
        /// </summary>
        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Check_MaintetoolCanUse([MarshalAs(UnmanagedType.BStr)] [In()] string strUserType);

        /// <summary>
        /// The result is a 4-byte float, so a value such as 4.03 comes back only as the nearest
        /// single-precision number. Compare it with a tolerance, not with ==.
        /// </summary>
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern float Check_MTDXfileVersion([MarshalAs(UnmanagedType.BStr)] [In()] string strMTDXFilename);

        /// <summary>
        /// CheckMTDFileVersion and CheckEDDFileVersion share this shape: a file name in, a bool
        /// out. A caller learns nothing about why a false result came back.
        /// </summary>
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CheckMTDFileVersion([MarshalAs(UnmanagedType.BStr)] [In()] string strMTDFilename);

        [DispId(1610809370)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CheckEDDFileVersion([MarshalAs(UnmanagedType.BStr)] [In()] string strEDDFilename);

        /// <summary>
        /// A System.DateTime result is marshaled from an OLE Automation DATE, which is a double
        /// counting days. Its precision and range are those of DATE, not of DateTime ticks.
        /// </summary>
        [DispId(1610809371)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.DateTime Get_LastCommRcvDateTime();

        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Get_DatabaseFull();

        /// <summary>
        /// The int is returned as the server computes it; what each value means is defined by the
        /// server.
        /// </summary>
        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Get_ErrorOfManagerInitialize();

        /// <summary>
        /// The record is passed by reference In/Out. The struct's fields go to the server and are
        /// copied back after the call, so the layout of Mt32DataType.DatabaseObjectType must match
        /// the server's record type.
        /// </summary>
        [DispId(1610809374)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_SQLServerInfo([In()] [Out()] ref Mt32DataType.DatabaseObjectType objDatabase);

        /// <summary>
        /// All three strings are In/Out BSTRs, so the server writes each one back into the caller's
        /// variables. Each one needs an initial value before the call.
        /// </summary>
        [DispId(1610809375)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetWindowsOS([MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strOSVersion, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strBuildNo, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strPlatform);

        /// <summary>
        /// Both arguments and the result are VARIANTs, marshaled as UnmanagedType.Struct. Because
        /// the arguments are ref, the server may hand back a different variant type, so the CLR
        /// type in the caller's object can change across the call. A VT_EMPTY result arrives as
        /// null.
        /// </summary>
        [DispId(1610809376)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object Init_ModemConnection([MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object intMnConvType, [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object intMnConvCommPort);

        /// <summary>
        /// The result is a VARIANT converted to object, so callers must test its runtime type
        /// before casting it.
        /// </summary>
        [DispId(1610809377)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object Modem_end();

        /// <summary>
        /// The port is a 16-bit short passed by value. intModemOption is In/Out, so the server can
        /// change the caller's option value.
        /// </summary>
        [DispId(1610809378)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void modem_start([In()] short intPortNo, [MarshalAs(UnmanagedType.BStr)] [In()] string Tel_No, [In()] [Out()] ref short intModemOption);

        /// <summary>
        /// This takes no arguments and returns nothing, so any settings it changes stay inside the
        /// COM object.
        /// </summary>
        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenModemSettingDialog();

        /// <summary>
        /// Truncate_TransactionLog and Shrink_Database both take no arguments and return nothing.
        /// The only way to see an outcome is an exception raised from a failing HRESULT.
        /// </summary>
        [DispId(1610809380)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Truncate_TransactionLog();

        [DispId(1610809381)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Shrink_Database();

        /// <summary>
        /// Get_IncidentSetLog and Put_IncidentSetLog take the same struct by In/Out ref. Even the
        /// Put call can therefore hand back a modified Mt32DataType.IncidentSet.
        /// </summary>
        [DispId(1610809382)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_IncidentSetLog([In()] [Out()] ref Mt32DataType.IncidentSet PrevIncidentSet);

        /// <summary>
        /// The COM port is an In/Out short, so the value chosen on the server side replaces the
        /// caller's variable. The bool result is reported separately.
        /// </summary>
        [DispId(1610809383)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool OpenModemConnectDialog([In()] [Out()] ref short intCommPort);

        [DispId(1610809384)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Put_IncidentSetLog([In()] [Out()] ref Mt32DataType.IncidentSet PrevIncidentSet);

        /// <summary>
        /// The Optional bool can be left out by a C# caller, which then passes false.
        /// </summary>
        [DispId(1610809385)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ResetAll_MnetIncidentMonSet([Optional()] [In()] bool blnDispMsgFlag);

        /// <summary>
        /// The two Array parameters carry no element-type attribute, so their content is whatever
        /// the caller's arrays hold. Because they are ref, the caller's variables can refer to
        /// different arrays after the call.
        /// </summary>
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Send_IncidentSetting([In()] [Out()] ref System.Array strIncidentPriority, [In()] [Out()] ref System.Array strIncidentCode, [In()] [Out()] ref Mt32DataType.MoniInforType MonInfor);

        /// <summary>
        /// The DateTime goes across as an OLE DATE. The record number is a 32-bit int and the flag
        /// is a VARIANT_BOOL, and all four are input only.
        /// </summary>
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_MonitorStartRecord([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] System.DateTime dteTxDateTime, [In()] int lngMoniRecordNo, [In()] bool blnRcvCommandCache);

        /// <summary>
        /// The request id is an In-only BSTR, so the server keeps its own copy and the caller's
        /// string is unaffected.
        /// </summary>
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_OperationMonitorRequestID([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// The switch is a single VARIANT_BOOL input, and there is no result to show whether the
        /// change took effect.
        /// </summary>
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_SMTPServerOnOff([In()] bool blnSMTPswith);

        /// <summary>
        /// No arguments: the buffer this acts on belongs entirely to the COM object.
        /// </summary>
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear_SMTPServer_RcvBuffer();

        /// <summary>
        /// The Optional int can be omitted in C#, and the value 0 is then passed.
        /// </summary>
        [DispId(1610809391)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RestartSQLServer([Optional()] [In()] int lngCheckFreeMemoryBytes);

        /// <summary>
        /// The date is required and converted to an OLE DATE. The Optional bool after it can be
        /// omitted and then arrives as false.
        /// </summary>
        [DispId(1610809392)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete_NonMonitor_RequestID([In()] System.DateTime dteClearDate, [Optional()] [In()] bool blnAllDataClearFlag);

        /// <summary>
        /// SafeArray with VT_RECORD and a user-defined subtype means the array must hold
        /// Mt32DataType.UnitInforType elements, marshaled as COM records. The record type must be
        /// known to the server's type library for the marshaler to describe it.
        /// </summary>
        [DispId(1610809393)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_G50UnitAttribute([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] [In()] [Out()] ref System.Array UnitInfor);

        /// <summary>
        /// Get_G50UnitAttributeA takes nothing and returns nothing, while
        /// Get_G50UnitAttributeA_Status below takes the record array. Any result reaches the caller
        /// only through that second method's array.
        /// </summary>
        [DispId(1610809394)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_G50UnitAttributeA();

        /// <summary>
        /// The UnitInfor array is In/Out, so after the call the caller's variable holds whatever
        /// record array the server returned.
        /// </summary>
        [DispId(1610809395)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_G50UnitAttributeA_Status([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] [In()] [Out()] ref System.Array UnitInfor);

        /// <summary>
        /// Two arrays travel together here: an untyped one first, then a typed UnitInforType record
        /// array. Both are ref, so either can come back replaced.
        /// </summary>
        [DispId(1610809396)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_G50UnitAttribute_All([In()] [Out()] ref System.Array intICTbl, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] [In()] [Out()] ref System.Array UnitInfor);

        [DispId(1610809397)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_G50UnitAttributeCode([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] [In()] [Out()] ref System.Array UnitInfor);

        /// <summary>
        /// The first array is untyped and the second must hold Mt32DataType.typFreeContact records;
        /// both are In/Out.
        /// </summary>
        [DispId(1610809398)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_G50FreeContactCondition([In()] [Out()] ref System.Array intAddress, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typFreeContact))] [In()] [Out()] ref System.Array udtFreeContact);

        /// <summary>
        /// The error type is a 16-bit short, so only values from -32768 to 32767 can be passed.
        /// </summary>
        [DispId(1610809399)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete_G50ErrHistry([In()] short intErrType);

        /// <summary>
        /// The request id is an In-only BSTR, and no result tells the caller whether any data was
        /// removed.
        /// </summary>
        [DispId(1610809400)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete_MonitorData([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// ExportMonitorData and ExportMonitorData3 have identical signatures. Only their DispIds
        /// separate them, so a late-bound caller must use the right id.
        /// </summary>
        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ExportMonitorData([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.BStr)] [In()] string strExportFilename);

        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ExportMonitorData3([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.BStr)] [In()] string strExportFilename);

        /// <summary>
        /// The record array comes first and is In/Out. The request id after it is input only.
        /// </summary>
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_G50ErrHistory([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.ErrorHistory))] [In()] [Out()] ref System.Array ErrHist, [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// The XML text goes in as a BSTR, and the UnitInforType record array is written back to
        /// the caller. The bool result is separate from the array contents.
        /// </summary>
        [DispId(1610809404)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Get_UnitInfoFromXML([MarshalAs(UnmanagedType.BStr)] [In()] string strRcvXML, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] [In()] [Out()] ref System.Array UnitInfor);

        /// <summary>
        /// The third parameter is an Optional In/Out string. intVersion defaults to 1 when left
        /// out, and as a short it cannot carry values above 32767.
        /// </summary>
        [DispId(1610809405)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ImportMonitorData([MarshalAs(UnmanagedType.BStr)] [In()] string strImportFilename, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strImportedRequestID, [MarshalAs(UnmanagedType.BStr)] [Optional()] [In()] [Out()] ref string strMoniType, [In()] short intVersion = 1);

        /// <summary>
        /// The id is input only, while the record array is ref, so the server may return a changed
        /// array to the caller.
        /// </summary>
        [DispId(1610809406)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Regist_NewRequestID_UnitInfor([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] [In()] [Out()] ref System.Array UnitInfor);

        /// <summary>
        /// Both values are output through In/Out refs, a state code as a short and a text as a
        /// BSTR.
        /// </summary>
        [DispId(1610809407)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_DialupState([In()] [Out()] ref short intDialupStateCd, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strDialupStateInf);

        /// <summary>
        /// The group number is passed by value. The Mt32DataType.DriveOperateSetting record is
        /// passed by ref and returned, and the bool result is separate.
        /// </summary>
        [DispId(1610809408)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Get_GroupOperate([In()] short intGroup, [In()] [Out()] ref Mt32DataType.DriveOperateSetting DrvoprtSet);

        /// <summary>
        /// The XML string is input only, so the server's judgement comes back solely as the bool.
        /// </summary>
        [DispId(1610809409)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Check_Response([MarshalAs(UnmanagedType.BStr)] [In()] string strResponseXML);

        /// <summary>
        /// The port number is a short passed by value, and the bool result is computed entirely by
        /// the server.
        /// </summary>
        [DispId(1610809410)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CheckCommPort([In()] short intCommPort);

        /// <summary>
        /// This takes no arguments, so only the bool result reports the outcome of the call.
        /// </summary>
        [DispId(1610809411)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool HangUp_DialUpNetwork();

        /// <summary>
        /// The UnitState record array and an untyped array are both In/Out. The trailing Optional
        /// ref bool can be omitted, and the short result is separate from these outputs.
        /// </summary>
        [DispId(1610809412)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Get_OfflineUnitData([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitState))] [In()] [Out()] ref System.Array UnitState, [In()] [Out()] ref System.Array MonUnitAdrs, [Optional()] [In()] [Out()] ref bool blnJudgeTrendFlg);

        /// <summary>
        /// The short result and the MoniInforType record both come back from the server for the
        /// given request id.
        /// </summary>
        [DispId(1610809413)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Get_OfflineMoniInforData([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] [Out()] ref Mt32DataType.MoniInforType MoniInfor);

        /// <summary>
        /// The Optional string can be omitted, and then null is passed, which crosses as a null
        /// BSTR.
        /// </summary>
        [DispId(1610809414)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Delete_AllRequestID([Optional()] [MarshalAs(UnmanagedType.BStr)] [In()] string strDeteleRequestID);

        /// <summary>
        /// The single id is input only, and the bool result is returned by the server.
        /// </summary>
        [DispId(1610809415)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Delete_RequestID([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// A BStr return is copied into a managed string, and the marshaler frees the server's
        /// BSTR. The caller therefore owns a plain string with no COM lifetime attached.
        /// </summary>
        [DispId(1610809416)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Get_IpAddress();

        /// <summary>
        /// Get_PrevConnect_G50IpAddress and Get_PrevConnect_MnConverterCOM return a string and a
        /// short respectively. Their Put_Connect_ counterparts below accept the same types.
        /// </summary>
        [DispId(1610809417)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Get_PrevConnect_G50IpAddress();

        [DispId(1610809418)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Get_PrevConnect_MnConverterCOM();

        /// <summary>
        /// Although named Put, this returns a VARIANT as object, so the result may be null or of
        /// any automation type.
        /// </summary>
        [DispId(1610809419)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object Put_Connect_G50IpAddress([MarshalAs(UnmanagedType.BStr)] [In()] string strG50IP);

        /// <summary>
        /// The COM port is a 16-bit short passed by value, and nothing is returned.
        /// </summary>
        [DispId(1610809420)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Put_Connect_MnConverterCOM([In()] short intComPort);

        /// <summary>
        /// The record is returned by value, so the caller receives a copy of the struct with no
        /// link back to the server's data.
        /// </summary>
        [DispId(1610809421)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Mt32DataType.PopServerInforType Get_PopServerInfor();

        /// <summary>
        /// The same record type is passed by In/Out ref, so the server may also alter the caller's
        /// copy.
        /// </summary>
        [DispId(1610809422)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Put_PopServerInfor([In()] [Out()] ref Mt32DataType.PopServerInforType PopServerInfor);

        /// <summary>
        /// Three untyped arrays go in by ref and may be replaced on return; a string result comes
        /// back as well. The request id is Optional and is passed as null when omitted.
        /// </summary>
        [DispId(1610809423)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string MultiPollingMNET([In()] [Out()] ref System.Array intTxDA, [In()] [Out()] ref System.Array strTxFrame, [In()] [Out()] ref System.Array strRxFrame, [Optional()] [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// MultiPollingMnetA has the same arrays as MultiPollingMNET but requires the request id.
        /// It also returns a string.
        /// </summary>
        [DispId(1610809424)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string MultiPollingMnetA([In()] [Out()] ref System.Array intTxDA, [In()] [Out()] ref System.Array strTxFrame, [In()] [Out()] ref System.Array strRxFrame, [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// A single In/Out array is the only channel for data from this call.
        /// </summary>
        [DispId(1610809425)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MultiPollingMnetA_Status([In()] [Out()] ref System.Array strRxFrames);

        /// <summary>
        /// MultiPollingMNETbyXML and MultiPollingMnetXmlA repeat the shapes of MultiPollingMNET and
        /// MultiPollingMnetA: the first has an optional id, the second a required one.
        /// </summary>
        [DispId(1610809426)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string MultiPollingMNETbyXML([In()] [Out()] ref System.Array intTxDA, [In()] [Out()] ref System.Array strTxFrame, [In()] [Out()] ref System.Array strRxFrame, [Optional()] [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        [DispId(1610809427)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string MultiPollingMnetXmlA([In()] [Out()] ref System.Array intTxDA, [In()] [Out()] ref System.Array strTxFrame, [In()] [Out()] ref System.Array strRxFrame, [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// The address and contact number are shorts and the operation is a VARIANT_BOOL, all by
        /// value. The bool result comes from the server.
        /// </summary>
        [DispId(1610809428)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Set_G50FreeContactOperation([In()] short intAddress, [In()] short intContactNo, [In()] bool blnOperation);

        /// <summary>
        /// Leaving the Optional bool out passes false.
        /// </summary>
        [DispId(1610809429)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_ForcedTerminateMode([Optional()] [In()] bool blnTerminateMode);

        /// <summary>
        /// The mail text goes in as one BSTR, and the short result is the server's return code.
        /// </summary>
        [DispId(1610809430)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Put_MonDataFromReceiveMail([MarshalAs(UnmanagedType.BStr)] [In()] string strMailMessageData);

        /// <summary>
        /// This has no arguments or result, so it acts only on state the COM object already holds.
        /// </summary>
        [DispId(1610809431)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CommitTransaction();

        /// <summary>
        /// The entry name, user and password are all In-only BSTRs. The bool result is the only
        /// feedback from the server.
        /// </summary>
        [DispId(1610809432)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Put_RasUserPassword([MarshalAs(UnmanagedType.BStr)] [In()] string strRasEntryname, [MarshalAs(UnmanagedType.BStr)] [In()] string strRasUserName, [MarshalAs(UnmanagedType.BStr)] [In()] string strRasPassword);

        /// <summary>
        /// In Get_MailInforLog both strings and the array are In/Out. In Put_MailInforLog below the
        /// strings are input only, but the array is still passed by ref.
        /// </summary>
        [DispId(1610809433)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_MailInforLog([In()] short intLogType, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strMailFrom, [In()] [Out()] ref System.Array strMailTo, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strSmtpSeverIP);

        [DispId(1610809434)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Put_MailInforLog([In()] short intLogType, [MarshalAs(UnmanagedType.BStr)] [In()] string strMailFrom, [In()] [Out()] ref System.Array strMailTo, [MarshalAs(UnmanagedType.BStr)] [In()] string strSmtpSeverIP);

        /// <summary>
        /// Both credential strings are In/Out, so they are filled in from the server into the
        /// caller's variables. The bool result is separate.
        /// </summary>
        [DispId(1610809435)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Get_RasUserPassword([MarshalAs(UnmanagedType.BStr)] [In()] string strRasEntryname, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strRasUserName, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strRasPassword);

        /// <summary>
        /// The object is converted to a VARIANT for the call. A managed string becomes VT_BSTR, so
        /// a caller may pass a string or any other automation-compatible value.
        /// </summary>
        [DispId(1610809436)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddCheckMailFromAdrs([MarshalAs(UnmanagedType.Struct)] [In()] object strMailadrs);

        /// <summary>
        /// Get_CurTxDateTimeRecordNo returns three values through refs. Set_CurTxDateTimeRecordNo
        /// below takes the same four values, all by value.
        /// </summary>
        [DispId(1610809437)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_CurTxDateTimeRecordNo([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strMoniType, [In()] [Out()] ref System.DateTime dteNow, [In()] [Out()] ref int lngBlockNumber);

        /// <summary>
        /// Both date getters return an OLE DATE converted to DateTime, so sub-millisecond detail is
        /// not preserved.
        /// </summary>
        [DispId(1610809438)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.DateTime Get_MnetTxDateTime();

        [DispId(1610809439)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.DateTime GetG_50DateTime();

        /// <summary>
        /// The MoniInforType record is filled through the ref, and the short result is the server's
        /// code.
        /// </summary>
        [DispId(1610809440)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Get_G50SystemInfor([In()] [Out()] ref Mt32DataType.MoniInforType MoniInfor);

        /// <summary>
        /// No arguments: the bool result reflects only what the server decides.
        /// </summary>
        [DispId(1610809441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Check_G50Connection();

        /// <summary>
        /// Get_MN_CurRequestID has its own DispId, separate from Get_CurRequestID further down, so
        /// the two are distinct members of the interface.
        /// </summary>
        [DispId(1610809442)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Get_MN_CurRequestID();

        /// <summary>
        /// The three connection strings are input only. The message array is In/Out, and the
        /// Optional int count passes 0 when omitted.
        /// </summary>
        [DispId(1610809443)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Get_MonDataFromPopMail([MarshalAs(UnmanagedType.BStr)] [In()] string strPopServerIpAdrs, [MarshalAs(UnmanagedType.BStr)] [In()] string strUser, [MarshalAs(UnmanagedType.BStr)] [In()] string strPassword, [In()] [Out()] ref System.Array strRcvMailMsg, [Optional()] [In()] int lngGetMailQnty);

        /// <summary>
        /// This takes the same three strings as Get_MonDataFromPopMail but no array, returning only
        /// a short.
        /// </summary>
        [DispId(1610809444)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Get_PopSpoolMailCount([MarshalAs(UnmanagedType.BStr)] [In()] string strPopServerIpAdrs, [MarshalAs(UnmanagedType.BStr)] [In()] string strUser, [MarshalAs(UnmanagedType.BStr)] [In()] string strPassword);

        /// <summary>
        /// The In/Out array is replaced with the server's list, and the short result is separate.
        /// </summary>
        [DispId(1610809445)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Get_RasEntries([In()] [Out()] ref System.Array RasEntries);

        /// <summary>
        /// The password is a VARIANT object while the other credentials are BSTRs. The domain is
        /// Optional and passes null when omitted.
        /// </summary>
        [DispId(1610809446)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Connect_DialUpNetwork([MarshalAs(UnmanagedType.BStr)] [In()] string strDialUpName, [MarshalAs(UnmanagedType.BStr)] [In()] string strDialUpUser, [MarshalAs(UnmanagedType.Struct)] [In()] object strDialUpPassword, [MarshalAs(UnmanagedType.BStr)] [In()] string strPhoneNo, [Optional()] [MarshalAs(UnmanagedType.BStr)] [In()] string strDomain);

        /// <summary>
        /// The MoniInforType record array comes back filled. The three filter strings after it are
        /// input only.
        /// </summary>
        [DispId(1610809447)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Get_RequestIDInformation([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.MoniInforType))] [In()] [Out()] ref System.Array MoniInfor, [MarshalAs(UnmanagedType.BStr)] [In()] string strMoniType, [MarshalAs(UnmanagedType.BStr)] [In()] string strAreaName, [MarshalAs(UnmanagedType.BStr)] [In()] string strCustomerName);

        /// <summary>
        /// The record is In/Out, so the server can write fields back, and the short is its result
        /// code.
        /// </summary>
        [DispId(1610809448)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Regist_NewRequestID_MoniInfor([In()] [Out()] ref Mt32DataType.MoniInforType MoniInfor);

        /// <summary>
        /// Omitting the Optional date passes default(DateTime), converted to an OLE DATE.
        /// </summary>
        [DispId(1610809449)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Repair_MoniRecordNo_TxDateTime([Optional()] [In()] System.DateTime dteUpdatedtime);

        /// <summary>
        /// Reset_ResMode and Set_ResMode take no arguments and return nothing, so their effect
        /// lives only in the COM object.
        /// </summary>
        [DispId(1610809450)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset_ResMode();

        /// <summary>
        /// The UnitState record array is ref, so the caller's array may be replaced after the call.
        /// </summary>
        [DispId(1610809451)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveMnetUnitSystemInfor([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitState))] [In()] [Out()] ref System.Array UnitStateTbl);

        /// <summary>
        /// Three ref parameters carry records and record arrays both ways. The fourth is an
        /// Optional ref VARIANT, and the string result is separate.
        /// </summary>
        [DispId(1610809452)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Send_MoniSettingToG50([In()] [Out()] ref Mt32DataType.MoniInforType MoniInfor, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] [In()] [Out()] ref System.Array UnitInfor, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.MoniCommandType))] [In()] [Out()] ref System.Array MoniCommand, [MarshalAs(UnmanagedType.Struct)] [Optional()] [In()] [Out()] ref object strSendXML);

        /// <summary>
        /// All four values here are input only, in the same order that Get_CurTxDateTimeRecordNo
        /// returns them.
        /// </summary>
        [DispId(1610809453)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_CurTxDateTimeRecordNo([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.BStr)] [In()] string strMoniType, [In()] System.DateTime dteNow, [In()] int lngBlockNumber);

        [DispId(1610809454)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Set_GroupOperate([In()] short intGroup, [In()] [Out()] ref Mt32DataType.DriveOperateSetting DrvoprtSet);

        [DispId(1610809455)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_ResMode();

        /// <summary>
        /// One BSTR goes in and one comes back as a new managed string.
        /// </summary>
        [DispId(1610809456)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Send_XML([MarshalAs(UnmanagedType.BStr)] [In()] string strSendXmlString);

        /// <summary>
        /// Receive_XML takes nothing and returns a BSTR, so everything it reports comes from the
        /// server's own state.
        /// </summary>
        [DispId(1610809457)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Receive_XML();

        [DispId(1610809458)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Send_DirectMnetCommand();

        /// <summary>
        /// The mode is a 16-bit short passed by value.
        /// </summary>
        [DispId(1610809459)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_CurrentConnectMode([In()] short intConnectMode);

        /// <summary>
        /// The Optional port is a short; leaving it out passes 0.
        /// </summary>
        [DispId(1610809460)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_Xml_IpAdrs_PortNo([MarshalAs(UnmanagedType.BStr)] [In()] string strHttpIpAdrs, [Optional()] [In()] short intHttpPortNo);

        /// <summary>
        /// The Optional connection type passes 0 when omitted. Init_MailManager and Init_XmlManager
        /// both report through a short result.
        /// </summary>
        [DispId(1610809461)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Init_MailManager([Optional()] [In()] short intConnectType);

        [DispId(1610809462)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Init_XmlManager();

        /// <summary>
        /// No arguments or result: whatever it resets or fills is held by the COM object.
        /// </summary>
        [DispId(1610809463)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InitAllStateInfo();

        /// <summary>
        /// Init_MnConverter takes two plain shorts, unlike Init_ModemConnection, whose similar
        /// arguments are ref VARIANTs.
        /// </summary>
        [DispId(1610809464)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Init_MnConverter([In()] short intMnConvType, [In()] short intMnConvCommPort);

        /// <summary>
        /// PollingMNET returns its reply as a string. PollingMnetA below returns nothing, and
        /// PollingMnetA_Status is the member with a string result and no inputs.
        /// </summary>
        [DispId(1610809465)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string PollingMNET([In()] short intTxDA, [MarshalAs(UnmanagedType.BStr)] [In()] string strTxFrame, [Optional()] [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        [DispId(1610809466)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PollingMnetA([In()] short intTxDA, [MarshalAs(UnmanagedType.BStr)] [In()] string strTxFrame, [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        [DispId(1610809467)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string PollingMnetA_Status();

        /// <summary>
        /// Rx_Mnet returns data through the In/Out string plus a short code. Rx_MnetA takes the
        /// same address and id by value and returns nothing.
        /// </summary>
        [DispId(1610809468)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Rx_Mnet([In()] short intUnitAdrs, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strMNET_RxData, [Optional()] [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        [DispId(1610809469)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Rx_MnetA([In()] short intUnitAdrs, [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// The record number, date, RxFrameTable array and a VARIANT mode all go both ways. The
        /// direction flag is input only.
        /// </summary>
        [DispId(1610809470)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Get_OfflineReceiveData([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] [Out()] ref int lngSearchRecNo, [In()] [Out()] ref System.DateTime dteTxDateTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.RxFrameTable))] [In()] [Out()] ref System.Array RxFrmTbl, [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object intModeOfflineSearch, [In()] bool blnForward);

        /// <summary>
        /// Here the search mode is a plain short by value, unlike the VARIANT in
        /// Get_OfflineReceiveData. The typMonDataAll record comes back through the ref.
        /// </summary>
        [DispId(1610809471)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Get_OfflineMonitorData([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] short intModeOfflineSearch, [In()] int lngSearchRecNo, [In()] System.DateTime dteTxDateTime, [In()] [Out()] ref Mt32DataType.typMonDataAll udtMonData);

        /// <summary>
        /// lngStart and lngEnd default to -1 when left out, and the typMonDataAll record array is
        /// filled through the ref.
        /// </summary>
        [DispId(1610809472)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Get_OfflineMonitorDataAll([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] short intModeOfflineSearch, [In()] int lngSearchRecNo, [In()] System.DateTime dteTxDateTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typMonDataAll))] [In()] [Out()] ref System.Array udtMonDataTbl, [In()] int lngStart = -1, [In()] int lngEnd = -1);

        /// <summary>
        /// The three int refs are outputs written by the server. The search inputs come first and
        /// are passed by value.
        /// </summary>
        [DispId(1610809473)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_OfflineMonitorDataAllRecordInfo([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] short intModeOfflineSearch, [In()] int lngSearchRecNo, [In()] System.DateTime dteTxDateTime, [In()] [Out()] ref int lngTotalRecordNum, [In()] [Out()] ref int lngStartMoniRecordNo, [In()] [Out()] ref int lngEndMoniRecordNo);

        /// <summary>
        /// Tx_Mnet sends its data through an In/Out string, so the server can rewrite it. The
        /// Optional id passes null and the Optional flag passes false when omitted.
        /// </summary>
        [DispId(1610809474)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short Tx_Mnet([In()] short intUnitAdrs, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strMNET_TxData, [Optional()] [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [Optional()] [In()] bool blnAckNoWait);

        /// <summary>
        /// Tx_MnetA takes the data by value and returns nothing. blnMultiRxFrame defaults to false.
        /// </summary>
        [DispId(1610809475)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Tx_MnetA([In()] short intUnitAdrs, [MarshalAs(UnmanagedType.BStr)] [In()] string strMNET_TxData, [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] bool blnAckNoWait, [In()] bool blnMultiRxFrame = false);

        /// <summary>
        /// The address comes back as a 16-bit short.
        /// </summary>
        [DispId(1610809476)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short GetSelfAdr();

        /// <summary>
        /// Set_CurRequestID and Get_CurRequestID pair by name. Whether the getter returns the value
        /// set here is up to the server.
        /// </summary>
        [DispId(1610809477)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_CurRequestID([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// The GUID text goes in and a new request id comes back as a BSTR copied to a managed
        /// string.
        /// </summary>
        [DispId(1610809478)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Create_NewRequestID([MarshalAs(UnmanagedType.BStr)] [In()] string strGUID);

        [DispId(1610809479)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Get_CurRequestID();

        [DispId(1610809480)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetOtherMailCount();

        [DispId(1610809481)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMaintenanceToolVersionString([MarshalAs(UnmanagedType.BStr)] [In()] string strVersionString);

        /// <summary>
        /// The MoniInforType record is passed by ref, and the int result is separate from any
        /// fields written back.
        /// </summary>
        [DispId(1610809482)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SetMonNameInfo([In()] [Out()] ref Mt32DataType.MoniInforType MonInfo);

        /// <summary>
        /// The int result is whatever the server computes; no parameters affect it.
        /// </summary>
        [DispId(1610809484)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CheckSmtpServer();

        /// <summary>
        /// Both intervals are shorts passed by value, so each is limited to the 16-bit range.
        /// </summary>
        [DispId(1610809485)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_G50PopInterval([In()] short intPopInterval, [In()] short intPopIntervalMin);

        /// <summary>
        /// The area, customer and air-conditioning system members follow one pattern. Create and
        /// Update take the record by ref, so they can return server-assigned fields. Delete takes
        /// only numbers, and every one returns an int.
        /// </summary>
        [DispId(1610809486)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CreateArea([In()] [Out()] ref Mt32DataType.typArea udtAreaData);

        [DispId(1610809487)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int DeleteArea([In()] int lngAreaNo);

        [DispId(1610809488)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int UpdateArea([In()] [Out()] ref Mt32DataType.typArea udtAreaData);

        [DispId(1610809489)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CreateCustomer([In()] [Out()] ref Mt32DataType.typCustomer udtCustomerData);

        [DispId(1610809490)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int DeleteCustomer([In()] int CustomerNo);

        [DispId(1610809491)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int UpdateCustomer([In()] [Out()] ref Mt32DataType.typCustomer udtCustomerData);

        [DispId(1610809492)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CreateAcSystem([In()] [Out()] ref Mt32DataType.typAcSystem udtAcSystemData);

        /// <summary>
        /// DeleteAcSystem needs both the customer number and the system number, unlike DeleteArea
        /// and DeleteCustomer, which take one number.
        /// </summary>
        [DispId(1610809493)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int DeleteAcSystem([In()] int lngCustomerNo, [In()] int lngAcSystemNo);

        [DispId(1610809494)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int UpdateAcSystem([In()] [Out()] ref Mt32DataType.typAcSystem udtAcSystemData);

        /// <summary>
        /// GetCustomerNum and GetAcSystemNum take a parent number and return an int count from the
        /// server.
        /// </summary>
        [DispId(1610809495)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetCustomerNum([In()] int lngAreaNo);

        [DispId(1610809496)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAcSystemNum([In()] int lngCustomerNo);

        /// <summary>
        /// The typArea record array is filled by the server, and the int result is separate from
        /// the array.
        /// </summary>
        [DispId(1610809497)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAllArea([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typArea))] [In()] [Out()] ref System.Array udtAreaData);

        /// <summary>
        /// The FromMonData variants fill untyped arrays of names, whereas GetAllArea and
        /// GetAllCustomer fill typed record arrays.
        /// </summary>
        [DispId(1610809498)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAllAreaFromMonData([In()] [Out()] ref System.Array strAreaName);

        [DispId(1610809499)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAllCustomer([In()] int lngAreaNo, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typCustomer))] [In()] [Out()] ref System.Array udtCustomerData);

        [DispId(1610809500)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAllCustomerFromMonData([MarshalAs(UnmanagedType.BStr)] [In()] string strAreaName, [In()] [Out()] ref System.Array strCustomerName);

        [DispId(1610809501)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAllAcSystem([In()] int lngCustomerNo, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typAcSystem))] [In()] [Out()] ref System.Array udtAcSystemData);

        /// <summary>
        /// The customer and system numbers select the entry, and the typAcSystem record is written
        /// back through the ref.
        /// </summary>
        [DispId(1610809502)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAcSystem([In()] int lngCustomerNo, [In()] int lngAcSystemNo, [In()] [Out()] ref Mt32DataType.typAcSystem udtAcSystemData);

        /// <summary>
        /// GetCustomerName and GetAreaName return BSTRs that the marshaler copies into managed
        /// strings.
        /// </summary>
        [DispId(1610809503)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetCustomerName([In()] int lngCustomerNo);

        [DispId(1610809504)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAreaNo([MarshalAs(UnmanagedType.BStr)] [In()] string strAreaName);

        [DispId(1610809505)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAreaNum();

        [DispId(1610809506)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetCustomerInfo([In()] int lngCustomerNo, [In()] [Out()] ref Mt32DataType.typCustomer udtCustomerData);

        [DispId(1610809507)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetAreaName([In()] int lngAreaNo);

        /// <summary>
        /// This takes no arguments; the bool result is the only feedback.
        /// </summary>
        [DispId(1610809508)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CloseMnCommPort();

        /// <summary>
        /// This has the same shape as Import16bitMonitorData: a file name in, and an In/Out request
        /// id written back.
        /// </summary>
        [DispId(1610809509)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Import16bitPreError([MarshalAs(UnmanagedType.BStr)] [In()] string strImportFilename, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strImportedRequestID);

        /// <summary>
        /// The address, request id and key select the data, and an int count comes back.
        /// </summary>
        [DispId(1610809510)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PreErrDataNum([In()] short intUnitAdrs, [MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.BStr)] [In()] string strKey);

        /// <summary>
        /// The UnitState record array is passed by ref and may come back changed or replaced.
        /// </summary>
        [DispId(1610809511)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyUnitStateTbl([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitState))] [In()] [Out()] ref System.Array udtUnitStateTbl);

        [DispId(1610809512)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DatabaseUpdateLumpMonitor();

        /// <summary>
        /// InsertMonTxRxFrame and GetMonTxRxFrame pass three records by In/Out ref. The getter adds
        /// a short address by value.
        /// </summary>
        [DispId(1610809513)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InsertMonTxRxFrame([In()] [Out()] ref Mt32DataType.UnitState udtUnitStateTbl, [In()] [Out()] ref Mt32DataType.TxFrameTable udtTxFrame, [In()] [Out()] ref Mt32DataType.RxFrameTable udtRxFrame);

        [DispId(1610809514)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetMonTxRxFrame([In()] short intAdr, [In()] [Out()] ref Mt32DataType.UnitState udtUnitStateTbl, [In()] [Out()] ref Mt32DataType.TxFrameTable udtTxFrame, [In()] [Out()] ref Mt32DataType.RxFrameTable udtRxFrame);

        /// <summary>
        /// InsertMonDspMaster takes the counts by value. GetMonDspMaster instead returns the
        /// display count through an In/Out short.
        /// </summary>
        [DispId(1610809515)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InsertMonDspMaster([In()] [Out()] ref Mt32DataType.UnitState udtUnitStateTbl, [In()] short intUnitNo, [In()] short intDispCnt, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.MonDispTable))] [In()] [Out()] ref System.Array udtDispTbl);

        [DispId(1610809516)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetMonDspMaster([In()] [Out()] ref Mt32DataType.UnitState udtUnitStateTbl, [In()] short intUnitNum, [In()] [Out()] ref short intDispQnty, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.MonDispTable))] [In()] [Out()] ref System.Array udtDispTbl);

        /// <summary>
        /// InsertErrTxFrame and GetErrTxFrame have identical parameter lists, and both records are
        /// In/Out in each method.
        /// </summary>
        [DispId(1610809517)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InsertErrTxFrame([In()] [Out()] ref Mt32DataType.UnitState udtUnitStateTbl, [In()] [Out()] ref Mt32DataType.ErrFrntTxDataTbl udtErrTxFrame);

        [DispId(1610809518)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetErrTxFrame([In()] [Out()] ref Mt32DataType.UnitState udtUnitStateTbl, [In()] [Out()] ref Mt32DataType.ErrFrntTxDataTbl udtErrTxFrame);

        /// <summary>
        /// The Insert form takes the error display count by value, while GetErrDspMaster returns it
        /// through a ref short.
        /// </summary>
        [DispId(1610809519)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InsertErrDspMaster([In()] [Out()] ref Mt32DataType.UnitState udtUnitStateTbl, [In()] short intErrDspNum, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.ErrFrntDispDataTbl))] [In()] [Out()] ref System.Array udtErrDspTbl);

        [DispId(1610809520)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetErrDspMaster([In()] [Out()] ref Mt32DataType.UnitState udtUnitStateTbl, [In()] [Out()] ref short intErrDspNum, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.ErrFrntDispDataTbl))] [In()] [Out()] ref System.Array udtErrDspTbl);

        /// <summary>
        /// The min and max getters return int record numbers for one request id.
        /// </summary>
        [DispId(1610809521)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Get_OfflineReceiveMinRecordNo([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        [DispId(1610809522)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Get_OfflineReceiveMaxRecordNo([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// The record range bounds are ints by value. The header array, RxFrameTable array and date
        /// array are all filled through refs.
        /// </summary>
        [DispId(1610809523)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Get_OfflineReceiveDataAll([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] short intUnitAdr, [In()] short intFrameQnty, [In()] [Out()] ref System.Array strFrmHead, [In()] int lngRecodeMin, [In()] int lngRecodeMax, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.RxFrameTable))] [In()] [Out()] ref System.Array udtRxFrmTbl, [In()] [Out()] ref System.Array dtmMonDate);

        [DispId(1610809524)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CheckLumpMonitorUnit_Mon([In()] [Out()] ref Mt32DataType.UnitState udtUnitTbl);

        /// <summary>
        /// Both arguments are shorts by value, and nothing is returned.
        /// </summary>
        [DispId(1610809525)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReceiveMnetFromMail([In()] short intCurConnectMethod, [In()] short intPopInterval);

        /// <summary>
        /// The unit count is passed separately from the typCompMonitor array. The marshaler does
        /// not check that the count matches the array length.
        /// </summary>
        [DispId(1610809526)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InsertCompMonitor([In()] int lngUnitNum, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typCompMonitor))] [In()] [Out()] ref System.Array udtCompTbl);

        /// <summary>
        /// The count and the record array both come back through refs.
        /// </summary>
        [DispId(1610809527)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetCompMonitorList([In()] [Out()] ref int lngMonNum, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typCompMonitor))] [In()] [Out()] ref System.Array udtCompTbl);

        [DispId(1610809528)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetCompMonitor([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] [Out()] ref int lngUnitNum, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typCompMonitor))] [In()] [Out()] ref System.Array udtCompTbl);

        [DispId(1610809529)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteCompMonitor([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// ExeClose and ExeLifeCheck take no arguments and return nothing.
        /// </summary>
        [DispId(1610809530)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExeClose();

        [DispId(1610809531)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExeLifeCheck();

        [DispId(1610809532)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Get_FrameNumPerCycle([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// The start and end record numbers go in by value, and the two dates come back through
        /// refs as converted OLE DATEs.
        /// </summary>
        [DispId(1610809533)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get_StartEndDateTime([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] int lngStartRecordNo, [In()] int lngEndRecordNo, [In()] [Out()] ref System.DateTime dtmStart, [In()] [Out()] ref System.DateTime dtmEnd);

        /// <summary>
        /// The header comes back as a string, which has the same type as DivideExport's strHeader
        /// parameter.
        /// </summary>
        [DispId(1610809534)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string ExportMonitorHeader([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] short intSequentialNumber);

        /// <summary>
        /// Every argument here is input only, so the call returns nothing to the caller.
        /// </summary>
        [DispId(1610809535)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DivideExport([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.BStr)] [In()] string strOutputFilename, [In()] int lngStart, [In()] int lngEnd, [MarshalAs(UnmanagedType.BStr)] [In()] string strHeader, [MarshalAs(UnmanagedType.BStr)] [In()] string strStart, [MarshalAs(UnmanagedType.BStr)] [In()] string strEnd);

        /// <summary>
        /// Despite the str prefix, the array must hold Mt32DataType.typIncidentStatus records.
        /// </summary>
        [DispId(1610809536)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_IncidentStatus([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typIncidentStatus))] [In()] [Out()] ref System.Array strStateTbl);

        [DispId(1610809537)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_MultiMonitorInfo([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [MarshalAs(UnmanagedType.BStr)] [In()] string strMonitorName, [MarshalAs(UnmanagedType.BStr)] [In()] string strMonitorInfo);

        [DispId(1610809538)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete_MultiMonitorTable([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID);

        /// <summary>
        /// The four ImportWait members take a count, a file name, a number or nothing, and none of
        /// them returns a value.
        /// </summary>
        [DispId(1610809539)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImportWaitFormShow([In()] int lngTotalFileQnty);

        [DispId(1610809540)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateImportWaitFileName([MarshalAs(UnmanagedType.BStr)] [In()] string strFileName);

        [DispId(1610809541)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateImportWaitFileNum([In()] int lngFileNum);

        [DispId(1610809542)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImportWaitFormUnload();

        /// <summary>
        /// The interval is a short by value, paired with the request id it applies to.
        /// </summary>
        [DispId(1610809543)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update_SendInterval([MarshalAs(UnmanagedType.BStr)] [In()] string strRequestID, [In()] short intInterval);

        /// <summary>
        /// The command goes in as a BSTR, and the response is written back through the In/Out
        /// string alongside the bool result.
        /// </summary>
        [DispId(1610809544)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Mon_SerialCommand([MarshalAs(UnmanagedType.BStr)] [In()] string strMonCommand, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strResCommand);

        /// <summary>
        /// The answer flag is an In/Out bool, so the caller receives it as well as the bool result.
        /// </summary>
        [DispId(1610809545)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Set_SerialCommand([MarshalAs(UnmanagedType.BStr)] [In()] string strSetCommand, [In()] [Out()] ref bool blnAnsFlg);

        [DispId(1610809546)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendSerial_OneCommand();

        /// <summary>
        /// The address is a 16-bit short by value.
        /// </summary>
        [DispId(1610809547)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMyAdr([In()] short intAdr);

        /// <summary>
        /// GetMncAdr returns a string, while SetMncAdr takes no arguments and returns a bool.
        /// </summary>
        [DispId(1610809548)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetMncAdr();

        [DispId(1610809549)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetMncAdr();

        /// <summary>
        /// The mode is a 32-bit int by value.
        /// </summary>
        [DispId(1610809550)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMncMode([In()] int lngMncMode);

        /// <summary>
        /// The mode is passed as a string here, unlike SetMncMode, which takes an int.
        /// </summary>
        [DispId(1610809551)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Check_MntMode([MarshalAs(UnmanagedType.BStr)] [In()] string strMncMode);

        /// <summary>
        /// The array must hold Mt32DataType.RxFrameTable records and may come back replaced.
        /// </summary>
        [DispId(1610809552)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRxFrmTbl([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.RxFrameTable))] [In()] [Out()] ref System.Array udtRxFrmTbl);

        [DispId(1610809553)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCDVDFlg([In()] short intCDVDFlg);

        /// <summary>
        /// The VPN address is an optional BSTR; leaving it out passes an empty string.
        /// </summary>
        [DispId(1610809554)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Set_G50VpnConnection([In()] bool blnEnabled, [MarshalAs(UnmanagedType.BStr)] [In()] string strVpnIp = "");

        /// <summary>
        /// A single VARIANT_BOOL input with no result.
        /// </summary>
        [DispId(1610809555)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetEnableLoginPassword([In()] bool blnEnableLoginPassword);
    }
}
