// Stand-in: the loader library's trial run calls. They act on the simulated drive of a station
// number (SimDrive.cs). Called members only.
namespace J1_Editor
{
	public static unsafe partial class API
	{
		/// <summary>Trial run commands: stop, run forward, run reverse.</summary>
		public const int TRIALRUN_STOP = SimDrive.STOP, TRIALRUN_FORWARD = SimDrive.FORWARD, TRIALRUN_REVERSE = SimDrive.REVERSE;

		/// <summary>Stops the drive of station <paramref name="no"/> or runs it. -1 when no drive answers.</summary>
		public static int Loader_Func_TrialRun_Command(int no, int command)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				if (command == TRIALRUN_STOP)
				{
					d.Stop();
				}
				else
				{
					d.Run(command);
				}
				return 0;
			}
		}

		/// <summary>Sets the frequency reference in Hz. -1 when no drive answers.</summary>
		public static int Loader_Func_TrialRun_FreqRefSet(int no, double hz)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				d.Step();
				d.FreqRef = hz;
				return 0;
			}
		}

		/// <summary>
		/// Reads the output frequency (Hz, negative in reverse), current (A), run state and alarm code.
		/// -1 when no drive answers.
		/// </summary>
		public static int Loader_Func_TrialRun_MonitorGet(int no, double* outFreq, double* current, int* runState, int* alarm)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				d.Step();
				*outFreq = d.OutFreq;
				*current = d.Current;
				*runState = d.RunState;
				*alarm = d.Alarm;
				return 0;
			}
		}

		/// <summary>Writes the input terminals X (bit 0 = X1). -1 when no drive answers.</summary>
		public static int Loader_Func_TrialRun_XSet(int no, int x)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				d.X = x;
				return 0;
			}
		}

		/// <summary>Reads the output terminals Y (bit 0 = Y1). -1 when no drive answers.</summary>
		public static int Loader_Func_TrialRun_YGet(int no, int* y)
		{
			lock (sync)
			{
				SimDrive d = SimDrive.ByNo(no);
				if (d == null)
				{
					return -1;
				}
				d.Step();
				*y = d.Y;
				return 0;
			}
		}
	}
}
