/*
 * Reads a TURN ICMP indication: the peer IP and port, then the ICMP code, type and error data into
 * the nested TsgcSTUN_Attribute_ICMP. The constructor creates that object once and ICMP has no
 * setter, so it is never null and each ReadText overwrites the same instance. Null or empty text
 * keeps the empty and 0 defaults.
 */
using IdGlobal;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcTURN_ResponseICMPIndication : TsgcSTUNReadBase
	{
		#region Variables ...
		private string peerIP = "";
		public string PeerIP
		{
			get { return peerIP; }
		}
		private int peerPort = 0;
		public int PeerPort
		{
			get { return peerPort; }
		}
		private TsgcSTUN_Attribute_ICMP icmp;
		public TsgcSTUN_Attribute_ICMP ICMP
		{
			get { return icmp; }
		}
		#endregion

		public TsgcTURN_ResponseICMPIndication()
		{
			icmp = new TsgcSTUN_Attribute_ICMP();
		}

		#region Methods ...
		// ReadText ...
		protected internal override void ReadText(string Text)
		{
			base.ReadText(Text);

			if (string.IsNullOrEmpty(Text)) return;

			// carga campos
			Dictionary<string, string> dic = Helpers.GetDictionary(Text);
			// peerIP
			peerIP = dic["TURNResponseICMPIndication.PeerIP"];
			// peerPort
			peerPort = int.Parse(dic["TURNResponseICMPIndication.PeerPort"]);
			// ICMP
			ICMP.ICMPCode = int.Parse(dic["TURNResponseICMPIndication.ICMP.ICMPCode"]);
			// The keys are read in a fixed order. A missing or non-numeric value stops reading at
			// that point, so the values read before it, ICMPCode included, are already changed.
			ICMP.ICMPType = int.Parse(dic["TURNResponseICMPIndication.ICMP.ICMPType"]);
			ICMP.ErrorData = int.Parse(dic["TURNResponseICMPIndication.ICMP.ErrorData"]);
		} // ReadText
		#endregion
	} // TsgcTURN_ResponseICMPIndication
} // namespace
