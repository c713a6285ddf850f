namespace ixveno.obriRel
{
	//---------------------------------------------------------------------------
	public class TsgcWSFilesClient_Options : TsgcWSFiles_Options
	{

	}
	//---------------------------------------------------------------------------
}
