using J1_Editor.Class.CINIread;

namespace Operability
{
	/// <summary>
	/// The INI reader of the main window; reads as <see cref="cIni"/> does.
	/// </summary>
	public class CIniReadCustom : cIni
	{
		public CIniReadCustom(string path) : base(path)
		{
		}
	}
}
