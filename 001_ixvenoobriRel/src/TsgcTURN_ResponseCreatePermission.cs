/*
 * Reads a TURN create-permission response. The TURNResponseCreatePermission.IPAddresses value is
 * stored as one string, not split. Null or empty text keeps it empty, and a missing key throws
 * KeyNotFoundException.
 */
using IdGlobal;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcTURN_ResponseCreatePermission : TsgcSTUNReadBase
	{
		#region Variables ...
		private string ipAddresses = "";
		public string IPAddresses
		{
			get { return ipAddresses; }
		}
		#endregion

		#region Methods ...
		// ReadText ...
		protected internal override void ReadText(string Text)
		{
			base.ReadText(Text);

			if (string.IsNullOrEmpty(Text)) return;

			// carga campos
			Dictionary<string, string> dic = Helpers.GetDictionary(Text);
			// ipAddresses
			ipAddresses = dic["TURNResponseCreatePermission.IPAddresses"];
		} // ReadText
		#endregion
	} // TsgcTURN_ResponseCreatePermission
} // namespace
