using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace J1_Editor.Tests
{
	/// <summary>
	/// Drives the program's windows without a person: every modal dialog or message box that opens
	/// while an action runs is handed to an answer, or closed, so none waits for a click.
	/// </summary>
	public static class Ui
	{
		/// <summary>Texts of the message boxes closed during the last <see cref="Run"/>.</summary>
		public static readonly List<string> Messages = new List<string>();

		/// <summary>
		/// Runs <paramref name="action"/>; each modal form that opens meanwhile goes to
		/// <paramref name="answer"/> (which fills it in and sets its DialogResult) or, without one,
		/// is cancelled. A message box's text is kept in <see cref="Messages"/> and it is answered
		/// with <paramref name="messageAnswer"/>.
		/// </summary>
		public static void Run(Action action, Action<Form> answer = null, DialogResult messageAnswer = DialogResult.OK)
		{
			Messages.Clear();
			HashSet<Form> seen = new HashSet<Form>();
			// Message boxes are answered from a pool thread too: one that the connection check's
			// thread shows must go even while the window's thread waits for that thread to end.
			System.Threading.Timer messageTimer = new System.Threading.Timer(_ => AnswerMessages(seen, messageAnswer), null, 50, 50);
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				AnswerMessages(seen, messageAnswer);
				foreach (Form f in new List<Form>(OpenForms()))
				{
					lock (seen)
					{
						if (!f.Visible || !f.Modal || MessageText(f) != null || !seen.Add(f))
						{
							continue;
						}
					}
					if (answer != null)
					{
						answer(f);
					}
					else
					{
						Close(f, DialogResult.Cancel);
					}
				}
			};
			timer.Start();
			try
			{
				action();
				Pump(150);
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
				messageTimer.Dispose();
			}
		}

		/// <summary>Keeps the text of each message box that shows and answers it.</summary>
		private static void AnswerMessages(HashSet<Form> seen, DialogResult messageAnswer)
		{
			foreach (Form f in new List<Form>(OpenForms()))
			{
				string text = MessageText(f);
				lock (seen)
				{
					if (text == null || !f.IsHandleCreated || !f.Visible || !seen.Add(f))
					{
						continue;
					}
					lock (Messages)
					{
						Messages.Add(text);
					}
				}
				Close(f, messageAnswer);
			}
		}

		/// <summary>Lets the message loop run for a while.</summary>
		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>Pumps until <paramref name="condition"/> holds or the time runs out.</summary>
		public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition())
			{
				if (DateTime.Now > end)
				{
					return false;
				}
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return true;
		}

		/// <summary>
		/// Answers an open or save file dialog (a Form under Mono) with <paramref name="path"/>.
		/// </summary>
		public static void AnswerFileDialog(Form dialog, string path)
		{
			dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
			dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
		}

		private static IEnumerable<Form> OpenForms()
		{
			lock (typeof(Application))
			{
				Form[] forms = new Form[Application.OpenForms.Count];
				((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
				return forms;
			}
		}

		private static void Close(Form f, DialogResult result)
		{
			Action close = () => { f.DialogResult = result; f.Close(); };
			f.BeginInvoke(close);
		}

		/// <summary>The text of a message box, or null for any other form.</summary>
		private static string MessageText(Form f)
		{
			if (f.GetType().Name != "MessageBoxForm")
			{
				return null;
			}
			FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return field != null ? (string)field.GetValue(f) : f.Text;
		}
	}
}
