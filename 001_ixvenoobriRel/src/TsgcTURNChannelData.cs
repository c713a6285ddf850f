/*
 * Reads TURN channel data from key-value text. The channel ID stays a string and the payload is
 * Base64-decoded into bytes. Data stays null until ReadText gets non-empty text. A missing key
 * throws KeyNotFoundException and invalid Base64 throws FormatException, by which point ChannelID
 * is already set.
 */
using System;
using IdGlobal;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcTURNChannelData : TsgcSTUNReadBase
	{
		#region Variables ...
		private string channelID = "";
		public string ChannelID
		{
			get { return channelID; }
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
			// channelID
			channelID = dic["TURNChannelData.ChannelID"];
			// data
			data = Convert.FromBase64String(dic["TURNChannelData.Data"]);
		} // ReadText
		#endregion
	} // TsgcTURNChannelData
} // namespace
