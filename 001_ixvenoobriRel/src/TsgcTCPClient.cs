namespace ixveno.obriRel
{
	/// <summary>
	/// Concrete TCP client; all behaviour comes from TsgcTCPComponent_Client, and it sends its
	/// options text itself.
	/// </summary>
	public class TsgcTCPClient
		: TsgcTCPComponent_Client
	{
		public TsgcTCPClient() : base()
		{
		}

		/// <summary>
		/// Sends the options text after base initialization, as the WebSocket components do.
		/// </summary>
		protected internal override void DoInitialize()
		{
			base.DoInitialize();
			obriRel.Instance.Client_LoadOptions(LoadOptions(), ID);
		}
	}
}
