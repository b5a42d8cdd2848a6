// Stand-in: a plain DockPanelSuite theme. DockPanelSuite 3.1.1 ships no usable theme and its
// theme packages are not served; it refuses to show a DockContent without one.
// Everything here is drawn with system colours and plain rectangles; it only has to work.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace J1_Editor
{
	public class PlainDockTheme : ThemeBase
	{
		public PlainDockTheme(DockPanelSkin skin)
		{
			Skin = skin;
			var f = new Factories();
			Extender.AutoHideStripFactory = f;
			Extender.AutoHideWindowFactory = f;
			Extender.DockIndicatorFactory = f;
			Extender.DockOutlineFactory = f;
			Extender.DockPaneCaptionFactory = f;
			Extender.DockPaneFactory = f;
			Extender.DockPaneSplitterControlFactory = f;
			Extender.DockPaneStripFactory = f;
			Extender.DockWindowFactory = f;
			Extender.FloatWindowFactory = f;
			Extender.PaneIndicatorFactory = f;
			Extender.PanelIndicatorFactory = f;
			Extender.WindowSplitterControlFactory = f;
		}

		static string TextOf(IDockContent c) { return c.DockHandler.TabText; }
		static int TextWidth(string s, Font font) { return TextRenderer.MeasureText(s ?? "", font).Width + 8; }

		sealed class Factories : DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
			DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IDockPaneCaptionFactory,
			DockPanelExtender.IDockPaneFactory, DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IDockPaneStripFactory,
			DockPanelExtender.IDockWindowFactory, DockPanelExtender.IFloatWindowFactory, DockPanelExtender.IPaneIndicatorFactory,
			DockPanelExtender.IPanelIndicatorFactory, DockPanelExtender.IWindowSplitterControlFactory
		{
			public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
			public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new AutoHideWindow(panel); }
			public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler h) { return new DockPanel.DockDragHandler.DockIndicator(h); }
			public DockOutlineBase CreateDockOutline() { return new Outline(); }
			public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new Caption(pane); }
			public DockPane CreateDockPane(IDockContent c, DockState s, bool show) { return new Pane(c, s, show); }
			public DockPane CreateDockPane(IDockContent c, FloatWindow w, bool show) { return new Pane(c, w, show); }
			public DockPane CreateDockPane(IDockContent c, DockPane prev, DockAlignment a, double p, bool show) { return new Pane(c, prev, a, p, show); }
			public DockPane CreateDockPane(IDockContent c, Rectangle bounds, bool show) { return new Pane(c, bounds, show); }
			public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
			public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PaneStrip(pane); }
			public DockWindow CreateDockWindow(DockPanel panel, DockState s) { return new Window(panel, s); }
			public FloatWindow CreateFloatWindow(DockPanel panel, DockPane pane) { return new Float(panel, pane); }
			public FloatWindow CreateFloatWindow(DockPanel panel, DockPane pane, Rectangle bounds) { return new Float(panel, pane, bounds); }
			public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new PaneIndicator(); }
			public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new PanelIndicator(style); }
			public SplitterBase CreateSplitterControl(ISplitterHost host) { return new WindowSplitter(host); }
		}

		// The library's own windows; their constructors are only reachable from a subclass.
		sealed class Pane : DockPane
		{
			public Pane(IDockContent c, DockState s, bool show) : base(c, s, show) { }
			public Pane(IDockContent c, FloatWindow w, bool show) : base(c, w, show) { }
			public Pane(IDockContent c, DockPane prev, DockAlignment a, double p, bool show) : base(c, prev, a, p, show) { }
			public Pane(IDockContent c, Rectangle bounds, bool show) : base(c, bounds, show) { }
		}
		sealed class Window : DockWindow { public Window(DockPanel p, DockState s) : base(p, s) { } }
		sealed class Float : FloatWindow
		{
			public Float(DockPanel p, DockPane pane) : base(p, pane) { }
			public Float(DockPanel p, DockPane pane, Rectangle bounds) : base(p, pane, bounds) { }
		}

		// The slid-out window of an auto-hidden pane: the splitter on the inner edge, the pane in the rest.
		sealed class AutoHideWindow : DockPanel.AutoHideWindowControl
		{
			public AutoHideWindow(DockPanel panel) : base(panel) { }
			protected override void OnLayout(LayoutEventArgs e)
			{
				const int s = 4;
				Rectangle r = ClientRectangle, split;
				switch (DockState)
				{
					case DockState.DockLeftAutoHide: split = new Rectangle(r.Right - s, r.Top, s, r.Height); r.Width -= s; break;
					case DockState.DockRightAutoHide: split = new Rectangle(r.Left, r.Top, s, r.Height); r.X += s; r.Width -= s; break;
					case DockState.DockTopAutoHide: split = new Rectangle(r.Left, r.Bottom - s, r.Width, s); r.Height -= s; break;
					default: split = new Rectangle(r.Left, r.Top, r.Width, s); r.Y += s; r.Height -= s; break;
				}
				m_splitter.Bounds = split;
				foreach (Control c in Controls) if (c is DockPane) c.Bounds = r;
				base.OnLayout(e);
			}
		}

		// Splitter between a dock window and the rest of the panel.
		sealed class WindowSplitter : SplitterBase
		{
			readonly ISplitterHost host;
			public WindowSplitter(ISplitterHost host) { this.host = host; }
			protected override int SplitterSize { get { return 4; } }
			protected override void StartDrag() { host.DockPanel.BeginDrag(host, RectangleToScreen(ClientRectangle)); }
		}

		// Caption: the pane's caption text and a plain "x" that closes the active content.
		sealed class Caption : DockPaneCaptionBase
		{
			public Caption(DockPane pane) : base(pane) { }
			protected override int MeasureHeight() { return Font.Height + 6; }
			Rectangle CloseRect { get { return new Rectangle(Width - Height, 0, Height, Height); } }
			/// <summary>
			/// Only the caption text and a close "x" are drawn. The library's own themes also draw
			/// an auto-hide pin and an options button on the caption, so with this theme a pane
			/// cannot be switched to auto-hide from its caption.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
				bool active = DockPane.IsActivated;
				e.Graphics.FillRectangle(active ? SystemBrushes.ActiveCaption : SystemBrushes.InactiveCaption, ClientRectangle);
				Color fore = active ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
				var text = new Rectangle(3, 0, Width - Height - 3, Height);
				TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, text, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				TextRenderer.DrawText(e.Graphics, "x", Font, CloseRect, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
			}
			protected override void OnMouseDown(MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left && CloseRect.Contains(e.Location)) DockPane.CloseActiveContent();
				else base.OnMouseDown(e);
			}
			protected override void OnRefreshChanges() { Invalidate(); }
		}

		// Tab strip: one rectangle with the text per content; the base class activates on click.
		sealed class PaneStrip : DockPaneStripBase
		{
			public PaneStrip(DockPane pane) : base(pane) { }
			protected override int MeasureHeight()
			{
				return Appearance == DockPane.AppearanceStyle.ToolWindow && Tabs.Count <= 1 ? 0 : Font.Height + 8;
			}
			Rectangle TabRect(int index)
			{
				int x = 2;
				for (int i = 0; i < index; i++) x += TextWidth(TextOf(Tabs[i].Content), Font);
				return new Rectangle(x, 1, TextWidth(TextOf(Tabs[index].Content), Font), Height - 3);
			}
			protected override Rectangle GetTabBounds(Tab tab) { return TabRect(Tabs.IndexOf(tab)); }
			protected override int HitTest(Point point)
			{
				for (int i = 0; i < Tabs.Count; i++) if (TabRect(i).Contains(point)) return i;
				return -1;
			}
			/// <summary>
			/// The body is empty, so a tab that lies beyond the strip's right edge is never
			/// scrolled into view. The library's own tab strips scroll so that the tab of the given
			/// content is shown.
			/// </summary>
			protected override void EnsureTabVisible(IDockContent content) { }
			public override GraphicsPath GetOutline(int index)
			{
				var path = new GraphicsPath();
				path.AddRectangle(RectangleToScreen(TabRect(index)));
				path.AddRectangle(DockPane.RectangleToScreen(DockPane.DisplayingRectangle));
				return path;
			}
			protected override void OnPaint(PaintEventArgs e)
			{
				e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
				for (int i = 0; i < Tabs.Count; i++)
				{
					Rectangle r = TabRect(i);
					if (Tabs[i].Content == DockPane.ActiveContent) e.Graphics.FillRectangle(SystemBrushes.Window, r);
					e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
					TextRenderer.DrawText(e.Graphics, TextOf(Tabs[i].Content), Font, r, SystemColors.ControlText,
						TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
				}
			}
			protected override void OnRefreshChanges() { Invalidate(); }
		}

		// Strips along the panel's edges with the tabs of auto-hidden contents; the base shows one on click.
		sealed class AutoHideStrip : AutoHideStripBase
		{
			static readonly DockState[] States = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };
			public AutoHideStrip(DockPanel panel) : base(panel) { }
			protected override int MeasureHeight() { return Font.Height + 8; }
			// The strip spans the whole panel and relies on Region to let the dock windows through;
			// Mono ignores child regions, so keep it behind its siblings.
			protected override void OnLayout(LayoutEventArgs e)
			{
				base.OnLayout(e);
				if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1) SendToBack();
			}
			IEnumerable<KeyValuePair<Tab, Rectangle>> Layout()
			{
				foreach (DockState state in States)
				{
					Rectangle strip = GetTabStripRectangle(state);
					bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
					int pos = 0;
					foreach (Pane pane in GetPanes(state))
						foreach (Tab tab in pane.AutoHideTabs)
						{
							int w = TextWidth(TextOf(tab.Content), Font);
							yield return new KeyValuePair<Tab, Rectangle>(tab, vertical
								? new Rectangle(strip.X, strip.Y + pos, strip.Width, w)
								: new Rectangle(strip.X + pos, strip.Y, w, strip.Height));
							pos += w + 2;
						}
				}
			}
			protected override Rectangle GetTabBounds(Tab tab)
			{
				foreach (var t in Layout()) if (t.Key == tab) return t.Value;
				return Rectangle.Empty;
			}
			protected override IDockContent HitTest(Point point)
			{
				foreach (var t in Layout()) if (t.Value.Contains(point)) return t.Key.Content;
				return null;
			}
			protected override void OnPaint(PaintEventArgs e)
			{
				e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
				using (var centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
					foreach (var t in Layout())
					{
						Rectangle r = t.Value;
						e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
						GraphicsState saved = e.Graphics.Save();
						e.Graphics.TranslateTransform(r.X, r.Y);
						if (r.Height > r.Width) { e.Graphics.TranslateTransform(r.Width, 0); e.Graphics.RotateTransform(90); r.Size = new Size(r.Height, r.Width); }
						e.Graphics.DrawString(TextOf(t.Key.Content), Font, SystemBrushes.ControlText, new RectangleF(0, 0, r.Width, r.Height), centred);
						e.Graphics.Restore(saved);
					}
			}
			protected override void OnRefreshChanges() { Invalidate(); }
		}

		// While dragging: a frame where the content would go.
		sealed class Outline : DockOutlineBase
		{
			readonly DragForm form = new DragForm { BackgroundColor = SystemColors.Highlight };
			protected override void OnShow()
			{
				Rectangle r = DockTo == null ? FloatWindowBounds : DockTo.RectangleToScreen(DockTo.ClientRectangle);
				if (DockTo != null)
				{
					int part = DockTo is DockPanel ? 4 : 2;
					if (Dock == DockStyle.Left || Dock == DockStyle.Right) r.Width /= part;
					if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) r.Height /= part;
					if (Dock == DockStyle.Right) r.X += r.Width * (part - 1);
					if (Dock == DockStyle.Bottom) r.Y += r.Height * (part - 1);
				}
				if (r.Width < 10 || r.Height < 10) { form.Hide(); return; }
				form.Bounds = r;
				var frame = new Region(new Rectangle(Point.Empty, r.Size)); // a frame, so the indicators stay visible
				frame.Exclude(new Rectangle(4, 4, r.Width - 8, r.Height - 8));
				form.Region = frame;
				if (!form.Visible) form.Show(false);
			}
			protected override void OnClose() { form.Hide(); }
		}

		// Drop targets at the panel's edges (one per side) ...
		sealed class PanelIndicator : Control, DockPanel.IPanelIndicator
		{
			readonly DockStyle side;
			DockStyle status;
			public PanelIndicator(DockStyle side) { this.side = side; Size = new Size(24, 24); }
			public DockStyle Status { get { return status; } set { status = value; Invalidate(); } }
			public DockStyle HitTest(Point pt) { return Visible && RectangleToScreen(ClientRectangle).Contains(pt) ? side : DockStyle.None; }
			protected override void OnPaint(PaintEventArgs e)
			{
				e.Graphics.FillRectangle(status == side ? SystemBrushes.Highlight : SystemBrushes.ControlDark, ClientRectangle);
				e.Graphics.DrawRectangle(SystemPens.ControlText, 0, 0, Width - 1, Height - 1);
			}
		}

		// ... and over a pane: a cross of five cells (top, left, fill, right, bottom).
		sealed class PaneIndicator : Control, DockPanel.IPaneIndicator
		{
			const int Cell = 24;
			static readonly DockStyle[,] Cells = {
				{ DockStyle.None, DockStyle.Left, DockStyle.None },
				{ DockStyle.Top, DockStyle.Fill, DockStyle.Bottom },
				{ DockStyle.None, DockStyle.Right, DockStyle.None } }; // [column, row]
			DockStyle status;
			public PaneIndicator() { Size = new Size(3 * Cell, 3 * Cell); }
			public DockStyle Status { get { return status; } set { status = value; Invalidate(); } }
			public GraphicsPath DisplayingGraphicsPath
			{
				get
				{
					var path = new GraphicsPath();
					path.AddRectangle(new Rectangle(Cell, 0, Cell, 3 * Cell));
					path.AddRectangle(new Rectangle(0, Cell, Cell, Cell));
					path.AddRectangle(new Rectangle(2 * Cell, Cell, Cell, Cell));
					return path;
				}
			}
			public DockStyle HitTest(Point pt)
			{
				if (!Visible) return DockStyle.None;
				Point p = PointToClient(pt);
				if (!ClientRectangle.Contains(p)) return DockStyle.None;
				return Cells[p.X / Cell, p.Y / Cell];
			}
			protected override void OnPaint(PaintEventArgs e)
			{
				for (int x = 0; x < 3; x++)
					for (int y = 0; y < 3; y++)
					{
						if (Cells[x, y] == DockStyle.None) continue;
						var r = new Rectangle(x * Cell, y * Cell, Cell - 1, Cell - 1);
						e.Graphics.FillRectangle(Cells[x, y] == status ? SystemBrushes.Highlight : SystemBrushes.ControlDark, r);
						e.Graphics.DrawRectangle(SystemPens.ControlText, r);
					}
			}
		}
	}
}
