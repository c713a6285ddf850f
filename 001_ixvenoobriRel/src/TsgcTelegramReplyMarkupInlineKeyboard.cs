/*
 * Collects inline keyboard buttons as text lines in a TsgcArrayList, each built from a type tag
 * and the Base64 of its text and data; GetText returns them joined through Text().
 */
namespace ixveno.obriRel
{
   #region TsgcTelegramReplyMarkupInlineKeyboard
   public class TsgcTelegramReplyMarkupInlineKeyboard
   {
      #region Private Variables
      private TsgcArrayList buttons = null;
      #endregion
      #region Constructor
      public TsgcTelegramReplyMarkupInlineKeyboard() : base()
		{
         this.buttons = new TsgcArrayList();
		}
		#endregion

		#region Methods
		protected internal string GetText()
		{
			return this.buttons.Text();
		}

		public void AddButtonTypeCallback(string aText, string aData)
		{
         // The line has the form tikbCallback:<encoded text>:<encoded data>.
         this.buttons.Add(("tikbCallback:" + Helpers.Base64Encode(aText)) + (":" + Helpers.Base64Encode(aData)));
		}

		public void AddButtonTypeUrl(string aText, string aData)
		{
         this.buttons.Add(("tikbUrl:" + Helpers.Base64Encode(aText)) + (":" + Helpers.Base64Encode(aData)));
		}
		#endregion
	}
   #endregion

}
