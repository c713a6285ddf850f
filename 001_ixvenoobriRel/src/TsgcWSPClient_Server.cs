/*
 * Exposes its base files server class under a public name, adding only a parameterless
 * constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWSPClient_Server : TsgcWSProtocol_Files_Server
    {
        public TsgcWSPClient_Server()
            : base()
        {
        }
    }
}
