/*
 * Publishes a client and a server subclass whose constructors only call their base classes and add
 * nothing else.
 */
namespace ixveno.obriRel
{
    public class TsgcHTTP_OAuth2_Client : TsgcHTTPComponentClient_OAuth2
    {
        public TsgcHTTP_OAuth2_Client()
            : base()
        {
        }
    }

    public class TsgcHTTP_OAuth2_Server : TsgcHTTPComponentServer_OAuth2
    {
        public TsgcHTTP_OAuth2_Server()
            : base()
        {
        }
    }
}
