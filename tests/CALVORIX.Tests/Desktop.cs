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
		private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private readonly HashSet<Form> activated = new HashSet<Form>();
		private readonly List<KeyValuePair<Type, Action<Form>>> onShow = new List<KeyValuePair<Type, Action<Form>>>();

		/// <summary>what the user does in a form of type T when it shows (a dialog runs its own loop)</summary>
		public void OnShow<T>(Action<T> act) where T : Form
		{
			onShow.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
		}

		public Desktop()
		{
			timer.Interval = 50;
			timer.Tick += delegate { Watch(); };
			timer.Start();
		}

		private void Watch()
		{
			foreach (Form f in new List<Form>(FormsOpen()))
			{
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null && f.Visible)
				{
					Messages.Add((string)text.GetValue(f));
					f.DialogResult = Answer == DialogResult.OK && f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f).ToString().StartsWith("Yes") ? DialogResult.Yes : Answer;
				}
				else if (f.Visible && activated.Add(f))
				{
					typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });
					foreach (KeyValuePair<Type, Action<Form>> act in onShow)
						if (act.Key.IsInstanceOfType(f))
						{
							Action<Form> a = act.Value;
							f.BeginInvoke((MethodInvoker)delegate { a(f); });   // from the form's own loop, not inside this tick
						}
				}
			}
		}

		public static IEnumerable<Form> FormsOpen()
		{
			foreach (Form f in Application.OpenForms) yield return f;
		}

		public static T Find<T>() where T : Form
		{
			foreach (Form f in FormsOpen()) if (f is T) return (T)f;
			return null;
		}

		/// <summary>let the forms run until the condition holds</summary>
		public void Until(Func<bool> done, int seconds = 30)
		{
			Stopwatch sw = Stopwatch.StartNew();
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
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>a control of a form by its name, as the designer named it</summary>
		public static T Control<T>(Control parent, string name) where T : Control
		{
			Control[] found = parent.Controls.Find(name, true);
			if (found.Length == 0) throw new ArgumentException(name + " not on " + parent.Name);
			return (T)found[0];
		}
	}
}
