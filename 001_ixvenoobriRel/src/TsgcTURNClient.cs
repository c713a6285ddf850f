/*
 * Exposes its base client class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcTURNClient : TsgcTURNClient_Base
    {
        public TsgcTURNClient()
            : base()
        {
        }
    }
}
