namespace ixveno.obriRel
{
	/// <summary>
	/// Concrete TCP client with no members of its own; all behaviour comes from
	/// TsgcTCPComponent_Client.
	/// </summary>
	public class TsgcTCPClient
		: TsgcTCPComponent_Client
	{
		public TsgcTCPClient() : base()
		{
		}
	}
}
