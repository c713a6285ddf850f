/*
 * Parses a STUN error response into Reason and Code from key-value text. Null or empty text keeps
 * an empty Reason and Code 0. A missing STUNResponseError key throws KeyNotFoundException and a
 * non-numeric code throws FormatException; in the latter case Reason is already overwritten.
 */
using IdGlobal;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcSTUN_ResponseError : TsgcSTUNReadBase
	{
		#region Variables ...
		private string reason = "";
		public string Reason
		{
			get { return reason; }
		}
		private int code = 0;
		public int Code
		{
			get { return code; }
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
			// reason
			reason = dic["STUNResponseError.Reason"];
			// code
			code = int.Parse(dic["STUNResponseError.Code"]);
		} // ReadText
		#endregion
	} // TsgcSTUN_ResponseError
} // namespace
