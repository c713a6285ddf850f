/*
 * Server component whose DoInitialize also sends its LoadOptions() text and ID to
 * Server_LoadOptions.
 */
namespace ixveno.obriRel
{
	  public class TobriRelerver_base
        : TsgcWSServer
    {
      protected internal override void DoInitialize()
        {
            base.DoInitialize();
            obriRel.Instance.Server_LoadOptions(LoadOptions(), ID);
        }
    }
}
