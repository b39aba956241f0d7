using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Common;
using RenneVio.WeatherAlert.UI;
using Xunit;

namespace WeatherAlert.Tests
{
	/// <summary>
	/// Drives the program's windows on the test thread: the main window as the program makes it,
	/// the message loop pumped until a condition holds, and modal dialogs answered while they run.
	/// </summary>
	internal static class Ui
	{
		/// <summary>The main window for these locations (the first is current), shown, after its first update</summary>
		public static MainForm Start(params string[] locationIds)
		{
			WeatherRegistry.LocationNames = locationIds;
			WeatherRegistry.LocationIds = locationIds;
			WeatherRegistry.WhichLocation = 0;
			WeatherRegistry.AlreadyCountedInstall = true;
			WeatherRegistry.AutoUpdate = false;
			WeatherRegistry.WindowState = MainWindowState.Extended;
			MainForm form = new MainForm(false, false);
			form.Show();
			Pump(() => Field<bool>(form, "firstUpdateRun") && form.Enabled);
			return form;
		}

		/// <summary>Runs the message loop until the condition holds; fails after 60 s</summary>
		public static void Pump(Func<bool> until)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!until())
			{
				Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>Calls answer with the first dialog of type T that opens while action runs</summary>
		public static void WhenShown<T>(Action<T> answer, Action action) where T : Form
		{
			bool answered = false;
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
					{
						T dialog = open as T;
						if (!answered && dialog != null && dialog.Visible)
						{
							answered = true;
							timer.Stop();
							answer(dialog);
							return;
						}
					}
				};
				timer.Start();
				action();
			}
			Assert.True(answered, typeof(T).Name + " was not shown");
		}

		/// <summary>A private field of the program's object, e.g. a designer control or menu item</summary>
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		/// <summary>Disposes the main window and closes what it left open, such as balloons</summary>
		public static void Close(MainForm form)
		{
			form.QuitOverride = true;
			form.Dispose();
			foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
				open.Close();
		}
	}
}
