/*
 * Holds the server's reply properties to a connect request, filled in from one text blob. ReadText
 * turns the text into a key/value dictionary with Helpers.GetDictionary and reads every
 * "MQTTConnect.*" key. Text values go through Base64Decode, counts through int.Parse, flags
 * through an exact match with "true", and the QoS value through Helpers.TryParse. The fields are
 * set only by ReadText; the public properties just read them back.
 */
namespace ixveno.obriRel
{
  #region Connect

  /// <summary>
  /// <p class="classname">TsgcWSMQTTReadProperties</p>
  /// </summary>
  public class TsgcWSMQTTReadProperties
  {
    /// <summary>
    /// Base hook with an empty body. Overrides call it first and then fill their own fields from
    /// the same text.
    /// </summary>
    protected internal virtual void ReadText(string Text)
    {

    }
  }

  /// <summary>
  /// <p class="classname">TsgcWSMQTTCONNACKProperties</p>
  /// </summary>
  public class TsgcWSMQTTCONNACKProperties : TsgcWSMQTTReadProperties
  {
    #region Variables
    /// <summary>
    /// Until ReadText runs with non-empty text, these fields keep their defaults: null strings, 0
    /// numbers and false flags.
    /// </summary>
    private string assignedClientIdentifier;
    private string authenticationData;
    private string authenticationMethod;
    private int maximumPacketSize;
    private TmqttQoS maximumQoS;
    private string reasonString;
    private int receiveMaximum;
    private string responseInformation;
    private bool retainAvailable;
    private int serverKeepAlive;
    private string serverReference;
    private int sessionExpiryInterval;
    private bool sharedSubscriptionAvailable;
    private bool subscriptionIdentifiersAvailable;
    private int topicAliasMaximum;
    private string userProperties;
    private bool wildcardSubscriptionAvailable;

    #endregion

    #region Properties
    public string AssignedClientIdentifier
    {
      get { return this.assignedClientIdentifier; }
    }

    public string AuthenticationData
    {
      get { return this.authenticationData; }
    }

    public string AuthenticationMethod
    {
      get { return this.authenticationMethod; }
    }

    public int MaximumPacketSize
    {
      get { return this.maximumPacketSize; }
    }

    public TmqttQoS MaximumQoS
    {
      get { return this.maximumQoS; }
    }

    public string ReasonString
    {
      get { return this.reasonString; }
    }

    public int ReceiveMaximum
    {
      get { return this.receiveMaximum; }
    }

    public string ResponseInformation
    {
      get { return this.responseInformation; }
    }

    public bool RetainAvailable
    {
      get { return this.retainAvailable; }
    }

    public int ServerKeepAlive
    {
      get { return this.serverKeepAlive; }
    }

    public string ServerReference
    {
      get { return this.serverReference; }
    }

    public int SessionExpiryInterval
    {
      get { return this.sessionExpiryInterval; }
    }

    public bool SharedSubscriptionAvailable
    {
      get { return this.sharedSubscriptionAvailable; }
    }

    public bool SubscriptionIdentifiersAvailable
    {
      get { return this.subscriptionIdentifiersAvailable; }
    }

    public int TopicAliasMaximum
    {
      get { return this.topicAliasMaximum; }
    }

    public string UserProperties
    {
      get { return this.userProperties; }
    }

    public bool WildcardSubscriptionAvailable
    {
      get { return this.wildcardSubscriptionAvailable; }
    }

    #endregion
    
    /// <summary>
    /// Null or empty text returns before any field is touched, so earlier values are kept.
    /// Otherwise the fields are assigned in the order listed, all from the one dictionary.
    /// </summary>
    protected internal override void ReadText(string Text)
    {
      base.ReadText(Text);
      if (string.IsNullOrEmpty(Text))
        return;
      var d = Helpers.GetDictionary(Text);

      assignedClientIdentifier = Helpers.Base64Decode(d["MQTTConnect.AssignedClientIdentifier"]);
      authenticationData = Helpers.Base64Decode(d["MQTTConnect.AuthenticationData"]);
      authenticationMethod = Helpers.Base64Decode(d["MQTTConnect.AuthenticationMethod"]);
      // int.Parse throws on text that is not an integer, and nothing here catches it. Fields
      // assigned above keep their new values and the fields below keep their old ones.
      maximumPacketSize = int.Parse(d["MQTTConnect.MaximumPacketSize"]);
      // The value from the out parameter is stored whatever TryParse returns.
      TmqttQoS vMaximumQoS; Helpers.TryParse(d["MQTTConnect.MaximumQoS"], out vMaximumQoS); maximumQoS = vMaximumQoS;
      reasonString = Helpers.Base64Decode(d["MQTTConnect.ReasonString"]);
      receiveMaximum = int.Parse(d["MQTTConnect.ReceiveMaximum"]);
      responseInformation = Helpers.Base64Decode(d["MQTTConnect.ResponseInformation"]);
      // The match is exact and case-sensitive: "true" gives true, while "True", "1" or any other
      // text gives false. The same rule holds for the other three flags.
      if (d["MQTTConnect.RetainAvailable"] == "true") retainAvailable = true; else retainAvailable = false;
      serverKeepAlive = int.Parse(d["MQTTConnect.ServerKeepAlive"]);
      serverReference = Helpers.Base64Decode(d["MQTTConnect.ServerReference"]);
      sessionExpiryInterval = int.Parse(d["MQTTConnect.SessionExpiryInterval"]);
      if (d["MQTTConnect.SharedSubscriptionAvailable"] == "true") sharedSubscriptionAvailable = true; else sharedSubscriptionAvailable = false;
      if (d["MQTTConnect.SubscriptionIdentifiersAvailable"] == "true") subscriptionIdentifiersAvailable = true; else subscriptionIdentifiersAvailable = false;
      topicAliasMaximum = int.Parse(d["MQTTConnect.TopicAliasMaximum"]);
      userProperties = Helpers.Base64Decode(d["MQTTConnect.UserProperties"]);
      if (d["MQTTConnect.WildcardSubscriptionAvailable"] == "true") wildcardSubscriptionAvailable = true; else wildcardSubscriptionAvailable = false;
    }
  }
  #endregion
}
