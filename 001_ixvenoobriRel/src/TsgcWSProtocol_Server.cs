/*
 * Binds this protocol to a TCP server component. A non-null assignment copies the server's
 * MainThreadContext and NotifyEvents and registers the protocol, while null unregisters it.
 * GetConnection turns connection text into a server connection object.
 */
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

		/// <summary>
		/// Each call returns a new connection object, so queued handlers keep their own values.
		/// </summary>
		protected override TsgcWSConnection GetConnection(String Connection)
		{
			TsgcWSConnectionServer oConnection = new TsgcWSConnectionServer();

			// The connection's fields are filled by parsing the passed text with ReadText.
			oConnection.ReadText(Connection);

			return oConnection;
		}

	}
	//---------------------------------------------------------------------------
}
