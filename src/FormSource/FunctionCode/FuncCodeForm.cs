namespace J1_Editor.FormSource.FunctionCode.FuncCodeForm
{
	/// <summary>
	/// Where a function code window takes its list from.
	/// </summary>
	public enum EditFromMode
	{
		MAKE_FUNCCODE_NEW_FILE = 0,
		MAKE_FUNCCODE_OPEN_FILE = 1,
		MAKE_FUNCCODE_CONTROLE = 2
	}

	/// <summary>
	/// What InitForm returns; the main window maps each to its message.
	/// </summary>
	public enum st_Function_Err
	{
		err_File_Verification = -1,
		err_None = 0,
		err_FilePath_No_Exist = 1,
		err_Illegal_File = 3,
		err_Amp_Functin_Cancel = 6,
		err_Amp_Type_Cancel = 10
	}
}
