/*
 * Server component whose DoInitialize, after base initialization, sends its LoadOptions() text and
 * ID to Server_LoadOptions.
 */
namespace ixveno.obriRel
{
	public class TsgcWebSocketHTTPServer_base
        : TsgcWSHTTPServer
    {
      protected internal override void DoInitialize()
        {
            base.DoInitialize();
            obriRel.Instance.Server_LoadOptions(LoadOptions(), ID);
        }
    }
}
