/*
 * Publishes a client and a server subclass that only call their base constructors and add no
 * members.
 */
namespace ixveno.obriRel
{
    public class TsgcWSPClient_Files : TsgcWSProtocol_Files_Client
    {
        public TsgcWSPClient_Files()
            : base()
        {
        }
    }

    public class TsgcWSPServer_Files : TsgcWSProtocol_Files_Server
    {
        public TsgcWSPServer_Files()
            : base()
        {
        }
    }
}
