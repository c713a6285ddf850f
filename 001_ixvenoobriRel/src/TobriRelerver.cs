/*
 * Exposes its base server class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TobriRelerver : TobriRelerver_base
    {
        public TobriRelerver()
            : base()
        {
        }
    }
}
