namespace J1_Editor
{
	/// <summary>
	/// Fixed names shared by the windows and the data files.
	/// </summary>
	public static class StringTable
	{
		/// <summary>Full name of the trace window class.</summary>
		public const string CLASS_NAME_REALTIME_TRACE = "J1_Editor.RealTimeTraceForm";

		/// <summary>ID field of a station list entry that names the simulated link.</summary>
		public const string CONNECT_SIM = "SIM";

		/// <summary>ID field, right-aligned to three places, that the simulated link stands for.</summary>
		public const string CONNECT_SIM_VALUE = "  0";

		/// <summary>First answer of a trace file read whose model is not installed.</summary>
		public const string NOTINSTALL = "NOTINSTALL";

		/// <summary>Section of XLoader.ini that lists the models as Inverter{n}.</summary>
		public const string SECTION_NAME_TYPE = "Type";

		/// <summary>State of a station whose model has been read (its initial data is known).</summary>
		public const int ST_SELSTATE_INITDAT = 2;
	}
}
