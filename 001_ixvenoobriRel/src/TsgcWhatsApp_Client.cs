/*
 * Exposes its base client class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWhatsApp_Client : TsgcWhatsApp_Client_Base
	{
		public TsgcWhatsApp_Client()
			: base()
		{
		}
	}
}
