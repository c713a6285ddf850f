/*
 * Exposes its base WebRTC server class under a public name, adding only a parameterless
 * constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWSPServer_WebRTC : TsgcWSProtocol_WebRTC_Server
    {
        public TsgcWSPServer_WebRTC()
            : base()
        {
        }
    }
}
