/*
 * Base of the parsed message types. Its ReadText does nothing, so overrides that call it first get
 * no side effects.
 */
using IdGlobal;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcSTUNReadBase
	{
		#region Methods ...
		// ReadText ...
		protected internal virtual void ReadText(string Text)
		{


		} // ReadText
		#endregion
	} // TsgcSTUNReadBase
} // namespace
