/*
 * Turns serialized property text into read-only MQTT packet-property objects for publish, the four
 * publish acknowledgements, subscribe and unsubscribe results, disconnect and auth. Each class
 * overrides ReadText in the same way: it calls the base first, stops on null or empty text, and
 * converts the text with Helpers.GetDictionary. It then reads fixed keys under a prefix that
 * belongs to that packet, Base64-decoding strings and applying int.Parse to numbers. The SUBACK
 * and UNSUBACK lists pair each reason code with its reason name by index and collect them into
 * TsgcWSSUBACK items.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ixveno.obriRel
{
  public class TsgcWSMQTTPublishProperties : TsgcWSMQTTReadProperties
  {
    private string contentType;
    private string correlationData;
    private bool enabled;
    private int messageExpiryInterval;
    private TwsMQTTPayloadFormat payloadFormat = TwsMQTTPayloadFormat.mqpfUTF8;
    private string responseTopic;
    private int subscriptionIdentifier;
    private int topicAlias;
    private string userProperties;
    public string ContentType { get => contentType; }
    public string CorrelationData { get => correlationData; }
    public bool Enabled { get => enabled; }
    public int MessageExpiryInterval { get => messageExpiryInterval; }
    public TwsMQTTPayloadFormat PayloadFormat { get => payloadFormat; }
    public string ResponseTopic { get => responseTopic; }
    public int SubscriptionIdentifier { get => subscriptionIdentifier; }
    public int TopicAlias { get => topicAlias; }
    public string UserProperties { get => userProperties; }
    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);

      // The base call runs before this check, so base state is updated even for empty text, while
      // these fields keep their previous or default values.
      if (string.IsNullOrEmpty(Text)) return;

      // Every lookup below uses the dictionary indexer, so any absent key throws
      // KeyNotFoundException and stops the read part-way, leaving the earlier fields already
      // assigned.
      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      this.contentType = Helpers.Base64Decode(lDic["MQTTPublish.ContentType"]);
      this.correlationData = Helpers.Base64Decode(lDic["MQTTPublish.CorrelationData"]);
      // Only the exact lowercase string "true" sets Enabled; "True", "1" or any other value gives
      // false.
      if (lDic["MQTTPublish.Enabled"] == "true")
        this.enabled = true;
      else
        this.enabled = false;
      // int.Parse throws FormatException on non-numeric text such as "" or "abc", and
      // OverflowException on values outside the int range.
      this.messageExpiryInterval = int.Parse(lDic["MQTTPublish.MessageExpiryInterval"]);
      // The value written into the field when parsing fails is whatever Helpers.TryParse assigns
      // to its out argument, since the boolean result is ignored.
      Helpers.TryParse<TwsMQTTPayloadFormat>(lDic["MQTTPublish.PayloadFormat"], out this.payloadFormat);
      this.responseTopic = Helpers.Base64Decode(lDic["MQTTPublish.ResponseTopic"]);
      this.subscriptionIdentifier = int.Parse(lDic["MQTTPublish.SubscriptionIdentifier"]);
      this.topicAlias = int.Parse(lDic["MQTTPublish.TopicAlias"]);
      this.userProperties = Helpers.Base64Decode(lDic["MQTTPublish.UserProperties"]);
    }
  }

  /// <summary>
  /// Common base for the PUBACK, PUBREC, PUBREL and PUBCOMP property classes; the fields are
  /// protected so that each subclass can fill them, and the subclasses differ only in their key
  /// prefix.
  /// </summary>
  public class TsgcWSMQTTPUBSUBACKProperties : TsgcWSMQTTReadProperties
  {
    protected string reasonString;
    protected string userProperties;
    public string ReasonString { get => reasonString; }
    public string UserProperties { get => userProperties; }
  }

  public class TsgcWSMQTTPUBACKProperties : TsgcWSMQTTPUBSUBACKProperties
  {
    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);

      if (string.IsNullOrEmpty(Text)) return;

      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      // The prefix must match this packet exactly: text carrying "MQTTPubRec." keys would throw
      // here, because the lookup finds no "MQTTPubAck." key.
      this.reasonString = Helpers.Base64Decode(lDic["MQTTPubAck.ReasonString"]);
      this.userProperties = Helpers.Base64Decode(lDic["MQTTPubAck.UserProperties"]);
    }
  }

  public class TsgcWSMQTTPUBRECProperties : TsgcWSMQTTPUBSUBACKProperties
  {
    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);

      if (string.IsNullOrEmpty(Text)) return;

      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      this.reasonString = Helpers.Base64Decode(lDic["MQTTPubRec.ReasonString"]);
      this.userProperties = Helpers.Base64Decode(lDic["MQTTPubRec.UserProperties"]);
    }
  }

  public class TsgcWSMQTTPUBRELProperties : TsgcWSMQTTPUBSUBACKProperties
  {
    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);

      if (string.IsNullOrEmpty(Text)) return;

      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      this.reasonString = Helpers.Base64Decode(lDic["MQTTPubRel.ReasonString"]);
      this.userProperties = Helpers.Base64Decode(lDic["MQTTPubRel.UserProperties"]);
    }
  }

  public class TsgcWSMQTTPUBCOMPProperties : TsgcWSMQTTPUBSUBACKProperties
  {
    internal protected override void ReadText(string Text)
    {
      base.ReadText(Text);

      if (string.IsNullOrEmpty(Text)) return;

      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      this.reasonString = Helpers.Base64Decode(lDic["MQTTPubComp.ReasonString"]);
      this.userProperties = Helpers.Base64Decode(lDic["MQTTPubComp.UserProperties"]);
    }
  }

  /// <summary>
  /// Plain mutable holder for one reason code and its decoded name, shared by the SUBACK and
  /// UNSUBACK result lists.
  /// </summary>
  public class TsgcWSSUBACK
  {
    private int reasonCode = 0;
    private string reasonName = "";
    public int ReasonCode
    {
      get
      {
        return this.reasonCode;
      }
      set
      {
        this.reasonCode = value;
      }
    }
    public string ReasonName
    {
      get
      {
        return this.reasonName;
      }
      set
      {
        this.reasonName = value;
      }
    }
  }

  public class TsgcWSSUBACKS : TsgcWSMQTTReadProperties
  {
    private List<TsgcWSSUBACK> items;
    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);

      if (string.IsNullOrEmpty(Text)) return;

      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      // lIndex is the slot currently expected, and lReasonCode carries the code read for that slot
      // until its name arrives.
      int lIndex = 0;
      int lReasonCode = 0;
      // Matching depends on the order in which the dictionary yields entries. For
      // ReasonCode.0="0", ReasonName.0, ReasonCode.1="135", ReasonName.1, two items result with
      // codes 0 and 135. An entry for any other index is skipped, and a name seen before its code
      // takes the previous code, which is 0 for the first slot.
      foreach (KeyValuePair<string, string> lItem in lDic)
      {
        if (lItem.Key == "MQTTSubAcks.ReasonCode." + lIndex.ToString())
        {
          lReasonCode = int.Parse(lDic["MQTTSubAcks.ReasonCode." + lIndex.ToString()]);
        }
        else if (lItem.Key == "MQTTSubAcks.ReasonName." + lIndex.ToString())
        {
          TsgcWSSUBACK lItemReason = new TsgcWSSUBACK();
          lItemReason.ReasonCode = lReasonCode;
          lItemReason.ReasonName = Helpers.Base64Decode(lDic["MQTTSubAcks.ReasonName." + lIndex.ToString()]);
          // Items are appended, not replaced, so calling ReadText twice on the same object adds
          // the second set after the first.
          this.Items.Add(lItemReason);
          // The index advances only after a name, so each item is completed by its ReasonName
          // entry, not by its ReasonCode entry.
          lIndex++;
        }
      }
    }
    /// <summary>
    /// The getter creates the list on first use, so it never returns null; assigning null only
    /// causes a new empty list to be created on the next get.
    /// </summary>
    public List<TsgcWSSUBACK> Items
    {
      get
      {
        if (this.items == null)
        {
          this.items = new List<TsgcWSSUBACK>();
        }
        return this.items;
      }
      set
      {
        this.items = value;
      }
    }
  }

  /// <summary>
  /// Reads its keys under the "MQTTSubscribe." prefix, separate from the "MQTTSubAcks." keys that
  /// TsgcWSSUBACKS reads.
  /// </summary>
  public class TsgcWSMQTTSUBACKProperties : TsgcWSMQTTReadProperties
  {
    private string reasonString;
    private string userProperties;
    public string ReasonString { get => reasonString; }
    public string UserProperties { get => userProperties; }

    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);

      if (string.IsNullOrEmpty(Text)) return;

      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      this.reasonString = Helpers.Base64Decode(lDic["MQTTSubscribe.ReasonString"]);
      this.userProperties = Helpers.Base64Decode(lDic["MQTTSubscribe.UserProperties"]);
    }
  }

  /// <summary>
  /// Same pairing logic as TsgcWSSUBACKS, but it reads "MQTTUnSubAcks." keys and reuses
  /// TsgcWSSUBACK for each item.
  /// </summary>
  public class TsgcWSUNSUBACKS : TsgcWSMQTTReadProperties
  {
    private List<TsgcWSSUBACK> items;
    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);

      if (string.IsNullOrEmpty(Text)) return;

      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      int lIndex = 0;
      int lReasonCode = 0;
      foreach (KeyValuePair<string, string> lItem in lDic)
      {
        if (lItem.Key == "MQTTUnSubAcks.ReasonCode." + lIndex.ToString())
        {
          lReasonCode = int.Parse(lDic["MQTTUnSubAcks.ReasonCode." + lIndex.ToString()]);
        }
        else if (lItem.Key == "MQTTUnSubAcks.ReasonName." + lIndex.ToString())
        {
          TsgcWSSUBACK lItemReason = new TsgcWSSUBACK();
          lItemReason.ReasonCode = lReasonCode;
          lItemReason.ReasonName = Helpers.Base64Decode(lDic["MQTTUnSubAcks.ReasonName." + lIndex.ToString()]);
          this.Items.Add(lItemReason);
          lIndex++;
        }
      }
    }
    public List<TsgcWSSUBACK> Items
    {
      get
      {
        if (this.items == null)
        {
          this.items = new List<TsgcWSSUBACK>();
        }
        return this.items;
      }
      set
      {
        this.items = value;
      }
    }
  }

  public class TsgcWSMQTTUNSUBACKProperties : TsgcWSMQTTReadProperties
  {
    private string reasonString;
    private string userProperties;
    public string ReasonString { get => reasonString; }
    public string UserProperties { get => userProperties; }

    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);

      if (string.IsNullOrEmpty(Text)) return;

      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      // Uses the "MQTTUnSubscribe." prefix, so the text must carry these keys rather than the
      // "MQTTUnSubAcks." list keys.
      this.reasonString = Helpers.Base64Decode(lDic["MQTTUnSubscribe.ReasonString"]);
      this.userProperties = Helpers.Base64Decode(lDic["MQTTUnSubscribe.UserProperties"]);
    }
  }

  public class TsgcWSMQTTDISCONNECTProperties : TsgcWSMQTTReadProperties
  {
    private string reasonString;
    private string serverReference;
    private int sessionExpiryInterval;
    private string userProperties;
    public string ReasonString { get => reasonString; }
    public string ServerReference { get => serverReference; }
    public int SessionExpiryInterval { get => sessionExpiryInterval; }
    public string UserProperties { get => userProperties; }

    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);

      if (string.IsNullOrEmpty(Text)) return;

      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      this.reasonString = Helpers.Base64Decode(lDic["MQTTDisconnect.ReasonString"]);
      this.serverReference = Helpers.Base64Decode(lDic["MQTTDisconnect.ServerReference"]);
      // SessionExpiryInterval is the only numeric field here, so it is the only one that can fail
      // with a FormatException instead of a missing key.
      this.sessionExpiryInterval = int.Parse(lDic["MQTTDisconnect.SessionExpiryInterval"]);
      this.userProperties = Helpers.Base64Decode(lDic["MQTTDisconnect.UserProperties"]);
    }
  }

  public class TsgcWSMQTTAUTHProperties : TsgcWSMQTTReadProperties
  {
    private string reasonString;
    private string authenticationMethod;
    private string authenticationData;
    private string userProperties;
    public string ReasonString { get => reasonString; }
    public string AuthenticationMethod { get => authenticationMethod; }
    public string AuthenticationData { get => authenticationData; }
    public string UserProperties { get => userProperties; }

    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);

      if (string.IsNullOrEmpty(Text)) return;

      Dictionary<string, string> lDic = Helpers.GetDictionary(Text);
      // All four values, including AuthenticationData, go through Base64Decode, so each one must
      // be present in its encoded form.
      this.reasonString = Helpers.Base64Decode(lDic["MQTTAuth.ReasonString"]);
      this.authenticationMethod = Helpers.Base64Decode(lDic["MQTTAuth.AuthenticationMethod"]);
      this.authenticationData = Helpers.Base64Decode(lDic["MQTTAuth.AuthenticationData"]);
      this.userProperties = Helpers.Base64Decode(lDic["MQTTAuth.UserProperties"]);
    }
  }
}
