using System;

namespace ixveno.obriRel
{
	//---------------------------------------------------------------------------
	public class TsgcWSProtocol_Server : TsgcWSProtocol
	{
		private TsgcTCPComponent_Server server = null;

		/// <summary>
		/// TsgcTCPComponent_Server
		/// </summary>
		public TsgcTCPComponent_Server Server
		{
			get { return server; }
			// Assigning a server copies its thread context and notify setting, then registers this
			// protocol; assigning null unregisters from the current server first. Switching
			// servers never unregisters from the old one.
			set
			{
				if (value != null)
				{
					server = value;
					MainThreadContext = server.MainThreadContext;
					NotifyEvents = server.NotifyEvents;
					server.RegisterProtocol(this);
				}
				else
				{
					if (server != null)
					{
						server.UnRegisterProtocol(this);
					}

					server = null;
				}
			}
		}

		private TsgcWSConnectionServer connection;
		/// <summary>
		/// One connection object is reused and refilled from the text on every call, so earlier
		/// returned references see later data.
		/// </summary>
		protected override TsgcWSConnection GetConnection(String Connection)
		{
			if (connection == null)
			{
				connection = new TsgcWSConnectionServer();
			}

			connection.ReadText(Connection);

			return connection;
		}

	}
	//---------------------------------------------------------------------------
}
