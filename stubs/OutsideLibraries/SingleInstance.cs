// Stand-in for the maker's RenneVio.Utilities.General.SingleInstance library: the first copy of a program
// publishes its instance over .NET Remoting (IPC channel: a named pipe on Windows, a Unix socket under Mono)
// and later copies of the same user get a proxy to it.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Text;
using System.Threading;

namespace RenneVio.Utilities.General.SingleInstance
{
	public interface ISingleInstanceApplication<T>
	{
		string ApplicationId { get; }

		T CreateNewInstance();

		bool AllowOtherInstancesOnCommunicationFault { get; }

		void Activate();
	}

	public sealed class SingleInstanceApplicationManager<T> : IDisposable
		where T : MarshalByRefObject, ISingleInstanceApplication<T>
	{
		private const string ObjectUri = "Application";
		private const int PingAttempts = 10;
		private readonly T m_application;
		private IChannel m_serverChannel;
		private IChannel m_clientChannel;
		private T m_instance;
		private bool m_registered;

		public SingleInstanceApplicationManager(T application)
		{
			if (application == null)
				throw new ArgumentNullException("application");
			m_application = application;
		}

		/// <summary>True when this process runs the application (first copy, or a copy that could not reach the first).</summary>
		public bool IsRunningInstance { get; private set; }

		/// <summary>
		/// Returns true when this process must run the application: it is the first copy (its instance is created and
		/// published) or, if the application allows it, the running copy cannot be reached.
		/// </summary>
		public bool RegisterInstance()
		{
			if (m_registered)
				throw new InvalidOperationException("The instance is already registered.");
			m_registered = true;
			string portName = GetPortName(m_application.ApplicationId);
			try
			{
				Hashtable properties = new Hashtable();
				properties["name"] = portName + ".server";
				properties["portName"] = portName;
				properties["exclusiveAddressUse"] = true;
				IChannel channel = new IpcServerChannel(properties, null);
				ChannelServices.RegisterChannel(channel, false);
				m_serverChannel = channel;
			}
			catch (Exception)
			{
				// The name is taken: another copy is running (or something holds the name).
			}

			if (m_serverChannel != null)
			{
				m_instance = m_application.CreateNewInstance();
				RemotingServices.Marshal(m_instance, ObjectUri, typeof(T));
				return IsRunningInstance = true;
			}

			Hashtable clientProperties = new Hashtable();
			clientProperties["name"] = portName + ".client";
			m_clientChannel = new IpcClientChannel(clientProperties, null);
			ChannelServices.RegisterChannel(m_clientChannel, false);
			m_instance = (T)Activator.GetObject(typeof(T), "ipc://" + portName + "/" + ObjectUri);
			if (Answers(m_instance) || !m_application.AllowOtherInstancesOnCommunicationFault)
				return false;

			m_instance = m_application.CreateNewInstance();
			return IsRunningInstance = true;
		}

		/// <summary>The running instance: this process's own, or a proxy to the first copy's.</summary>
		public T GetApplicationInstance()
		{
			if (!m_registered)
				throw new InvalidOperationException("RegisterInstance has not been called.");
			return m_instance;
		}

		public void Dispose()
		{
			if (m_serverChannel != null)
			{
				if (m_instance != null)
					RemotingServices.Disconnect(m_instance);
				ChannelServices.UnregisterChannel(m_serverChannel);
				m_serverChannel = null;
			}
			if (m_clientChannel != null)
			{
				ChannelServices.UnregisterChannel(m_clientChannel);
				m_clientChannel = null;
			}
		}

		/// <summary>
		/// The first copy publishes its instance only once it is created, so a missing object is retried for a few
		/// seconds; a peer that does not answer within the wait counts as a communication fault.
		/// </summary>
		private static bool Answers(T proxy)
		{
			for (int attempt = 0; attempt < PingAttempts; attempt++)
			{
				Func<string> ping = delegate { return proxy.ApplicationId; };
				IAsyncResult call = ping.BeginInvoke(null, null);
				if (!call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5)))
					return false;
				try
				{
					ping.EndInvoke(call);
					return true;
				}
				catch (Exception)
				{
					Thread.Sleep(500);
				}
			}
			return false;
		}

		/// <summary>One name per application version and user, limited to characters valid in pipe and file names.</summary>
		private static string GetPortName(string applicationId)
		{
			StringBuilder name = new StringBuilder();
			foreach (char c in applicationId + "." + Environment.UserName)
				name.Append(char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_');
			return name.ToString();
		}
	}
}
