/*
 * Declares the COM interface through which managed code calls a monitor-manager object. Its
 * members cover database conversion and upkeep, request IDs, M-NET polling and frame transfer,
 * G50, mail and XML links, dial-up, modem and serial ports, area, customer and system records, and
 * offline data reads. No managed logic runs here. Each call goes through the runtime callable
 * wrapper, which passes strings as BSTRs, records and record arrays as SAFEARRAYs of user-defined
 * types, and object parameters as VARIANTs, before the COM object's own code executes. Paired
 * members such as Set_CurRequestID and Get_CurRequestID pass the same value types in opposite
 * directions across separate calls on one object.
 */
namespace Mt32Legacy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport marks the interface as implemented by an existing COM class. The Guid is the IID
    /// the runtime hands to QueryInterface when a wrapper is cast to this type, so a changed Guid
    /// makes that cast throw InvalidCastException. With no InterfaceType attribute the interface is
    /// dual. Early-bound calls use vtable slots that follow the IUnknown and IDispatch entries, in
    /// the order the members are declared below. Reordering, inserting or deleting a member shifts
    /// every later slot and sends calls to the wrong COM method. The DispId values matter only for
    /// late-bound IDispatch calls.
    /// </summary>
    [ComImport, TypeLibType(0x10d0), Guid("7F70BEF8-6F9F-4A6D-91B9-F9F29F959624")]
    public interface _clsMonitorManager
    {
        /// <summary>
        /// Each member is InternalCall with no body, and the runtime forwards the call to the COM
        /// object. No member uses PreserveSig, so a failing HRESULT from the object is raised as a
        /// managed exception, usually COMException, and the declared return is the method's retval.
        /// A bool return like this one crosses as VARIANT_BOOL, so any nonzero value reads as true.
        /// </summary>
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        bool ConvertDB_V402toV403();
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        bool Check_Exist_Ver402Database();
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_RequestID_Count();
        /// <summary>
        /// A BStr string is sent as a newly allocated BSTR holding a copy of the characters, and a
        /// null string arrives as a null BSTR. The int return is a 32-bit COM long.
        /// </summary>
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCustomerNo([MarshalAs(UnmanagedType.BStr), In] string strCustomerName);
        /// <summary>
        /// A ref string marked In and Out sends the current value. When the call returns, whatever
        /// string the object left in the BSTR replaces the caller's variable, so the variable holds
        /// the object's value afterwards, not what was passed in.
        /// </summary>
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)]
        bool Import16bitMonitorData([MarshalAs(UnmanagedType.BStr), In] string strImportFilename, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strImportedRequestID);
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall)]
        void Init_G50_Online();
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)]
        int ReceiveXmlMail();
        /// <summary>
        /// Set_DebugMode and Get_DebugMode carry the same bool in opposite directions. A bool
        /// parameter is marshaled as VARIANT_BOOL, so true crosses as -1 and false as 0.
        /// </summary>
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_DebugMode([In] bool blnDebugModeSet);
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall)]
        bool Get_DebugMode();
        [DispId(0x60030013), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_G50SmtpServerIp([MarshalAs(UnmanagedType.BStr), In] string strSmtpServerIP);
        [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MnetXmlMode([In] bool blnMNET_XML_ModeOnOff);
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowTest();
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)]
        void Shutdown_SMTPServer();
        [DispId(0x60030017), MethodImpl(MethodImplOptions.InternalCall)]
        bool Check_MaintetoolCanUse([MarshalAs(UnmanagedType.BStr), In] string strUserType);
        /// <summary>
        /// Returns a 32-bit float rather than the pass/fail bool that the two similar checks below
        /// return.
        /// </summary>
        [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)]
        float Check_MTDXfileVersion([MarshalAs(UnmanagedType.BStr), In] string strMTDXFilename);
        [DispId(0x60030019), MethodImpl(MethodImplOptions.InternalCall)]
        bool CheckMTDFileVersion([MarshalAs(UnmanagedType.BStr), In] string strMTDFilename);
        [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall)]
        bool CheckEDDFileVersion([MarshalAs(UnmanagedType.BStr), In] string strEDDFilename);
        /// <summary>
        /// A DateTime return arrives from COM as an OLE Automation DATE, a double counting days,
        /// which the runtime converts to DateTime.
        /// </summary>
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall)]
        DateTime Get_LastCommRcvDateTime();
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Get_DatabaseFull();
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_ErrorOfManagerInitialize();
        /// <summary>
        /// A struct passed by ref is sent as a pointer to a marshaled copy of the record, and its
        /// fields are copied back after the call. The record layout must match what the object
        /// expects, and the caller's variable holds the object's values afterwards.
        /// </summary>
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_SQLServerInfo([In, Out] ref Mt32DataType.DatabaseObjectType objDatabase);
        /// <summary>
        /// All three strings are ref with In and Out, so the caller must pass assignable variables.
        /// Any values the object assigns replace the ones passed in.
        /// </summary>
        [DispId(0x6003001f), MethodImpl(MethodImplOptions.InternalCall)]
        void GetWindowsOS([MarshalAs(UnmanagedType.BStr), In, Out] ref string strOSVersion, [Out, MarshalAs(UnmanagedType.BStr), In] ref string strBuildNo, [Out, MarshalAs(UnmanagedType.BStr), In] ref string strPlatform);
        /// <summary>
        /// UnmanagedType.Struct on an object means VARIANT. Both ref parameters and the return come
        /// back as boxed values whose type follows the VARIANT's type, and VT_EMPTY becomes null.
        /// For example, a VT_I2 result arrives as a boxed short, so casting it straight to int
        /// throws InvalidCastException. Unbox to the exact type or use Convert.
        /// </summary>
        [DispId(0x60030020), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Init_ModemConnection([MarshalAs(UnmanagedType.Struct), In, Out] ref object intMnConvType, [MarshalAs(UnmanagedType.Struct), Out, In] ref object intMnConvCommPort);
        /// <summary>
        /// The result is a VARIANT, so the same boxing and null rules as Init_ModemConnection
        /// apply.
        /// </summary>
        [DispId(0x60030021), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Modem_end();
        [DispId(0x60030022), MethodImpl(MethodImplOptions.InternalCall)]
        void modem_start([In] short intPortNo, [In, MarshalAs(UnmanagedType.BStr)] string Tel_No, [Out, In] ref short intModemOption);
        [DispId(0x60030023), MethodImpl(MethodImplOptions.InternalCall)]
        void OpenModemSettingDialog();
        [DispId(0x60030024), MethodImpl(MethodImplOptions.InternalCall)]
        void Truncate_TransactionLog();
        [DispId(0x60030025), MethodImpl(MethodImplOptions.InternalCall)]
        void Shrink_Database();
        [DispId(0x60030026), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_IncidentSetLog([Out, In] ref Mt32DataType.IncidentSet PrevIncidentSet);
        [DispId(0x60030027), MethodImpl(MethodImplOptions.InternalCall)]
        bool OpenModemConnectDialog([In, Out] ref short intCommPort);
        [DispId(0x60030028), MethodImpl(MethodImplOptions.InternalCall)]
        void Put_IncidentSetLog([In, Out] ref Mt32DataType.IncidentSet PrevIncidentSet);
        [DispId(0x60030029), MethodImpl(MethodImplOptions.InternalCall)]
        bool ResetAll_MnetIncidentMonSet([In, Optional] bool blnDispMsgFlag);
        [DispId(0x6003002a), MethodImpl(MethodImplOptions.InternalCall)]
        bool Send_IncidentSetting([In, Out] ref Array strIncidentPriority, [In, Out] ref Array strIncidentCode, [Out, In] ref Mt32DataType.MoniInforType MonInfor);
        [DispId(0x6003002b), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MonitorStartRecord([In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [In] DateTime dteTxDateTime, [In] int lngMoniRecordNo, [In] bool blnRcvCommandCache);
        [DispId(0x6003002c), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_OperationMonitorRequestID([In, MarshalAs(UnmanagedType.BStr)] string strRequestID);
        [DispId(0x6003002d), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_SMTPServerOnOff([In] bool blnSMTPswith);
        [DispId(0x6003002e), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear_SMTPServer_RcvBuffer();
        [DispId(0x6003002f), MethodImpl(MethodImplOptions.InternalCall)]
        void RestartSQLServer([In, Optional] int lngCheckFreeMemoryBytes);
        [DispId(0x60030030), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete_NonMonitor_RequestID([In] DateTime dteClearDate, [In, Optional] bool blnAllDataClearFlag);
        [DispId(0x60030031), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_G50UnitAttribute([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] ref Array UnitInfor);
        [DispId(0x60030032), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_G50UnitAttributeA();
        [DispId(0x60030033), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_G50UnitAttributeA_Status([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] ref Array UnitInfor);
        [DispId(0x60030034), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_G50UnitAttribute_All([In, Out] ref Array intICTbl, [Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] ref Array UnitInfor);
        [DispId(0x60030035), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_G50UnitAttributeCode([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType))] ref Array UnitInfor);
        [DispId(0x60030036), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_G50FreeContactCondition([In, Out] ref Array intAddress, [Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typFreeContact))] ref Array udtFreeContact);
        [DispId(0x60030037), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete_G50ErrHistry([In] short intErrType);
        [DispId(0x60030038), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete_MonitorData([In, MarshalAs(UnmanagedType.BStr)] string strRequestID);
        [DispId(0x60030039), MethodImpl(MethodImplOptions.InternalCall)]
        bool ExportMonitorData([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [In, MarshalAs(UnmanagedType.BStr)] string strExportFilename);
        [DispId(0x6003003a), MethodImpl(MethodImplOptions.InternalCall)]
        bool ExportMonitorData3([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [In, MarshalAs(UnmanagedType.BStr)] string strExportFilename);
        [DispId(0x6003003b), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_G50ErrHistory([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.ErrorHistory))] ref Array ErrHist, [MarshalAs(UnmanagedType.BStr), In] string strRequestID);
        [DispId(0x6003003c), MethodImpl(MethodImplOptions.InternalCall)]
        bool Get_UnitInfoFromXML([In, MarshalAs(UnmanagedType.BStr)] string strRcvXML, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType)), In, Out] ref Array UnitInfor);
        [DispId(0x6003003d), MethodImpl(MethodImplOptions.InternalCall)]
        bool ImportMonitorData([In, MarshalAs(UnmanagedType.BStr)] string strImportFilename, [MarshalAs(UnmanagedType.BStr), Out, In] ref string strImportedRequestID, [In, Out, MarshalAs(UnmanagedType.BStr), Optional] ref string strMoniType, [In] short intVersion = 1);
        [DispId(0x6003003e), MethodImpl(MethodImplOptions.InternalCall)]
        void Regist_NewRequestID_UnitInfor([In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType)), In, Out] ref Array UnitInfor);
        [DispId(0x6003003f), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_DialupState([In, Out] ref short intDialupStateCd, [In, MarshalAs(UnmanagedType.BStr), Out] ref string strDialupStateInf);
        [DispId(0x60030040), MethodImpl(MethodImplOptions.InternalCall)]
        bool Get_GroupOperate([In] short intGroup, [In, Out] ref Mt32DataType.DriveOperateSetting DrvoprtSet);
        [DispId(0x60030041), MethodImpl(MethodImplOptions.InternalCall)]
        bool Check_Response([In, MarshalAs(UnmanagedType.BStr)] string strResponseXML);
        [DispId(0x60030042), MethodImpl(MethodImplOptions.InternalCall)]
        bool CheckCommPort([In] short intCommPort);
        [DispId(0x60030043), MethodImpl(MethodImplOptions.InternalCall)]
        bool HangUp_DialUpNetwork();
        [DispId(0x60030044), MethodImpl(MethodImplOptions.InternalCall)]
        short Get_OfflineUnitData([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitState)), In] ref Array UnitState, [Out, In] ref Array MonUnitAdrs, [In, Optional, Out] ref bool blnJudgeTrendFlg);
        [DispId(0x60030045), MethodImpl(MethodImplOptions.InternalCall)]
        short Get_OfflineMoniInforData([In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [In, Out] ref Mt32DataType.MoniInforType MoniInfor);
        [DispId(0x60030046), MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete_AllRequestID([In, Optional, MarshalAs(UnmanagedType.BStr)] string strDeteleRequestID);
        [DispId(0x60030047), MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete_RequestID([In, MarshalAs(UnmanagedType.BStr)] string strRequestID);
        [DispId(0x60030048), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get_IpAddress();
        [DispId(0x60030049), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get_PrevConnect_G50IpAddress();
        [DispId(0x6003004a), MethodImpl(MethodImplOptions.InternalCall)]
        short Get_PrevConnect_MnConverterCOM();
        [DispId(0x6003004b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Put_Connect_G50IpAddress([In, MarshalAs(UnmanagedType.BStr)] string strG50IP);
        [DispId(0x6003004c), MethodImpl(MethodImplOptions.InternalCall)]
        void Put_Connect_MnConverterCOM([In] short intComPort);
        [DispId(0x6003004d), MethodImpl(MethodImplOptions.InternalCall)]
        Mt32DataType.PopServerInforType Get_PopServerInfor();
        [DispId(0x6003004e), MethodImpl(MethodImplOptions.InternalCall)]
        void Put_PopServerInfor([In, Out] ref Mt32DataType.PopServerInforType PopServerInfor);
        [DispId(0x6003004f), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string MultiPollingMNET([In, Out] ref Array intTxDA, [Out, In] ref Array strTxFrame, [In, Out] ref Array strRxFrame, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strRequestID);
        [DispId(0x60030050), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string MultiPollingMnetA([In, Out] ref Array intTxDA, [Out, In] ref Array strTxFrame, [Out, In] ref Array strRxFrame, [In, MarshalAs(UnmanagedType.BStr)] string strRequestID);
        [DispId(0x60030051), MethodImpl(MethodImplOptions.InternalCall)]
        void MultiPollingMnetA_Status([In, Out] ref Array strRxFrames);
        [DispId(0x60030052), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string MultiPollingMNETbyXML([In, Out] ref Array intTxDA, [Out, In] ref Array strTxFrame, [Out, In] ref Array strRxFrame, [Optional, MarshalAs(UnmanagedType.BStr), In] string strRequestID);
        [DispId(0x60030053), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string MultiPollingMnetXmlA([Out, In] ref Array intTxDA, [Out, In] ref Array strTxFrame, [Out, In] ref Array strRxFrame, [MarshalAs(UnmanagedType.BStr), In] string strRequestID);
        [DispId(0x60030054), MethodImpl(MethodImplOptions.InternalCall)]
        bool Set_G50FreeContactOperation([In] short intAddress, [In] short intContactNo, [In] bool blnOperation);
        [DispId(0x60030055), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_ForcedTerminateMode([In, Optional] bool blnTerminateMode);
        [DispId(0x60030056), MethodImpl(MethodImplOptions.InternalCall)]
        short Put_MonDataFromReceiveMail([In, MarshalAs(UnmanagedType.BStr)] string strMailMessageData);
        [DispId(0x60030057), MethodImpl(MethodImplOptions.InternalCall)]
        void CommitTransaction();
        [DispId(0x60030058), MethodImpl(MethodImplOptions.InternalCall)]
        bool Put_RasUserPassword([In, MarshalAs(UnmanagedType.BStr)] string strRasEntryname, [In, MarshalAs(UnmanagedType.BStr)] string strRasUserName, [In, MarshalAs(UnmanagedType.BStr)] string strRasPassword);
        [DispId(0x60030059), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_MailInforLog([In] short intLogType, [MarshalAs(UnmanagedType.BStr), Out, In] ref string strMailFrom, [Out, In] ref Array strMailTo, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string strSmtpSeverIP);
        [DispId(0x6003005a), MethodImpl(MethodImplOptions.InternalCall)]
        void Put_MailInforLog([In] short intLogType, [In, MarshalAs(UnmanagedType.BStr)] string strMailFrom, [In, Out] ref Array strMailTo, [MarshalAs(UnmanagedType.BStr), In] string strSmtpSeverIP);
        [DispId(0x6003005b), MethodImpl(MethodImplOptions.InternalCall)]
        bool Get_RasUserPassword([In, MarshalAs(UnmanagedType.BStr)] string strRasEntryname, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string strRasUserName, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string strRasPassword);
        [DispId(0x6003005c), MethodImpl(MethodImplOptions.InternalCall)]
        void AddCheckMailFromAdrs([MarshalAs(UnmanagedType.Struct), In] object strMailadrs);
        [DispId(0x6003005d), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_CurTxDateTimeRecordNo([In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [MarshalAs(UnmanagedType.BStr), In, Out] ref string strMoniType, [In, Out] ref DateTime dteNow, [In, Out] ref int lngBlockNumber);
        [DispId(0x6003005e), MethodImpl(MethodImplOptions.InternalCall)]
        DateTime Get_MnetTxDateTime();
        [DispId(0x6003005f), MethodImpl(MethodImplOptions.InternalCall)]
        DateTime GetG_50DateTime();
        [DispId(0x60030060), MethodImpl(MethodImplOptions.InternalCall)]
        short Get_G50SystemInfor([In, Out] ref Mt32DataType.MoniInforType MoniInfor);
        [DispId(0x60030061), MethodImpl(MethodImplOptions.InternalCall)]
        bool Check_G50Connection();
        [DispId(0x60030062), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get_MN_CurRequestID();
        [DispId(0x60030063), MethodImpl(MethodImplOptions.InternalCall)]
        short Get_MonDataFromPopMail([MarshalAs(UnmanagedType.BStr), In] string strPopServerIpAdrs, [MarshalAs(UnmanagedType.BStr), In] string strUser, [In, MarshalAs(UnmanagedType.BStr)] string strPassword, [In, Out] ref Array strRcvMailMsg, [In, Optional] int lngGetMailQnty);
        [DispId(0x60030064), MethodImpl(MethodImplOptions.InternalCall)]
        short Get_PopSpoolMailCount([In, MarshalAs(UnmanagedType.BStr)] string strPopServerIpAdrs, [In, MarshalAs(UnmanagedType.BStr)] string strUser, [MarshalAs(UnmanagedType.BStr), In] string strPassword);
        [DispId(0x60030065), MethodImpl(MethodImplOptions.InternalCall)]
        short Get_RasEntries([In, Out] ref Array RasEntries);
        [DispId(0x60030066), MethodImpl(MethodImplOptions.InternalCall)]
        short Connect_DialUpNetwork([MarshalAs(UnmanagedType.BStr), In] string strDialUpName, [In, MarshalAs(UnmanagedType.BStr)] string strDialUpUser, [In, MarshalAs(UnmanagedType.Struct)] object strDialUpPassword, [In, MarshalAs(UnmanagedType.BStr)] string strPhoneNo, [MarshalAs(UnmanagedType.BStr), Optional, In] string strDomain);
        [DispId(0x60030067), MethodImpl(MethodImplOptions.InternalCall)]
        short Get_RequestIDInformation([Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.MoniInforType))] ref Array MoniInfor, [In, MarshalAs(UnmanagedType.BStr)] string strMoniType, [MarshalAs(UnmanagedType.BStr), In] string strAreaName, [MarshalAs(UnmanagedType.BStr), In] string strCustomerName);
        [DispId(0x60030068), MethodImpl(MethodImplOptions.InternalCall)]
        short Regist_NewRequestID_MoniInfor([In, Out] ref Mt32DataType.MoniInforType MoniInfor);
        [DispId(0x60030069), MethodImpl(MethodImplOptions.InternalCall)]
        void Repair_MoniRecordNo_TxDateTime([In, Optional] DateTime dteUpdatedtime);
        [DispId(0x6003006a), MethodImpl(MethodImplOptions.InternalCall)]
        void Reset_ResMode();
        [DispId(0x6003006b), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveMnetUnitSystemInfor([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitState))] ref Array UnitStateTbl);
        [DispId(0x6003006c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Send_MoniSettingToG50([In, Out] ref Mt32DataType.MoniInforType MoniInfor, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitInforType)), Out, In] ref Array UnitInfor, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.MoniCommandType)), In, Out] ref Array MoniCommand, [Optional, Out, In, MarshalAs(UnmanagedType.Struct)] ref object strSendXML);
        [DispId(0x6003006d), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CurTxDateTimeRecordNo([In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [In, MarshalAs(UnmanagedType.BStr)] string strMoniType, [In] DateTime dteNow, [In] int lngBlockNumber);
        [DispId(0x6003006e), MethodImpl(MethodImplOptions.InternalCall)]
        bool Set_GroupOperate([In] short intGroup, [In, Out] ref Mt32DataType.DriveOperateSetting DrvoprtSet);
        [DispId(0x6003006f), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_ResMode();
        [DispId(0x60030070), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Send_XML([In, MarshalAs(UnmanagedType.BStr)] string strSendXmlString);
        [DispId(0x60030071), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Receive_XML();
        [DispId(0x60030072), MethodImpl(MethodImplOptions.InternalCall)]
        void Send_DirectMnetCommand();
        [DispId(0x60030073), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CurrentConnectMode([In] short intConnectMode);
        [DispId(0x60030074), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_Xml_IpAdrs_PortNo([In, MarshalAs(UnmanagedType.BStr)] string strHttpIpAdrs, [Optional, In] short intHttpPortNo);
        [DispId(0x60030075), MethodImpl(MethodImplOptions.InternalCall)]
        short Init_MailManager([Optional, In] short intConnectType);
        [DispId(0x60030076), MethodImpl(MethodImplOptions.InternalCall)]
        short Init_XmlManager();
        [DispId(0x60030077), MethodImpl(MethodImplOptions.InternalCall)]
        void InitAllStateInfo();
        [DispId(0x60030078), MethodImpl(MethodImplOptions.InternalCall)]
        short Init_MnConverter([In] short intMnConvType, [In] short intMnConvCommPort);
        [DispId(0x60030079), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PollingMNET([In] short intTxDA, [In, MarshalAs(UnmanagedType.BStr)] string strTxFrame, [Optional, In, MarshalAs(UnmanagedType.BStr)] string strRequestID);
        [DispId(0x6003007a), MethodImpl(MethodImplOptions.InternalCall)]
        void PollingMnetA([In] short intTxDA, [In, MarshalAs(UnmanagedType.BStr)] string strTxFrame, [MarshalAs(UnmanagedType.BStr), In] string strRequestID);
        [DispId(0x6003007b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PollingMnetA_Status();
        [DispId(0x6003007c), MethodImpl(MethodImplOptions.InternalCall)]
        short Rx_Mnet([In] short intUnitAdrs, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strMNET_RxData, [Optional, MarshalAs(UnmanagedType.BStr), In] string strRequestID);
        [DispId(0x6003007d), MethodImpl(MethodImplOptions.InternalCall)]
        void Rx_MnetA([In] short intUnitAdrs, [In, MarshalAs(UnmanagedType.BStr)] string strRequestID);
        [DispId(0x6003007e), MethodImpl(MethodImplOptions.InternalCall)]
        short Get_OfflineReceiveData([In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [In, Out] ref int lngSearchRecNo, [In, Out] ref DateTime dteTxDateTime, [Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.RxFrameTable))] ref Array RxFrmTbl, [Out, In, MarshalAs(UnmanagedType.Struct)] ref object intModeOfflineSearch, [In] bool blnForward);
        [DispId(0x6003007f), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_OfflineMonitorData([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [In] short intModeOfflineSearch, [In] int lngSearchRecNo, [In] DateTime dteTxDateTime, [Out, In] ref Mt32DataType.typMonDataAll udtMonData);
        [DispId(0x60030080), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_OfflineMonitorDataAll([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [In] short intModeOfflineSearch, [In] int lngSearchRecNo, [In] DateTime dteTxDateTime, [In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typMonDataAll))] ref Array udtMonDataTbl, [In] int lngStart = -1, [In] int lngEnd = -1);
        [DispId(0x60030081), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_OfflineMonitorDataAllRecordInfo([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [In] short intModeOfflineSearch, [In] int lngSearchRecNo, [In] DateTime dteTxDateTime, [Out, In] ref int lngTotalRecordNum, [In, Out] ref int lngStartMoniRecordNo, [In, Out] ref int lngEndMoniRecordNo);
        [DispId(0x60030082), MethodImpl(MethodImplOptions.InternalCall)]
        short Tx_Mnet([In] short intUnitAdrs, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string strMNET_TxData, [Optional, In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [Optional, In] bool blnAckNoWait);
        [DispId(0x60030083), MethodImpl(MethodImplOptions.InternalCall)]
        void Tx_MnetA([In] short intUnitAdrs, [MarshalAs(UnmanagedType.BStr), In] string strMNET_TxData, [MarshalAs(UnmanagedType.BStr), In] string strRequestID, [In] bool blnAckNoWait, [In] bool blnMultiRxFrame = false);
        [DispId(0x60030084), MethodImpl(MethodImplOptions.InternalCall)]
        short GetSelfAdr();
        [DispId(0x60030085), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CurRequestID([In, MarshalAs(UnmanagedType.BStr)] string strRequestID);
        [DispId(0x60030086), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Create_NewRequestID([In, MarshalAs(UnmanagedType.BStr)] string strGUID);
        [DispId(0x60030087), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get_CurRequestID();
        [DispId(0x60030088), MethodImpl(MethodImplOptions.InternalCall)]
        int GetOtherMailCount();
        [DispId(0x60030089), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMaintenanceToolVersionString([In, MarshalAs(UnmanagedType.BStr)] string strVersionString);
        [DispId(0x6003008a), MethodImpl(MethodImplOptions.InternalCall)]
        int SetMonNameInfo([In, Out] ref Mt32DataType.MoniInforType MonInfo);
        [DispId(0x6003008c), MethodImpl(MethodImplOptions.InternalCall)]
        int CheckSmtpServer();
        [DispId(0x6003008d), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_G50PopInterval([In] short intPopInterval, [In] short intPopIntervalMin);
        [DispId(0x6003008e), MethodImpl(MethodImplOptions.InternalCall)]
        int CreateArea([In, Out] ref Mt32DataType.typArea udtAreaData);
        [DispId(0x6003008f), MethodImpl(MethodImplOptions.InternalCall)]
        int DeleteArea([In] int lngAreaNo);
        [DispId(0x60030090), MethodImpl(MethodImplOptions.InternalCall)]
        int UpdateArea([In, Out] ref Mt32DataType.typArea udtAreaData);
        [DispId(0x60030091), MethodImpl(MethodImplOptions.InternalCall)]
        int CreateCustomer([In, Out] ref Mt32DataType.typCustomer udtCustomerData);
        [DispId(0x60030092), MethodImpl(MethodImplOptions.InternalCall)]
        int DeleteCustomer([In] int CustomerNo);
        [DispId(0x60030093), MethodImpl(MethodImplOptions.InternalCall)]
        int UpdateCustomer([In, Out] ref Mt32DataType.typCustomer udtCustomerData);
        [DispId(0x60030094), MethodImpl(MethodImplOptions.InternalCall)]
        int CreateAcSystem([In, Out] ref Mt32DataType.typAcSystem udtAcSystemData);
        [DispId(0x60030095), MethodImpl(MethodImplOptions.InternalCall)]
        int DeleteAcSystem([In] int lngCustomerNo, [In] int lngAcSystemNo);
        [DispId(0x60030096), MethodImpl(MethodImplOptions.InternalCall)]
        int UpdateAcSystem([In, Out] ref Mt32DataType.typAcSystem udtAcSystemData);
        [DispId(0x60030097), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCustomerNum([In] int lngAreaNo);
        [DispId(0x60030098), MethodImpl(MethodImplOptions.InternalCall)]
        int GetAcSystemNum([In] int lngCustomerNo);
        [DispId(0x60030099), MethodImpl(MethodImplOptions.InternalCall)]
        int GetAllArea([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typArea))] ref Array udtAreaData);
        [DispId(0x6003009a), MethodImpl(MethodImplOptions.InternalCall)]
        int GetAllAreaFromMonData([In, Out] ref Array strAreaName);
        [DispId(0x6003009b), MethodImpl(MethodImplOptions.InternalCall)]
        int GetAllCustomer([In] int lngAreaNo, [Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typCustomer))] ref Array udtCustomerData);
        [DispId(0x6003009c), MethodImpl(MethodImplOptions.InternalCall)]
        int GetAllCustomerFromMonData([MarshalAs(UnmanagedType.BStr), In] string strAreaName, [Out, In] ref Array strCustomerName);
        [DispId(0x6003009d), MethodImpl(MethodImplOptions.InternalCall)]
        int GetAllAcSystem([In] int lngCustomerNo, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typAcSystem)), Out, In] ref Array udtAcSystemData);
        [DispId(0x6003009e), MethodImpl(MethodImplOptions.InternalCall)]
        int GetAcSystem([In] int lngCustomerNo, [In] int lngAcSystemNo, [In, Out] ref Mt32DataType.typAcSystem udtAcSystemData);
        [DispId(0x6003009f), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCustomerName([In] int lngCustomerNo);
        [DispId(0x600300a0), MethodImpl(MethodImplOptions.InternalCall)]
        int GetAreaNo([MarshalAs(UnmanagedType.BStr), In] string strAreaName);
        [DispId(0x600300a1), MethodImpl(MethodImplOptions.InternalCall)]
        int GetAreaNum();
        [DispId(0x600300a2), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCustomerInfo([In] int lngCustomerNo, [In, Out] ref Mt32DataType.typCustomer udtCustomerData);
        [DispId(0x600300a3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAreaName([In] int lngAreaNo);
        [DispId(0x600300a4), MethodImpl(MethodImplOptions.InternalCall)]
        bool CloseMnCommPort();
        [DispId(0x600300a5), MethodImpl(MethodImplOptions.InternalCall)]
        bool Import16bitPreError([In, MarshalAs(UnmanagedType.BStr)] string strImportFilename, [Out, MarshalAs(UnmanagedType.BStr), In] ref string strImportedRequestID);
        [DispId(0x600300a6), MethodImpl(MethodImplOptions.InternalCall)]
        int PreErrDataNum([In] short intUnitAdrs, [MarshalAs(UnmanagedType.BStr), In] string strRequestID, [MarshalAs(UnmanagedType.BStr), In] string strKey);
        [DispId(0x600300a7), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyUnitStateTbl([In, Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.UnitState))] ref Array udtUnitStateTbl);
        [DispId(0x600300a8), MethodImpl(MethodImplOptions.InternalCall)]
        bool DatabaseUpdateLumpMonitor();
        [DispId(0x600300a9), MethodImpl(MethodImplOptions.InternalCall)]
        bool InsertMonTxRxFrame([In, Out] ref Mt32DataType.UnitState udtUnitStateTbl, [In, Out] ref Mt32DataType.TxFrameTable udtTxFrame, [Out, In] ref Mt32DataType.RxFrameTable udtRxFrame);
        [DispId(0x600300aa), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetMonTxRxFrame([In] short intAdr, [Out, In] ref Mt32DataType.UnitState udtUnitStateTbl, [Out, In] ref Mt32DataType.TxFrameTable udtTxFrame, [Out, In] ref Mt32DataType.RxFrameTable udtRxFrame);
        [DispId(0x600300ab), MethodImpl(MethodImplOptions.InternalCall)]
        bool InsertMonDspMaster([In, Out] ref Mt32DataType.UnitState udtUnitStateTbl, [In] short intUnitNo, [In] short intDispCnt, [Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.MonDispTable))] ref Array udtDispTbl);
        [DispId(0x600300ac), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetMonDspMaster([In, Out] ref Mt32DataType.UnitState udtUnitStateTbl, [In] short intUnitNum, [Out, In] ref short intDispQnty, [Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.MonDispTable))] ref Array udtDispTbl);
        [DispId(0x600300ad), MethodImpl(MethodImplOptions.InternalCall)]
        bool InsertErrTxFrame([In, Out] ref Mt32DataType.UnitState udtUnitStateTbl, [Out, In] ref Mt32DataType.ErrFrntTxDataTbl udtErrTxFrame);
        [DispId(0x600300ae), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetErrTxFrame([In, Out] ref Mt32DataType.UnitState udtUnitStateTbl, [Out, In] ref Mt32DataType.ErrFrntTxDataTbl udtErrTxFrame);
        [DispId(0x600300af), MethodImpl(MethodImplOptions.InternalCall)]
        bool InsertErrDspMaster([In, Out] ref Mt32DataType.UnitState udtUnitStateTbl, [In] short intErrDspNum, [Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.ErrFrntDispDataTbl))] ref Array udtErrDspTbl);
        [DispId(0x600300b0), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetErrDspMaster([In, Out] ref Mt32DataType.UnitState udtUnitStateTbl, [Out, In] ref short intErrDspNum, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.ErrFrntDispDataTbl)), In, Out] ref Array udtErrDspTbl);
        [DispId(0x600300b1), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_OfflineReceiveMinRecordNo([MarshalAs(UnmanagedType.BStr), In] string strRequestID);
        [DispId(0x600300b2), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_OfflineReceiveMaxRecordNo([MarshalAs(UnmanagedType.BStr), In] string strRequestID);
        [DispId(0x600300b3), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_OfflineReceiveDataAll([In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [In] short intUnitAdr, [In] short intFrameQnty, [In, Out] ref Array strFrmHead, [In] int lngRecodeMin, [In] int lngRecodeMax, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.RxFrameTable)), Out, In] ref Array udtRxFrmTbl, [In, Out] ref Array dtmMonDate);
        [DispId(0x600300b4), MethodImpl(MethodImplOptions.InternalCall)]
        bool CheckLumpMonitorUnit_Mon([In, Out] ref Mt32DataType.UnitState udtUnitTbl);
        [DispId(0x600300b5), MethodImpl(MethodImplOptions.InternalCall)]
        void ReceiveMnetFromMail([In] short intCurConnectMethod, [In] short intPopInterval);
        [DispId(0x600300b6), MethodImpl(MethodImplOptions.InternalCall)]
        bool InsertCompMonitor([In] int lngUnitNum, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typCompMonitor)), In, Out] ref Array udtCompTbl);
        [DispId(0x600300b7), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetCompMonitorList([In, Out] ref int lngMonNum, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typCompMonitor)), In, Out] ref Array udtCompTbl);
        [DispId(0x600300b8), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetCompMonitor([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [In, Out] ref int lngUnitNum, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typCompMonitor)), In, Out] ref Array udtCompTbl);
        [DispId(0x600300b9), MethodImpl(MethodImplOptions.InternalCall)]
        bool DeleteCompMonitor([In, MarshalAs(UnmanagedType.BStr)] string strRequestID);
        [DispId(0x600300ba), MethodImpl(MethodImplOptions.InternalCall)]
        void ExeClose();
        [DispId(0x600300bb), MethodImpl(MethodImplOptions.InternalCall)]
        void ExeLifeCheck();
        [DispId(0x600300bc), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_FrameNumPerCycle([MarshalAs(UnmanagedType.BStr), In] string strRequestID);
        [DispId(0x600300bd), MethodImpl(MethodImplOptions.InternalCall)]
        void Get_StartEndDateTime([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [In] int lngStartRecordNo, [In] int lngEndRecordNo, [In, Out] ref DateTime dtmStart, [Out, In] ref DateTime dtmEnd);
        [DispId(0x600300be), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExportMonitorHeader([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [In] short intSequentialNumber);
        [DispId(0x600300bf), MethodImpl(MethodImplOptions.InternalCall)]
        void DivideExport([In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [MarshalAs(UnmanagedType.BStr), In] string strOutputFilename, [In] int lngStart, [In] int lngEnd, [MarshalAs(UnmanagedType.BStr), In] string strHeader, [MarshalAs(UnmanagedType.BStr), In] string strStart, [MarshalAs(UnmanagedType.BStr), In] string strEnd);
        [DispId(0x600300c0), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_IncidentStatus([In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.typIncidentStatus))] ref Array strStateTbl);
        [DispId(0x600300c1), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MultiMonitorInfo([In, MarshalAs(UnmanagedType.BStr)] string strRequestID, [In, MarshalAs(UnmanagedType.BStr)] string strMonitorName, [In, MarshalAs(UnmanagedType.BStr)] string strMonitorInfo);
        [DispId(0x600300c2), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete_MultiMonitorTable([In, MarshalAs(UnmanagedType.BStr)] string strRequestID);
        [DispId(0x600300c3), MethodImpl(MethodImplOptions.InternalCall)]
        void ImportWaitFormShow([In] int lngTotalFileQnty);
        [DispId(0x600300c4), MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateImportWaitFileName([In, MarshalAs(UnmanagedType.BStr)] string strFileName);
        [DispId(0x600300c5), MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateImportWaitFileNum([In] int lngFileNum);
        [DispId(0x600300c6), MethodImpl(MethodImplOptions.InternalCall)]
        void ImportWaitFormUnload();
        [DispId(0x600300c7), MethodImpl(MethodImplOptions.InternalCall)]
        void Update_SendInterval([MarshalAs(UnmanagedType.BStr), In] string strRequestID, [In] short intInterval);
        [DispId(0x600300c8), MethodImpl(MethodImplOptions.InternalCall)]
        bool Mon_SerialCommand([MarshalAs(UnmanagedType.BStr), In] string strMonCommand, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strResCommand);
        [DispId(0x600300c9), MethodImpl(MethodImplOptions.InternalCall)]
        bool Set_SerialCommand([In, MarshalAs(UnmanagedType.BStr)] string strSetCommand, [In, Out] ref bool blnAnsFlg);
        [DispId(0x600300ca), MethodImpl(MethodImplOptions.InternalCall)]
        void SendSerial_OneCommand();
        [DispId(0x600300cb), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMyAdr([In] short intAdr);
        [DispId(0x600300cc), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMncAdr();
        [DispId(0x600300cd), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetMncAdr();
        [DispId(0x600300ce), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMncMode([In] int lngMncMode);
        [DispId(0x600300cf), MethodImpl(MethodImplOptions.InternalCall)]
        bool Check_MntMode([In, MarshalAs(UnmanagedType.BStr)] string strMncMode);
        [DispId(0x600300d0), MethodImpl(MethodImplOptions.InternalCall)]
        void SetRxFrmTbl([Out, In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(Mt32DataType.RxFrameTable))] ref Array udtRxFrmTbl);
        [DispId(0x600300d1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetCDVDFlg([In] short intCDVDFlg);
        [DispId(0x600300d2), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_G50VpnConnection([In] bool blnEnabled, [In, MarshalAs(UnmanagedType.BStr)] string strVpnIp = "");
        [DispId(0x600300d3), MethodImpl(MethodImplOptions.InternalCall)]
        void SetEnableLoginPassword([In] bool blnEnableLoginPassword);
    }
}
