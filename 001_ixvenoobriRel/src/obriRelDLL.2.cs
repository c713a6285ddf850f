namespace ixveno.obriRel
{
    partial class obriRelDLL
    {
    }
}
