// Stand-in: a plain DockPanelSuite theme. DockPanelSuite 3.1.1 ships no usable theme and its
// theme packages are not served; it refuses to show a DockContent without one.
using WeifenLuo.WinFormsUI.Docking;

namespace J1_Editor
{
	public class PlainDockTheme : ThemeBase
	{
		public PlainDockTheme(DockPanelSkin skin)
		{
			Skin = skin;
		}
	}
}
