/*
 * Reads a TURN allocation's relay address from key-value text. TURNAllocation.RelayIP is kept as a
 * string and TURNAllocation.RelayPort goes through int.Parse, so "3478" gives 3478. Null or empty
 * text keeps the defaults, and a missing key or non-numeric port throws.
 */
using IdGlobal;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcTURNAllocationItem : TsgcSTUNReadBase
	{
		#region Variables ...
		private string relayIP = "";
		public string RelayIP
		{
			get { return relayIP; }
		}
		private int relayPort = 0;
		public int RelayPort
		{
			get { return relayPort; }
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
			// relayIP
			relayIP = dic["TURNAllocation.RelayIP"];
			// relayPort
			relayPort = int.Parse(dic["TURNAllocation.RelayPort"]);
		} // ReadText
		#endregion
	} // TsgcTURNAllocationItem
} // namespace
