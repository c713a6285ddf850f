/*
 * Binds this protocol to a TCP client component. Assigning a component copies its
 * MainThreadContext and NotifyEvents and registers the protocol with it; assigning null
 * unregisters the protocol.
 */
using System;

namespace ixveno.obriRel
{
	//---------------------------------------------------------------------------
	public class TsgcWSProtocol_Client : TsgcWSProtocol
	{
		private TsgcTCPComponent_Client client = null;

		/// <summary>
		/// TsgcTCPComponent_Client
		/// </summary>
		public TsgcTCPComponent_Client Client
		{
			get { return client;  }
			set
			{
				if (value != null)
				{
					client = value;
					MainThreadContext = client.MainThreadContext;
					NotifyEvents = client.NotifyEvents;
					client.RegisterProtocol(this);
				}
				else
				{
					// When no client is attached, clearing only writes null.
					if (client != null)
					{
						client.UnRegisterProtocol(this);
					}

					client = null;
				}
			}
		}

	}
	//---------------------------------------------------------------------------
}
