/*
 * Exposes its base server class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcSTUNServer : TsgcSTUNServer_Base
    {
        public TsgcSTUNServer()
            : base()
        {
        }
    }
}
