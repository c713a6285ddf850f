/*
 * Exposes its base HTTP server class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWebSocketHTTPServer : TsgcWebSocketHTTPServer_base
    {
        public TsgcWebSocketHTTPServer()
            : base()
        {
        }
    }
}
