/*
 * Exposes its base client class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcTDLib_Telegram : TsgcTDLib_Telegram_Client
    {
        public TsgcTDLib_Telegram()
            : base()
        {
        }
    }
}
