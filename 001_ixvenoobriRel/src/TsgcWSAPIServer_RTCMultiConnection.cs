/*
 * Exposes its base API server class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWSAPIServer_RTCMultiConnection : TsgcWSServer_API_RTCMultiConnection
    {
        public TsgcWSAPIServer_RTCMultiConnection()
            : base()
        {
        }
    }
}
