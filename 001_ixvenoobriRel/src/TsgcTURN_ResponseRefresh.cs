/*
 * Reads a TURN refresh response: the TURNResponseRefresh.Lifetime value goes through int.Parse, so
 * "600" gives LifeTime 600. Null or empty text keeps 0, and a missing key or non-numeric value
 * throws.
 */
using IdGlobal;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcTURN_ResponseRefresh : TsgcSTUNReadBase
	{
		#region Variables ...
		private int lifeTime = 0;
		public int LifeTime
		{
			get { return lifeTime; }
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
			// lifeTime
			lifeTime = int.Parse(dic["TURNResponseRefresh.Lifetime"]);
		} // ReadText
		#endregion
	} // TsgcTURN_ResponseRefresh
} // namespace
