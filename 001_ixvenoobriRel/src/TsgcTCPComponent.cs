/*
 * Extends the TCP base component with log file, throttle and keep-alive option objects, a list of
 * attached protocols and at most one API. When initializing or loading options, a registered API
 * takes precedence: only it is called and the protocol list is skipped; otherwise each protocol is
 * called in registration order. The base class step always runs last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Timers;

using System.Runtime.CompilerServices;

using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ixveno.obriRel {
	#region TsgcTCPComponent
	public class TsgcTCPComponent : TsgcTCPComponent_Base {

		#region Protocols

		private List<TsgcWSProtocol> protocols = null;

		#endregion

		TsgcTCPLogFile_Options logFile;
		TsgcTCPThrottle throttle;
		TsgcTCPKeepAlive_Options tcpKeepAlive;

		public TsgcTCPComponent() : base() {
			logFile = new TsgcTCPLogFile_Options();
			throttle = new TsgcTCPThrottle();
			tcpKeepAlive = new TsgcTCPKeepAlive_Options();
		}

		#region LogFile
		[Description("Logs file data")]
		[Category("Options")]
		[Browsable(true)]
		public TsgcTCPLogFile_Options LogFile {
			get { return logFile; }
			set { logFile = value; }
		}
		#endregion

		#region Throttle
		[Description("Throttle connections")]
		[Category("Options")]
		[Browsable(true)]
		public TsgcTCPThrottle Throttle {
			get { return throttle; }
			set { throttle = value; }
		}
		#endregion

		#region TCPKeepAlive
		public TsgcTCPKeepAlive_Options TCPKeepAlive {
			get { return tcpKeepAlive; }
			set { tcpKeepAlive = value; }
		}
		#endregion

		#region Protocols methods

		/// <summary>
		/// Base initialization runs after the API or protocols, so they are set up before it.
		/// </summary>
		override protected internal void DoInitialize() {
			if (api != null) {
				api.DoInitialize();
			}
			else {
				foreach (TsgcWSProtocol protocol in Protocols)
				{
					protocol.DoInitialize();
				}
			}
												
			base.DoInitialize();
		}

		/// <summary>
		/// Results from the API or protocols are discarded; only the base result is returned.
		/// </summary>
		override protected internal string LoadOptions() {

			if (api != null) {
				api.LoadOptions();
			}
			else {
				foreach (TsgcWSProtocol protocol in Protocols) {
					protocol.LoadOptions();
				}
			}
					
			return base.LoadOptions();
		}

		/// <summary>
		/// Created on first read, so after null is assigned the next read yields a fresh empty
		/// list.
		/// </summary>
		protected List<TsgcWSProtocol> Protocols {
			get {
				if (protocols == null) protocols = new List<TsgcWSProtocol>();
				return protocols;
			}
			set { protocols = value; }
		}

		/// <summary>
		/// Registering the same protocol twice leaves one entry, since IndexOf finds it first.
		/// </summary>
		protected void DoRegisterProtocol(TsgcWSProtocol Protocol) {
			if (Protocols.IndexOf(Protocol) == -1) {
				Protocols.Add(Protocol);
			}
		}

		/// <summary>
		/// Removing a protocol that was never registered changes nothing.
		/// </summary>
		protected void DoUnRegisterProtocol(TsgcWSProtocol Protocol) {
			Protocols.Remove(Protocol);
		}

		public void RegisterProtocol(TsgcWSProtocol Protocol) {
			DoRegisterProtocol(Protocol);
		}

		public void UnRegisterProtocol(TsgcWSProtocol Protocol) {
			DoUnRegisterProtocol(Protocol);
		}

		#endregion

		#region API

		protected TsgcWSAPI api;

		/// <summary>
		/// A later registration replaces the earlier API.
		/// </summary>
		protected void DoRegisterAPI(TsgcWSAPI API) {
			this.api = API;
		}

		/// <summary>
		/// Clears the API whatever argument is passed, even a different instance.
		/// </summary>
		protected void DoUnRegisterAPI(TsgcWSAPI API) {
			this.api = null;
		}

		public void RegisterAPI(TsgcWSAPI API) {
			DoRegisterAPI(API);
		}

		public void UnRegisterAPI(TsgcWSAPI API) {
			DoUnRegisterAPI(API);
		}

		#endregion

	}

	#endregion

}
