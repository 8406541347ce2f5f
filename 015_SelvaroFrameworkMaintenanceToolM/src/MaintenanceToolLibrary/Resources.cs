namespace Selvaro.Framework.MaintenanceToolLibrary.Properties
{
	/// <summary>
	/// Texts of the remote-connection screens (customer files, dialing) and their font name. Their texts are not in this
	/// project, so each is the words of its name; the tone-type texts are written to and compared with the customer files.
	/// </summary>
	internal static class Resources
	{
		internal static string Authority_Of_Folder_Disp { get { return "Authority of folder"; } }
		internal static string ConnectPhone_Registration_Disp { get { return "Connect phone registration"; } }
		internal static string CustomerInfomation_Delete_Message1_Disp { get { return "Customer infomation delete message 1"; } }
		internal static string CustomerInfomation_Delete_Message2_Disp { get { return "Customer infomation delete message 2"; } }
		internal static string CustomerInfomation_ModemType_TextFormat { get { return "Customer infomation modem type text format"; } }
		internal static string CustomerInfomation_PhoneNumber_TextFormat { get { return "Customer infomation phone number text format"; } }
		internal static string Customer_File_Blocking_Disp { get { return "Customer file blocking"; } }
		internal static string Customer_File_Registration_Disp { get { return "Customer file registration"; } }
		internal static string Customer_File_Registration_Fail_Disp { get { return "Customer file registration fail"; } }
		internal static string Customer_SameName_Disp { get { return "Customer same name"; } }
		internal static string Customer_Setting2_Disp { get { return "Customer setting 2"; } }
		internal static string Customer_Setting_Disp { get { return "Customer setting"; } }
		internal static string InputError_ConnectPhone_Disp { get { return "Input error connect phone"; } }
		internal static string Meiryo { get { return "Meiryo"; } }
		internal static string ToneType_Pulse { get { return "Tone type pulse"; } }
		internal static string ToneType_Type1 { get { return "Tone type type 1"; } }
		internal static string ToneType_Type2 { get { return "Tone type type 2"; } }
		internal static string ToneType_Type3 { get { return "Tone type type 3"; } }
		internal static string Unknown_Error_Disp { get { return "Unknown error"; } }
	}
}
