/*
 * Holds the payment details of an invoice and serializes them in GetText as delimiter-joined
 * key/value pairs whose keys start with Invoice.Invoice. TsgcTelegramSendInvoice.GetText places
 * this text between its description and payload pairs. Currency is the only value passed through
 * Helpers.Base64Encode. Total is written as its integer text, and each flag is written as 1 or 0.
 */
using System;

namespace ixveno.obriRel
{
	// Telegram Invoice Object 

  public class TsgcTelegramSendInvoiceObject
  {
    private string currency = "";
    /// <summary>
    /// GetText writes this as plain integer text with no scaling or encoding, so 1500 is sent as
    /// 1500.
    /// </summary>
    private int total = 0;
    /// <summary>
    /// All flags start false, so a new object serializes every flag pair with the value 0.
    /// </summary>
    private bool isTest = false;
    private bool needName = false;
    private bool needPhoneNumber = false;
    private bool needEmailAddress = false;
    private bool needShippingAddress = false;
    private bool sendPhoneNumberToProvider = false;
    private bool sendEmailAddressToProvider = false;
    private bool isFlexible = false;

    protected internal string GetText()

    {
      // Ten pairs are written in a fixed order with no delimiter after the last one, because
      // TsgcTelegramSendInvoice.GetText appends its own delimiter after this text.
      return "Invoice.Invoice.Currency" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(Currency) + Const.CS_DELIMITER_CHAR +
             "Invoice.Invoice.Total" + Const.CS_DELIMITER_KEYPAIR + Total + Const.CS_DELIMITER_CHAR +
             "Invoice.Invoice.IsTest" + Const.CS_DELIMITER_KEYPAIR + (IsTest ? "1" : "0") + Const.CS_DELIMITER_CHAR +
             "Invoice.Invoice.NeedName" + Const.CS_DELIMITER_KEYPAIR + (NeedName ? "1" : "0") + Const.CS_DELIMITER_CHAR +
             "Invoice.Invoice.NeedPhoneNumber" + Const.CS_DELIMITER_KEYPAIR + (NeedPhoneNumber ? "1" : "0") + Const.CS_DELIMITER_CHAR +
             "Invoice.Invoice.NeedEmailAddress" + Const.CS_DELIMITER_KEYPAIR + (NeedEmailAddress ? "1" : "0") + Const.CS_DELIMITER_CHAR +
             "Invoice.Invoice.NeedShippingAddress" + Const.CS_DELIMITER_KEYPAIR + (NeedShippingAddress ? "1" : "0") + Const.CS_DELIMITER_CHAR +
             "Invoice.Invoice.SendPhoneNumberToProvider" + Const.CS_DELIMITER_KEYPAIR + (SendPhoneNumberToProvider ? "1" : "0") + Const.CS_DELIMITER_CHAR +
             "Invoice.Invoice.SendEmailAddressToProvider" + Const.CS_DELIMITER_KEYPAIR + (SendEmailAddressToProvider ? "1" : "0") + Const.CS_DELIMITER_CHAR +
             "Invoice.Invoice.IsFlexible" + Const.CS_DELIMITER_KEYPAIR + (IsFlexible ? "1" : "0");
    }

    public string Currency
    {
      get { return this.currency; }
      set { this.currency = value; }
    }

    public int Total
    {
      get { return this.total; }
      set { this.total = value; }
    }

    public bool IsTest
    {
      get { return this.isTest; }
      set { this.isTest = value; }
    }

    public bool NeedName
    {
      get { return this.needName; }
      set { this.needName = value; }
    }

    public bool NeedPhoneNumber
    {
      get { return this.needPhoneNumber; }
      set { this.needPhoneNumber = value; }
    }

    public bool NeedEmailAddress
    {
      get { return this.needEmailAddress; }
      set { this.needEmailAddress = value; }
    }

    public bool NeedShippingAddress
    {
      get { return this.needShippingAddress; }
      set { this.needShippingAddress = value; }
    }

    public bool SendPhoneNumberToProvider
    {
      get { return this.sendPhoneNumberToProvider; }
      set { this.sendPhoneNumberToProvider = value; }
    }

    public bool SendEmailAddressToProvider
    {
      get { return this.sendEmailAddressToProvider; }
      set { this.sendEmailAddressToProvider = value; }
    }

    public bool IsFlexible
    {
      get { return this.isFlexible; }
      set { this.isFlexible = value; }
    }

  }
}
