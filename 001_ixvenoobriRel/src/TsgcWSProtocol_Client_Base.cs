namespace ixveno.obriRel
{
	//---------------------------------------------------------------------------
	public class TsgcWSProtocol_Client_Base : TsgcWSProtocol_Client
	{

	}
	//---------------------------------------------------------------------------
}
