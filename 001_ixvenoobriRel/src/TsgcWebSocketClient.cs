/*
 * Exposes its base WebSocket client class under a public name, adding only a parameterless
 * constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWebSocketClient : TsgcWebSocketClient_base
    {
        public TsgcWebSocketClient()
            : base()
        {
        }
    }
}
