/*
 * Exposes its base API class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWSAPI_SocketIO : TsgcWS_API_SocketIO
    {
        public TsgcWSAPI_SocketIO()
            : base()
        {
        }
    }
}
