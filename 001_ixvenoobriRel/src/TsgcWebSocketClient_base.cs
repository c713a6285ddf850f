/*
 * Client component whose DoInitialize, after base initialization, sends its LoadOptions() text and
 * ID to Client_LoadOptions.
 */
namespace ixveno.obriRel
{
	  public class TsgcWebSocketClient_base
        : TsgcWSClient
    {
      protected internal override void DoInitialize()
        {
            base.DoInitialize();
            obriRel.Instance.Client_LoadOptions(LoadOptions(), ID);
        }

    }
}
