/*
 * Message object given to STUN client event handlers. ReadText calls the base and returns, and the
 * class defines no fields of its own.
 */
using IdGlobal;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcSTUN_Message : TsgcSTUNReadBase
	{
		#region Methods ...
		// ReadText ...
		protected internal override void ReadText(string Text)
		{
			base.ReadText(Text);

			if (string.IsNullOrEmpty(Text)) return;
		} // ReadText
		#endregion
	} // TsgcSTUN_Message
} // namespace
