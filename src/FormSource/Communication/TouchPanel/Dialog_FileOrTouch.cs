using VGX_Dialog;

namespace J1_Editor.FormSource.Communication.TouchPanel
{
	/// <summary>
	/// Makes a function code list new, from a file or from the touch panel.
	/// </summary>
	public partial class Dialog_FileOrTouch : Dialog_FileOrAmp
	{
		public Dialog_FileOrTouch() : base(AmpOrTouch.Touch, null)
		{
		}
	}
}
