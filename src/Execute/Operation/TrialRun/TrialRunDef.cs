namespace J1_Editor.Execute.Operation.TrialRun
{
	/// <summary>
	/// Names of the trial run's parts.
	/// </summary>
	public static class TrialRunDef
	{
		public enum Control
		{
			MainControl,
			TerminalControl
		}
	}
}
