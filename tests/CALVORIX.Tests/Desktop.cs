using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CALVORIX.Tests
{
	/// <summary>
	/// What a user and the desktop do around the program's forms in a test: a window that is
	/// shown gets activated (as a window manager would), a message box is read and answered.
	/// </summary>
	public class Desktop
	{
		public readonly List<string> Messages = new List<string>();
		/// <summary>the button to press in a message box that asks (OK/Cancel, Yes/No)</summary>
		public DialogResult Answer = DialogResult.OK;
		/// <summary>
		/// A WinForms timer ticks on the message loop that is running at that moment, so Watch also
		/// runs inside the modal loop of a dialog or message box.
		/// </summary>
		private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private readonly HashSet<Form> activated = new HashSet<Form>();
		private readonly List<KeyValuePair<Type, Action<Form>>> acts = new List<KeyValuePair<Type, Action<Form>>>();

		public Desktop()
		{
			timer.Interval = 50;
			timer.Tick += delegate { Watch(); };
			timer.Start();
		}

		private void Watch()
		{
			// Iterate over a copy, because answering a box closes it and Application.OpenForms
			// would then change while it is being enumerated.
			foreach (Form f in new List<Form>(FormsOpen()))
			{
				// A form with a private "msgbox_text" field is treated as a message box. Its text
				// is recorded, and it is answered by setting DialogResult, which closes it.
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null && f.Visible)
				{
					Messages.Add((string)text.GetValue(f));
					// With the default answer OK, a box whose buttons start with "Yes" gets Yes
					// instead, so OK means agree in Yes/No boxes too.
					f.DialogResult = Answer == DialogResult.OK && f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f).ToString().StartsWith("Yes") ? DialogResult.Yes : Answer;
				}
				else if (f.Visible && activated.Add(f))
				{
					// activated.Add is false for a form already seen, so each form is activated
					// and acted on only once.
					typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });
					// FindAll returns a copy, so removing from acts inside this loop is allowed.
					// An act given for a base type also matches derived forms.
					foreach (KeyValuePair<Type, Action<Form>> act in acts.FindAll(a => a.Key.IsInstanceOfType(f)))
					{
						// Remove the act before it runs, so it applies to one showing only.
						acts.Remove(act);
						// out of the timer's tick, so that it ticks on in a dialog the act opens
						f.BeginInvoke((MethodInvoker)delegate
						{
							try { act.Value(f); }
							catch (Exception e) { Application.OnThreadException(e); }   // Mono's BeginInvoke keeps it
						});
					}
				}
			}
		}

		public static IEnumerable<Form> FormsOpen()
		{
			foreach (Form f in Application.OpenForms) yield return f;
		}

		/// <summary>
		/// The first open form of type T, or null when none is open.
		/// </summary>
		public static T Find<T>() where T : Form
		{
			foreach (Form f in FormsOpen()) if (f is T) return (T)f;
			return null;
		}

		/// <summary>what the user does in the next form of type T that shows (every act given for it, in turn):
		/// a dialog runs its own message loop, so the test acts in it from there</summary>
		public void OnShow<T>(Action<T> act) where T : Form
		{
			// Acts are kept in the order given, and every act matching a form runs on it in that
			// order.
			acts.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
		}

		/// <summary>run a start that runs its own message loop (Application.Run) until the condition holds</summary>
		public void Start(Action main, Func<bool> done, int seconds = 60)
		{
			// The timer is started before main so that it ticks in the loop main runs. main blocks
			// until the quit message ends that loop.
			Stopwatch sw = Stopwatch.StartNew();
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Interval = 100;
			t.Tick += delegate
			{
				// A timeout also ends the loop, but silently. Unlike Until, no exception is
				// thrown.
				if (!done() && sw.Elapsed.TotalSeconds < seconds) return;
				t.Stop();
				// end that loop only (Application.ExitThread would close the forms first)
				typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostQuitMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { 0 });
			};
			t.Start();
			main();
		}

		/// <summary>let the forms run until the condition holds</summary>
		public void Until(Func<bool> done, int seconds = 30)
		{
			Stopwatch sw = Stopwatch.StartNew();
			// Pump messages every 20 ms. After the given seconds this throws TimeoutException.
			while (!done())
			{
				if (sw.Elapsed.TotalSeconds > seconds) throw new TimeoutException("the program did not get there in time");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>a field of a form that is not a control (a menu item, a list), by its name</summary>
		public static T Field<T>(object o, string name)
		{
			// If no field has that name, GetField returns null and GetValue throws.
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>a button by its text (buttons made in code have no name)</summary>
		public static Button Button(Control parent, string text)
		{
			// Depth first in control order, so the first matching button found wins.
			foreach (Control c in parent.Controls)
			{
				if (c is Button && c.Text == text) return (Button)c;
				Button b = c.HasChildren ? Button(c, text) : null;
				if (b != null) return b;
			}
			throw new ArgumentException(text + " not on " + parent.Name);
		}

		/// <summary>a control of a form by its name, as the designer named it</summary>
		public static T Control<T>(Control parent, string name) where T : Control
		{
			// Searches all descendants and returns the first match.
			Control[] found = parent.Controls.Find(name, true);
			if (found.Length == 0) throw new ArgumentException(name + " not on " + parent.Name);
			return (T)found[0];
		}
	}
}
