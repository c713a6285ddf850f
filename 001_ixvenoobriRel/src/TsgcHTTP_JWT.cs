/*
 * Publishes a client and a server subclass whose constructors only call their base classes and add
 * nothing else.
 */
namespace ixveno.obriRel
{
    public class TsgcHTTP_JWT_Client : TsgcHTTPComponentClient_JWT
    {
        public TsgcHTTP_JWT_Client()
            : base()
        {
        }
    }

    public class TsgcHTTP_JWT_Server : TsgcHTTPComponentServer_JWT
    {
        public TsgcHTTP_JWT_Server()
            : base()
        {
        }
    }
}
