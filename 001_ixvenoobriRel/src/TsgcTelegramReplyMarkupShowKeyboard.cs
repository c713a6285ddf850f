/*
 * Builds a list of keyboard buttons, each stored as a type tag, a colon and the caption passed
 * through Helpers.Base64Encode, in the order the Add methods are called. GetText returns the
 * list's Text form for the caller.
 */
using System;

namespace ixveno.obriRel
{
	// Telegram ReplyMarkup ShowKeyboard 

  public class TsgcTelegramReplyMarkupShowKeyboard
  {
		private TsgcArrayList buttons = null;

		#region Constructor

    public TsgcTelegramReplyMarkupShowKeyboard()
    {
			buttons = new TsgcArrayList();
    }

		#endregion

    protected internal string GetText()
    {
      return buttons.Text();
    }

		public void AddButtonTypeRequestLocation(String aText) 
		{ 
			buttons.Add("tkbtRequestLocation" + ":" + Helpers.Base64Encode(aText)); 
		}

		public void AddButtonTypeRequestPhoneNumber(String aText) 
		{ 
			buttons.Add("tkbtRequestPhoneNumber" + ":" + Helpers.Base64Encode(aText)); 
		}

		public void AddButtonTypeText(String aText) 
		{
			// The caption is encoded, so a colon inside it stays apart from the separator.
			buttons.Add("tkbtText" + ":" + Helpers.Base64Encode(aText));  
		}
  }
}
