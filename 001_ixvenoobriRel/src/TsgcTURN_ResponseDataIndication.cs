/*
 * Reads a TURN data indication in this order: PeerIP as text, PeerPort through int.Parse, and the
 * payload Base64-decoded into Data. Data stays null for null or empty text. A missing key throws
 * KeyNotFoundException, and a bad port or Base64 value throws FormatException, with the earlier
 * fields already overwritten.
 */
using System;
using IdGlobal;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcTURN_ResponseDataIndication : TsgcSTUNReadBase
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
		private byte[] data;
		public byte[] Data
		{
			get { return data; }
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
			// peerIP
			peerIP = dic["TURNResponseDataIndication.PeerIP"];
			// peerPort
			peerPort = int.Parse(dic["TURNResponseDataIndication.PeerPort"]);
			// data
			data = Convert.FromBase64String(dic["TURNResponseDataIndication.Data"]);
		} // ReadText
		#endregion
	} // TsgcTURN_ResponseDataIndication
} // namespace
