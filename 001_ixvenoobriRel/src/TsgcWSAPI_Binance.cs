/*
 * Exposes its base API class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWSAPI_Binance : TsgcWS_API_Binance
    {
        public TsgcWSAPI_Binance()
            : base()
        {
        }
    }
}
