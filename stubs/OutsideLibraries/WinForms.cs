// Stand-in for the maker's RenneVio.Utilities.UI libraries: thread marshalling that keeps exceptions whole,
// a picture box with a chosen interpolation mode, and the Windows Forms exception handler.
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RenneVio.ExceptionHandling.Client;

namespace RenneVio.Utilities.UI
{
	internal static class OwnerWindow
	{
		/// <summary>The window if it can own a dialog shown from the calling thread, else null.</summary>
		internal static IWin32Window Usable(IWin32Window window)
		{
			Control control = window as Control;
			if (control == null)
				return window;
			return control.IsDisposed || !control.IsHandleCreated || control.InvokeRequired ? null : control;
		}
	}
}

namespace RenneVio.Utilities.UI.WinForms
{
	public static class ControlUtilities
	{
		/// <summary>
		/// Runs the method on the control's thread (BeginInvoke). An exception it throws goes to
		/// Application.ThreadException as it was thrown, with its stack trace, rather than reduced to
		/// its innermost exception or wrapped by the framework's invoke.
		/// </summary>
		public static void ExceptionPreservingBeginInvoke(this Control control, MethodInvoker method)
		{
			if (control == null)
				throw new ArgumentNullException("control");
			if (method == null)
				throw new ArgumentNullException("method");
			control.BeginInvoke((MethodInvoker)delegate
			{
				try
				{
					method();
				}
				catch (Exception e)
				{
					Application.OnThreadException(e);
				}
			});
		}
	}
}

namespace RenneVio.Utilities.UI.WinForms.Controls
{
	/// <summary>A PictureBox that scales its image (as SizeMode says) with the given interpolation mode.</summary>
	public class InterpolatedPictureBox : PictureBox
	{
		private InterpolationMode m_interpolation = InterpolationMode.Default;

		[DefaultValue(InterpolationMode.Default)]
		public InterpolationMode Interpolation
		{
			get { return m_interpolation; }
			set
			{
				m_interpolation = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			pe.Graphics.InterpolationMode = m_interpolation;
			base.OnPaint(pe);
		}
	}
}

namespace RenneVio.Utilities.UI.WinForms.ExceptionHandling
{
	/// <summary>Shows the handler's messages in message boxes owned by the application's window; creates no window itself.</summary>
	public class WinFormsExceptionHandler : ExceptionHandler
	{
		public WinFormsExceptionHandler(IExceptionHandledApplicationInformation application)
			: base(application)
		{
		}

		protected override void ShowMessage(IWin32Window owner, string caption, string text, bool isError)
		{
			MessageBox.Show(UI.OwnerWindow.Usable(owner), text, caption, MessageBoxButtons.OK,
				isError ? MessageBoxIcon.Error : MessageBoxIcon.Warning);
		}
	}
}
