/*
 * Configures a TURN client component, passes its settings to obriRel.Instance as one options text,
 * and turns the string callbacks registered there into typed .NET events. The settings live in
 * nested option objects for authentication, retransmission and the log file. LoadOptions flattens
 * them into sections named after the component ID. SendRequest first runs DoInitialize, which
 * builds the callback delegates, registers those whose public event has a handler and reloads the
 * options, and then asks obriRel.Instance to send. Each incoming callback parses its strings into
 * message objects and raises its event, either directly or through MainThreadContext as
 * NotifyEvents selects.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IdGlobal;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	/// <summary>
	/// Credentials start at stauNone and both strings start empty; LoadOptions writes Credentials
	/// as its integer value and Username and Password as they are.
	/// </summary>
	public class TsgcSTUNClient_Authentication
	{
		#region Properties ...
		[Category("Credentials")]
		[Description("Indicates Authentication Credentials.")]
		public TsgcStunCredentials Credentials
		{
			get { return credentials; }
			set { credentials = value; }
		}
		[Category("Username")]
		[Description("Indicates Authentication Username.")]
		public string Username
		{
			get { return username; }
			set { username = value; }
		}
		[Category("Password")]
		[Description("Indicates Authentication Password.")]
		public string Password
		{
			get { return password; }
			set { password = value; }
		}
		#endregion

		#region Variables ...
		private TsgcStunCredentials credentials = TsgcStunCredentials.stauNone;
		private string username = "";
		private string password = "";
		#endregion
	} // TsgcSTUNClient_Authentication

	/// <summary>
	/// The constructor creates an Authentication object, so STUNOptions.Authentication is non-null
	/// until a caller assigns null. Fingerprint and Software both start off and are written as 1 or
	/// 0.
	/// </summary>
	public class TsgcSTUNClient_Options
	{
		#region Variables ...
		private TsgcSTUNClient_Authentication authentication;
		private bool fingerprint = false;
		#endregion

		#region Create Destroy ...
		public TsgcSTUNClient_Options()
		{
			authentication = new TsgcSTUNClient_Authentication();
		}
		#endregion

		#region Properties ...
		[Description("STUN Authentication")]
		[Category("Authentication")]
		[Browsable(true)]
		public TsgcSTUNClient_Authentication Authentication
		{
			get { return authentication; }
			set { authentication = value; }
		}
		[Category("Fingerprint")]
		[Description("Indicates if Fingerprint is enabled.")]
		public bool Fingerprint
		{
			get { return fingerprint; }
			set { fingerprint = value; }
		}
		#endregion

		#region Variables ...
		private bool software = false;
		[Category("Software")]
		[Description("Indicates if Software String is sent.")]
		public bool Software
		{
			get { return software; }
			set { software = value; }
		}
		#endregion

	} // TsgcSTUNClient_Options

	/// <summary>
	/// Defaults are enabled, 7 retries and a 500 ms timeout. The setters accept any int, and
	/// LoadOptions writes each value exactly as stored.
	/// </summary>
	public class TsgcSTUNPRetransmissionClient_Options
	{
		#region Variables
		// enabled
		private bool enabled = true;
		// maxRetries
		private int maxRetries = 7;
		// rto
		private int rto = 500;
		#endregion

		#region Properties ...
		[Category("Enabled")]
		[Description("Indicates if Retransmission is Enabled.")]
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}
		[Category("MaxRetries")]
		[Description("Indicates the max number of retries.")]
		public int MaxRetries
		{
			get { return maxRetries; }
			set { maxRetries = value; }
		}
		[Category("RTO")]
		[Description("Indicates the Retransmission Timeout in milliseconds.")]
		public int RTO
		{
			get { return rto; }
			set { rto = value; }
		}
		#endregion
	} // TsgcSTUNPRetransmissionClient_Options

	public class TsgcSTUNClient_Base : TsgcSTUN_Component
	{
		#region Variables ...
		/// <summary>
		/// The constructor creates all three option objects and their setters accept null.
		/// LoadOptions dereferences each one, so none may be null when SendRequest runs.
		/// </summary>
		private TsgcSTUNClient_Options stunOptions;
		private TsgcSTUNLogFile logFile;
		private TsgcSTUNPRetransmissionClient_Options retransmissionOptions;
		// Connection
		private string host = "127.0.0.1";
		private int port = 3478;
		private TIdIPVersion ipVersion = TIdIPVersion.Id_IPv4;
		// Transport
		private TsgcSTUNTransport transport = TsgcSTUNTransport.stunUDP;
		// callbacks
		protected OnSTUNException OnSTUNExceptionCallback;
		/// <summary>
		/// These delegate fields, with the one above, keep the registered callbacks reachable for
		/// as long as the component lives; every DoInitialize replaces them.
		/// </summary>
		protected OnSTUNResponseSuccess OnSTUNResponseSuccessCallback;
		protected OnSTUNResponseError OnSTUNResponseErrorCallback;
		protected OnSTUNBeforeSend OnSTUNBeforeSendCallback;
		#endregion

		#region Create Destroy ...
		public TsgcSTUNClient_Base()
		{
			stunOptions = new TsgcSTUNClient_Options();
			logFile = new TsgcSTUNLogFile();
			retransmissionOptions = new TsgcSTUNPRetransmissionClient_Options();
		}
		#endregion

		#region Properties ...
		[Description("STUN Options")]
		[Category("STUNOptions")]
		[Browsable(true)]
		public TsgcSTUNClient_Options STUNOptions
		{
			get { return stunOptions; }
			set { stunOptions = value; }
		}
		[Description("LogFile Options")]
		[Category("LogFile")]
		[Browsable(true)]
		public TsgcSTUNLogFile LogFile
		{
			get { return logFile; }
			set { logFile = value; }
		}
		[Description("Retransmission Options")]
		[Category("RetransmissionOptions")]
		[Browsable(true)]
		public TsgcSTUNPRetransmissionClient_Options RetransmissionOptions
		{
			get { return retransmissionOptions; }
			set { retransmissionOptions = value; }
		}
		#endregion 

		#region Methods
		/// <summary>
		/// Runs on every SendRequest. It creates fresh delegates, registers with obriRel.Instance,
		/// under ID, only the callbacks whose public event has a handler at that moment, and then
		/// pushes the current settings through LoadOptions. A handler attached later is not
		/// registered until the next call.
		/// </summary>
		protected override internal void DoInitialize()
		{
			base.DoInitialize();
			OnSTUNBeforeSendCallback = new OnSTUNBeforeSend(OnSTUNBeforeSendEvent);
			OnSTUNExceptionCallback = new OnSTUNException(OnSTUNExceptionEvent);
			OnSTUNResponseSuccessCallback = new OnSTUNResponseSuccess(OnSTUNResponseSuccessEvent);
			OnSTUNResponseErrorCallback = new OnSTUNResponseError(OnSTUNResponseErrorEvent);

			if (OnSTUNBeforeSend != null) obriRel.Instance.TURNClient_OnSTUNBeforeSend(OnSTUNBeforeSendCallback, ID);
			if (OnSTUNException != null) obriRel.Instance.TURNClient_OnSTUNException(OnSTUNExceptionCallback, ID);
			if (OnSTUNResponseSuccess != null) obriRel.Instance.TURNClient_OnSTUNResponseSuccess(OnSTUNResponseSuccessCallback, ID);
			if (OnSTUNResponseError != null) obriRel.Instance.TURNClient_OnSTUNResponseError(OnSTUNResponseErrorCallback, ID);
			LoadOptions();
		} // DoInitialize

		// LoadOptions ...
		override protected internal string LoadOptions()
		{
			// create array
			TsgcArrayList arOptions = new TsgcArrayList
			{
				"[" + ID + ".TURNClient]",
				"Host=" + Host,
				"Port=" + Port.ToString(),
				"IPVersion=" + ((int)IPVersion).ToString(),
				"Transport=" + ((int)Transport).ToString(),
				"[" + ID + ".TURNClient.LogFile]",
				"Enabled=" + (LogFile.Enabled ? "1" : "0"),
				"FileName=" + LogFile.FileName,
				"[" + ID + ".TURNClient.RetransmissionOptions]",
				"Enabled=" + (RetransmissionOptions.Enabled ? "1" : "0"),
				"MaxRetries=" + RetransmissionOptions.MaxRetries.ToString(),
				"RTO=" + RetransmissionOptions.RTO.ToString(),
				"[" + ID + ".TURNClient.STUNOptions]",
				"Fingerprint=" + (STUNOptions.Fingerprint ? "1" : "0"),
				"Software=" + (STUNOptions.Software ? "1" : "0"),
				"[" + ID + ".TURNClient.STUNOptions.Authentication]",
				"Credentials=" + ((int)STUNOptions.Authentication.Credentials).ToString(),
				"Username=" + STUNOptions.Authentication.Username,
				"Password=" + STUNOptions.Authentication.Password
			}; // array

			string options = base.LoadOptions() + arOptions.Text();
			// copy options
			obriRel.Instance.TURNClient_LoadOptions(options, ID);
			return options;
		} // LoadOptions

		// Host ...
		[Description("Hostname to connect")]
		[Category("Connection")]
		public string Host
		{
			get { return host; }
			set { host = value; }
		} // Host

		// Port ...
		[Description("Port to connect")]
		[Category("Connection")]
		public int Port
		{
			get { return port; }
			set { port = value; }
		} // Port

		// IPVersion ...
		[Description("IPVersion")]
		[Category("Connection")]
		public TIdIPVersion IPVersion
		{
			get { return ipVersion; }
			set { ipVersion = value; }
		} // IPVersion

		// Transport ...
		[Description("Transport")]
		[Category("Connection")]
		public TsgcSTUNTransport Transport
		{
			get { return transport; }
			set { transport = value; }
		} // Transport

		#region GetSocket
		/// <summary>
		/// Each call returns a new socket object, so queued handlers keep their own values.
		/// </summary>
		virtual protected TsgcSocketConnection GetSocketConnection(string Socket)
		{
			// Being virtual, this lets a subclass change how the socket text is parsed for both
			// the success and the error event.
			TsgcSocketConnection oSocket = new TsgcSocketConnection();
			oSocket.ReadText(Socket);
			return oSocket;
		} // GetSocketConnection
		#endregion

		#region DoExceptionEvent
		/// <summary>
		/// Only E.Message goes on, and OnSTUNExceptionEvent wraps it in a new plain Exception.
		/// Handlers therefore see neither the original exception type nor its stack trace.
		/// </summary>
		virtual protected void DoExceptionEvent(Exception E)
		{
			OnSTUNExceptionEvent(E.Message);
		} // DoExceptionEvent
		#endregion

		#region SendRequest ...
		/// <summary>
		/// Because DoInitialize runs first, the current options and the handlers attached at this
		/// moment reach obriRel.Instance before the request is made.
		/// </summary>
		public void SendRequest()
		{
			DoInitialize();
			obriRel.Instance.TURNClient_SendRequest(ID);
		} // SendRequest
		#endregion
		#endregion

		#region NotifyEvents ...
		/// <summary>
		/// Carries the raw callback data to the Do*Event methods handed to MainThreadContext. Each
		/// dispatcher fills only the fields its event needs; the error path, for example, sets
		/// Socket, Message and Error and leaves Binding and E null. The strings are parsed later,
		/// inside those methods.
		/// </summary>
		protected class TsgcSTUNClientSync
		{
			public TsgcSocketConnection Socket;
			public System.Exception E;
			public string Message;
			public string Binding;
			public string Error;
		} // TsgcSTUNClientSync

		#region DoSTUNBeforeSendEvent
		/// <summary>
		/// This is the MainThreadContext half of DoSTUNBeforeSend. A null stored text gives an
		/// empty message. The event is checked again because a handler may have been detached after
		/// the sync object was handed over.
		/// </summary>
		private void DoSTUNRequestAuthorizationEvent(object state)
		{
			var ST = new TsgcSTUN_Message();
			if ((state as TsgcSTUNClientSync).Message != null)
			{
				ST.ReadText((state as TsgcSTUNClientSync).Message);
			}

			if (OnSTUNBeforeSend != null) OnSTUNBeforeSend(this, ST);
		} // DoSTUNRequestAuthorizationEvent
		// DoSTUNBeforeSend ...
		public delegate void TsgcSTUNBeforeSendEvent(object Sender, TsgcSTUN_Message Message);
		/// <summary>
		/// This dispatch rule is shared by every Do* method. With neNoSync, or with no
		/// MainThreadContext, parsing and the handler run on the calling thread. neAsynchronous
		/// goes through MainThreadContext.Post and neSynchronous through Send; any other
		/// NotifyEvents value raises nothing. A parsing or handler exception is reported through
		/// DoExceptionEvent.
		/// </summary>
		protected virtual void DoSTUNBeforeSend(string Message)
		{
			if (OnSTUNBeforeSend == null) return;

			try
			{
				if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
				{
					var ST = new TsgcSTUN_Message();
					if (Message != null)
					{
						ST.ReadText(Message);
					}
					OnSTUNBeforeSend(this, ST);
				}
				else
				{
					var sync = new TsgcSTUNClientSync();
					sync.Message = Message;
					if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
					{
						MainThreadContext.Post(DoSTUNRequestAuthorizationEvent, sync);
					}
					else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
					{
						MainThreadContext.Send(DoSTUNRequestAuthorizationEvent, sync);
					}
				}
			}
			catch (Exception e)
			{
				DoExceptionEvent(e);
			}
		} // DoSTUNBeforeSend
		// OnSTUNBeforeSend ...
		public event TsgcSTUNBeforeSendEvent OnSTUNBeforeSend;
		/// <summary>
		/// OnSTUNBeforeSendCallback wraps this method. MarshalAs reads the text as a wide-character
		/// string when the call comes through interop, and the method only forwards to the
		/// overridable DoSTUNBeforeSend.
		/// </summary>
		protected virtual void OnSTUNBeforeSendEvent([MarshalAs(UnmanagedType.LPWStr)]string Message)
		{
			DoSTUNBeforeSend(Message);
		} // OnSTUNBeforeSendEvent
		#endregion

		#region DoSTUNExceptionEvent
		/// <summary>
		/// The exception object travels in the sync object itself, so nothing is parsed on the
		/// context side.
		/// </summary>
		private void DoSTUNExceptionEvent(object state)
		{
			if (OnSTUNException != null) OnSTUNException(this, (state as TsgcSTUNClientSync).E);
		} // DoSTUNExceptionEvent
		// DoSTUNException ...
		public delegate void TsgcSTUNExceptionEvent(object Sender, Exception E);
		/// <summary>
		/// Exceptions raised by the handler here are not turned back into exception events.
		/// </summary>
		protected virtual void DoSTUNException(Exception E)
		{
			if (OnSTUNException == null) return;

			try
			{
				if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
				{
					OnSTUNException(this, E);
				}
				else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
				{
					var sync = new TsgcSTUNClientSync();
					sync.E = E;
					MainThreadContext.Post(DoSTUNExceptionEvent, sync);
				}
				else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
				{
					var sync = new TsgcSTUNClientSync();
					sync.E = E;
					MainThreadContext.Send(DoSTUNExceptionEvent, sync);
				}
			}
			catch (Exception)
			{
				// The exception event handler itself failed; raising the event again would re-enter it.
			}
		} // DoSTUNException
		// OnSTUNException ...
		public event TsgcSTUNExceptionEvent OnSTUNException;
		/// <summary>
		/// The callback delivers only text, so it is wrapped in a new Exception before dispatch.
		/// DoExceptionEvent ends up here as well.
		/// </summary>
		protected virtual void OnSTUNExceptionEvent([MarshalAs(UnmanagedType.LPWStr)]string Exception)
		{
			DoSTUNException(new Exception(Exception));
		} // OnSTUNExceptionEvent
		#endregion

		#region DoSTUNResponseSuccessEvent
		/// <summary>
		/// This is the context-side half of DoSTUNResponseSuccess. Null stored strings give empty
		/// objects with default fields, RemoteIP empty and RemotePort 0. The socket was already
		/// parsed before it was queued.
		/// </summary>
		private void DoSTUNResponseSuccessEvent(object state)
		{
			var ST = new TsgcSTUN_Message();
			if ((state as TsgcSTUNClientSync).Message != null)
			{
				ST.ReadText((state as TsgcSTUNClientSync).Message);
			}

			var SB = new TsgcSTUN_ResponseBinding();
			if ((state as TsgcSTUNClientSync).Binding != null)
			{
				SB.ReadText((state as TsgcSTUNClientSync).Binding);
			}
			
			if (OnSTUNResponseSuccess != null) OnSTUNResponseSuccess(this, (state as TsgcSTUNClientSync).Socket, ST, SB);
		} // DoSTUNResponseSuccessEvent
		// DoSTUNResponseSuccess ...
		public delegate void TsgcSTUNResponseSuccessEvent(object Sender, TsgcSocketConnection Socket, TsgcSTUN_Message Message, TsgcSTUN_ResponseBinding Binding);
		/// <summary>
		/// If the binding text lacks either STUNResponseBinding key or carries a non-numeric port,
		/// ReadText throws. On the direct path that goes to DoExceptionEvent and the success
		/// handler is not raised.
		/// </summary>
		protected virtual void DoSTUNResponseSuccess(TsgcSocketConnection Socket, string Message, string Binding)
		{
			if (OnSTUNResponseSuccess == null) return;

			try
			{
				if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
				{
					var ST = new TsgcSTUN_Message();
					if (Message != null)
					{
						ST.ReadText(Message);
					}

					var SB = new TsgcSTUN_ResponseBinding();
					if (Binding != null)
					{
						SB.ReadText(Binding);
					}

					OnSTUNResponseSuccess(this, Socket, ST, SB);
				}
				else
				{
					var sync = new TsgcSTUNClientSync();
					sync.Socket = Socket;
					sync.Message = Message;
					sync.Binding = Binding;

					if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
					{
						MainThreadContext.Post(DoSTUNResponseSuccessEvent, sync);
					}
					else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
					{
						MainThreadContext.Send(DoSTUNResponseSuccessEvent, sync);
					}
				}
			}
			catch (Exception e)
			{
				DoExceptionEvent(e);
			}
		} // DoSTUNResponseSuccess
		// OnSTUNResponseSuccess ...
		public event TsgcSTUNResponseSuccessEvent OnSTUNResponseSuccess;
		/// <summary>
		/// The socket text is parsed into a new socket object before the event is raised.
		/// </summary>
		protected virtual void OnSTUNResponseSuccessEvent([MarshalAs(UnmanagedType.LPWStr)]string Socket, [MarshalAs(UnmanagedType.LPWStr)]string Message, [MarshalAs(UnmanagedType.LPWStr)]string Binding)
		{
			DoSTUNResponseSuccess(GetSocketConnection(Socket), Message, Binding);
		} // OnSTUNResponseSuccessEvent
		#endregion

		#region DoSTUNResponseErrorEvent
		/// <summary>
		/// This is the error counterpart of DoSTUNResponseSuccessEvent; a null Error text gives
		/// Code 0 and an empty Reason.
		/// </summary>
		private void DoSTUNResponseErrorEvent(object state)
		{
			var ST = new TsgcSTUN_Message();
			if ((state as TsgcSTUNClientSync).Message != null)
			{
				ST.ReadText((state as TsgcSTUNClientSync).Message);
			}

			var SE = new TsgcSTUN_ResponseError();
			if ((state as TsgcSTUNClientSync).Error != null)
			{
				SE.ReadText((state as TsgcSTUNClientSync).Error);
			}
			
			if (OnSTUNResponseError != null) OnSTUNResponseError(this, (state as TsgcSTUNClientSync).Socket, ST, SE);
		} // DoSTUNResponseErrorEvent
		// DoSTUNResponseError ...
		public delegate void TsgcSTUNResponseErrorEvent(object Sender, TsgcSocketConnection Socket, TsgcSTUN_Message Message, TsgcSTUN_ResponseError Error);
		/// <summary>
		/// Works like DoSTUNResponseSuccess, with TsgcSTUN_ResponseError in place of the binding.
		/// Its ReadText needs both the STUNResponseError.Reason and the Code key. Without them, the
		/// direct path reports through DoExceptionEvent instead of raising the error event.
		/// </summary>
		protected virtual void DoSTUNResponseError(TsgcSocketConnection Socket, string Message, string Error)
		{
			if (OnSTUNResponseError == null) return;

			try
			{
				if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
				{
					var ST = new TsgcSTUN_Message();
					if (Message != null)
					{
						ST.ReadText(Message);
					}

					var SE = new TsgcSTUN_ResponseError();
					if (Error != null)
					{
						SE.ReadText(Error);
					}

					OnSTUNResponseError(this, Socket, ST, SE);
				}
				else
				{
					var sync = new TsgcSTUNClientSync();
					sync.Socket = Socket;
					sync.Message = Message;
					sync.Error = Error;

					if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
					{
						MainThreadContext.Post(DoSTUNResponseErrorEvent, sync);
					}
					else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
					{
						MainThreadContext.Send(DoSTUNResponseErrorEvent, sync);
					}
				}
			}
			catch (Exception e)
			{
				DoExceptionEvent(e);
			}
		} // DoSTUNResponseError
		// OnSTUNResponseError ...
		public event TsgcSTUNResponseErrorEvent OnSTUNResponseError;
		protected virtual void OnSTUNResponseErrorEvent([MarshalAs(UnmanagedType.LPWStr)]string Socket, [MarshalAs(UnmanagedType.LPWStr)]string Message, [MarshalAs(UnmanagedType.LPWStr)]string Error)
		{
			DoSTUNResponseError(GetSocketConnection(Socket), Message, Error);
		} // OnSTUNResponseErrorEvent
		#endregion
		#endregion
	} // TsgcSTUNClient_Base
} // namespace
