namespace ixveno.obriRel
{
	/// <summary>
	/// Concrete TCP server; all behaviour comes from TsgcTCPComponent_Server, and it sends its
	/// options text itself.
	/// </summary>
	public class TsgcTCPServer
		: TsgcTCPComponent_Server
	{
		public TsgcTCPServer() : base()
		{
		}

		/// <summary>
		/// Sends the options text after base initialization, as the WebSocket components do.
		/// </summary>
		protected internal override void DoInitialize()
		{
			base.DoInitialize();
			obriRel.Instance.Server_LoadOptions(LoadOptions(), ID);
		}
  }
}
