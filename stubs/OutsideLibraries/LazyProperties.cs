// Stand-in for the maker's RenneVio.Utilities.General.LazyProperties library: a value loaded once on a worker
// thread, with progress and completion events.
using System;
using System.ComponentModel;
using System.Threading;

namespace RenneVio.Utilities.General.LazyProperties
{
	public interface ILazyProperty<T>
	{
		/// <summary>The loaded value (default when the last load failed); loads here if no load has finished yet.</summary>
		T GetValue();

		/// <summary>Loads on a worker thread, then raises ProgressChanged and ValueAvailable with the property as sender.</summary>
		void LoadValue();

		event EventHandler<RunWorkerCompletedEventArgs<T>> ValueAvailable;

		event ProgressChangedEventHandler ProgressChanged;
	}

	public class RunWorkerCompletedEventArgs<T> : AsyncCompletedEventArgs
	{
		private readonly T m_result;

		public RunWorkerCompletedEventArgs(T result, Exception error, bool cancelled)
			: base(error, cancelled, null)
		{
			m_result = result;
		}

		/// <summary>Throws (TargetInvocationException around Error) when the load failed.</summary>
		public T Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return m_result;
			}
		}
	}

	/// <summary>
	/// A lazy value made by a loader that is given a progress callback (percent 0-100). A successful value is kept
	/// until Reset; after a failed load the next LoadValue tries again.
	/// </summary>
	public class LazyProperty<T> : ILazyProperty<T>
	{
		private readonly Func<Action<int>, T> m_loader;
		private readonly object m_lock = new object();
		private bool m_loading;
		private bool m_done;
		private T m_value;
		private Exception m_error;

		public LazyProperty(Func<Action<int>, T> loader)
		{
			if (loader == null)
				throw new ArgumentNullException("loader");
			m_loader = loader;
		}

		public event EventHandler<RunWorkerCompletedEventArgs<T>> ValueAvailable;

		public event ProgressChangedEventHandler ProgressChanged;

		public T GetValue()
		{
			lock (m_lock)
			{
				while (m_loading)
					Monitor.Wait(m_lock);
				if (m_done)
					return m_value;
				m_loading = true;
			}
			return Load();
		}

		public void LoadValue()
		{
			bool load;
			lock (m_lock)
			{
				// A load under way raises ValueAvailable for every subscriber when it ends.
				if (m_loading)
					return;
				load = m_loading = !m_done || m_error != null;
			}
			ThreadPool.QueueUserWorkItem(delegate
			{
				if (load)
				{
					Load();
					return;
				}
				T value;
				lock (m_lock)
					value = m_value;
				OnProgressChanged(100);
				OnValueAvailable(new RunWorkerCompletedEventArgs<T>(value, null, false));
			});
		}

		/// <summary>Drops a finished value so the next GetValue or LoadValue loads again (no effect during a load).</summary>
		public void Reset()
		{
			lock (m_lock)
			{
				if (m_loading)
					return;
				m_done = false;
				m_value = default(T);
				m_error = null;
			}
		}

		private T Load()
		{
			T value = default(T);
			Exception error = null;
			try
			{
				value = m_loader(OnProgressChanged);
			}
			catch (Exception e)
			{
				error = e;
			}
			lock (m_lock)
			{
				m_value = value;
				m_error = error;
				m_done = true;
				m_loading = false;
				Monitor.PulseAll(m_lock);
			}
			OnValueAvailable(new RunWorkerCompletedEventArgs<T>(value, error, false));
			return value;
		}

		private void OnProgressChanged(int percent)
		{
			ProgressChangedEventHandler handler = ProgressChanged;
			if (handler != null)
				handler(this, new ProgressChangedEventArgs(percent, null));
		}

		private void OnValueAvailable(RunWorkerCompletedEventArgs<T> e)
		{
			EventHandler<RunWorkerCompletedEventArgs<T>> handler = ValueAvailable;
			if (handler != null)
				handler(this, e);
		}
	}
}
