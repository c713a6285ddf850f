/*
 * Reads a TURN channel-bind response: IPAddress as text, then Port and Channel through int.Parse,
 * in that order. Null or empty text keeps the empty and 0 defaults. A missing key or non-numeric
 * value throws and leaves the fields read before it already overwritten; a bad Channel, for
 * example, still updates IPAddress and Port.
 */
using IdGlobal;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcTURN_ResponseChannelBind : TsgcSTUNReadBase
	{
		#region Variables ...
		private string ipAddress = "";
		public string IPAddress
		{
			get { return ipAddress; }
		}
		private int port = 0;
		public int Port
		{
			get { return port; }
		}
		private int channel = 0;
		public int Channel
		{
			get { return channel; }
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
			// ip
			ipAddress = dic["TURNResponseChannelBind.IPAddress"];
			// port
			port = int.Parse(dic["TURNResponseChannelBind.Port"]);
			// channel
			channel = int.Parse(dic["TURNResponseChannelBind.Channel"]);
		} // ReadText
		#endregion
	} // TsgcTURN_ResponseChannelBind
} // namespace
