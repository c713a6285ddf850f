/*
 * Reads the relayed address of a TURN allocate response. TURNResponseAllocation.RelayedIP is kept
 * as text and RelayedPort goes through int.Parse. Null or empty text leaves RelayedIP empty and
 * RelayedPort 0. A missing key or non-numeric port throws, possibly after RelayedIP has already
 * been updated.
 */
using IdGlobal;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcTURN_ResponseAllocation : TsgcSTUNReadBase
	{
		#region Variables ...
		private string relayedIP = "";
		public string RelayedIP
		{
			get { return relayedIP; }
		}
		private int relayedPort = 0;
		public int RelayedPort
		{
			get { return relayedPort; }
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
			// relayedIP
			relayedIP = dic["TURNResponseAllocation.RelayedIP"];
			// relayedPort
			relayedPort = int.Parse(dic["TURNResponseAllocation.RelayedPort"]);
		} // ReadText
		#endregion
	} // TsgcTURN_ResponseAllocation
} // namespace
