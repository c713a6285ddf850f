/*
 * Exposes its base AppRTC server class under a public name, adding only a parameterless
 * constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWSPServer_AppRTC : TsgcWSProtocol_AppRTC_Server
    {
        public TsgcWSPServer_AppRTC()
            : base()
        {
        }
    }
}
