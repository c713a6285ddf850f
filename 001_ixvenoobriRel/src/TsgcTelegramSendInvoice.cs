/*
 * Holds the fields of an invoice request and flattens them in GetText into one string of key/value
 * pairs. Each pair is a fixed key name, then Const.CS_DELIMITER_KEYPAIR, then the value passed
 * through Helpers.Base64Encode. Pairs are joined by Const.CS_DELIMITER_CHAR. The nested
 * TsgcTelegramSendInvoiceObject is created in the constructor and inserts its own pairs in the
 * middle of the sequence.
 */
using System;
using System.ComponentModel;

namespace ixveno.obriRel
{
	// Telegram Send Invoice Object 

  public class TsgcTelegramSendInvoice
  {
    private string title = "";
    private string description = "";
    /// <summary>
    /// Created by the constructor and replaceable through Invoice; GetText reads it through
    /// Invoice, so it must be non-null whenever GetText runs.
    /// </summary>
    private TsgcTelegramSendInvoiceObject invoice = null;
    private string payload = "";
    private string providerToken = "";
    private string providerData = "";
    private string startParameter = "";

		#region Constructor

    public TsgcTelegramSendInvoice()
    {
      invoice = new TsgcTelegramSendInvoiceObject();
    }
		#endregion
			
		protected internal string GetText()
    {
      // Pairs come in a fixed order: title, description, the nested invoice's pairs, payload,
      // provider token, provider data, start parameter. No delimiter follows the last pair.
      return "Invoice.Title" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(Title) + Const.CS_DELIMITER_CHAR +
             "Invoice.Description" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(Description) + Const.CS_DELIMITER_CHAR +
             Invoice.GetText() + Const.CS_DELIMITER_CHAR +
             "Invoice.Payload" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(Payload) + Const.CS_DELIMITER_CHAR +
             "Invoice.ProviderToken" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ProviderToken) + Const.CS_DELIMITER_CHAR +
             "Invoice.ProviderData" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ProviderData) + Const.CS_DELIMITER_CHAR +
             "Invoice.StartParameter" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(StartParameter);
    }

    public String Title
    {
      get { return this.title; }
      set { this.title = value; }
    }

    public String Description
    {
      get { return this.description; }
      set { this.description = value; }
    }

    public TsgcTelegramSendInvoiceObject Invoice
    {
      get { return this.invoice; }
      set { this.invoice = value; }
    }

    public String Payload
    {
      get { return this.payload; }
      set { this.payload = value; }
    }

    public String ProviderData
    {
      get { return this.providerData; }
      set { this.providerData = value; }
    }

    public String ProviderToken
    {
      get { return this.providerToken; }
      set { this.providerToken = value; }
    }

    public String StartParameter
    {
      get { return this.startParameter; }
      set { this.startParameter = value; }
    }
  }
}
