namespace ixveno.obriRel
{
	//---------------------------------------------------------------------------
	public class TsgcWSProtocol_Server_Base : TsgcWSProtocol_Server
	{

	}
	//---------------------------------------------------------------------------
}
