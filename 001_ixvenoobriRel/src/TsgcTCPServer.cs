namespace ixveno.obriRel
{
	/// <summary>
	/// Concrete TCP server with no members of its own; all behaviour comes from
	/// TsgcTCPComponent_Server.
	/// </summary>
	public class TsgcTCPServer
		: TsgcTCPComponent_Server
	{
		public TsgcTCPServer() : base()
		{
		}
  }
}
