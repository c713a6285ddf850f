/*
 * Parses a binding response from key-value text. RemoteIP is taken as given and RemotePort goes
 * through int.Parse, so "3478" gives 3478. Null or empty text keeps the defaults, empty and 0. A
 * missing key throws KeyNotFoundException and a non-numeric port throws FormatException, after
 * RemoteIP is already set.
 */
using IdGlobal;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcSTUN_ResponseBinding : TsgcSTUNReadBase
	{
		#region Variables ...
		private string remoteIP = "";
		public string RemoteIP 
		{ 
			get { return remoteIP; } 
		}
		private int remotePort = 0;
		public int RemotePort 
		{ 
			get { return remotePort; } 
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
			// remoteIP
			remoteIP = dic["STUNResponseBinding.RemoteIP"];
			// remotePort
			remotePort = int.Parse(dic["STUNResponseBinding.RemotePort"]);
		} // ReadText
		#endregion
	} // TsgcSTUN_ResponseBinding
} // namespace
