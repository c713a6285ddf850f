/*
 * Wraps an MQTT client whose protocol work is done by obriRel.Instance, always addressed by this
 * component's ID. Outgoing calls turn their arguments into strings and forward them: QoS becomes
 * its enum name, and optional property objects are flattened by their GetText methods. LoadOptions
 * ships the whole configuration as sectioned Key=Value text. Incoming packets arrive as
 * OnMQTT*Event callbacks with string arguments; each resolves the connection and hands off to a
 * DoMQTT*Event method, which uses NotifyEvents to raise the public event at once, Post it, or Send
 * it to MainThreadContext through a TsgcWSConnectionMQTTSync carrier. Callbacks are registered in
 * DoInitialize only for events that already have handlers, so subscribe before it runs.
 */
namespace ixveno.obriRel
{

using System;
using System.Runtime.InteropServices;

using System.ComponentModel;

  /* TsgcWSProtocol_MQTT_Client */
  public class TsgcWSProtocol_MQTT_Client : TsgcWSProtocol_Client_Base
  {

    #region TsgcWSMQTTPublish_Properties

    /// <summary>
    /// Optional per-message settings for the Publish and PublishAndWait overloads; when the caller
    /// passes null, an empty string is forwarded in place of GetText's output.
    /// </summary>
    public class TsgcWSMQTTPublish_Properties
    {

      /// <summary>
      /// Produces one string of name/value pairs in a fixed order: each pair is a dotted key,
      /// Const.CS_DELIMITER_KEYPAIR and the value, and pairs are joined by Const.CS_DELIMITER_CHAR.
      /// Text properties go through Helpers.Base64Encode rather than being inserted raw. bool and
      /// int values are appended as their ToString text, so Enabled reads True or False and a
      /// TopicAlias of 5 reads 5.
      /// </summary>
      protected internal string GetText()
      {
        // PayloadFormat is concatenated with an empty string, which yields its enum name (mqpfUTF8
        // by default) rather than its number. That name is then Base64-encoded like the text
        // fields.
        return "MQTTPublish.ContentType" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ContentType) +
          Const.CS_DELIMITER_CHAR +
          "MQTTPublish.CorrelationData" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(CorrelationData) +
          Const.CS_DELIMITER_CHAR +
          "MQTTPublish.Enabled" + Const.CS_DELIMITER_KEYPAIR + Enabled +
          Const.CS_DELIMITER_CHAR +
          "MQTTPublish.MessageExpiryInterval" + Const.CS_DELIMITER_KEYPAIR + MessageExpiryInterval +
          Const.CS_DELIMITER_CHAR +
          "MQTTPublish.PayloadFormat" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(PayloadFormat + "") +
          Const.CS_DELIMITER_CHAR +
          "MQTTPublish.ResponseTopic" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ResponseTopic) +
          Const.CS_DELIMITER_CHAR +
          "MQTTPublish.SubscriptionIdentifier" + Const.CS_DELIMITER_KEYPAIR + SubscriptionIdentifier +
          Const.CS_DELIMITER_CHAR +
          "MQTTPublish.TopicAlias" + Const.CS_DELIMITER_KEYPAIR + TopicAlias +
          Const.CS_DELIMITER_CHAR +
          "MQTTPublish.UserProperties" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(UserProperties);
      }

      public string ContentType { get; set; } =
        "";

      public string CorrelationData { get; set; } =
        "";

      /// <summary>
      /// Only carried through GetText as MQTTPublish.Enabled; nothing in this class changes
      /// behaviour on it.
      /// </summary>
      public bool Enabled { get; set; } =
        false;

      /// <summary>
      /// The int properties default to 0 and are written as plain decimal text, so a negative value
      /// would be sent with its minus sign; no range is enforced here.
      /// </summary>
      public int MessageExpiryInterval { get; set; } =
        0;

      /// <summary>
      /// The default here is mqpfUTF8, whereas the will message's PayloadFormat defaults to
      /// mqpfUnspecified.
      /// </summary>
      public TwsMQTTPayloadFormat PayloadFormat { get; set; } =
        TwsMQTTPayloadFormat.mqpfUTF8;

      public string ResponseTopic { get; set; } =
        "";

      public int SubscriptionIdentifier { get; set; } =
        0;

      public int TopicAlias { get; set; } =
        0;

      /// <summary>
      /// A single string that is Base64-encoded as a whole; any inner structure for several user
      /// properties is up to the caller.
      /// </summary>
      public string UserProperties { get; set; } =
        "";

    }

    #endregion TsgcWSMQTTPublish_Properties

    #region TsgcWSMQTTSubscribe_Properties

    /// <summary>
    /// Optional extras for Subscribe, flattened with keys prefixed MQTTSubscribe.
    /// </summary>
    public class TsgcWSMQTTSubscribe_Properties
    {
      /// <summary>
      /// Emits two pairs, ReasonString then UserProperties, both Base64-encoded and joined by
      /// Const.CS_DELIMITER_CHAR.
      /// </summary>
      protected internal string GetText()
      {
        return "MQTTSubscribe.ReasonString" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ReasonString) +
          Const.CS_DELIMITER_CHAR +
          "MQTTSubscribe.UserProperties" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(UserProperties);
      }
      
      public string ReasonString { get; set; } =
        "";

      public string UserProperties { get; set; } =
        "";
    }

    #endregion TsgcWSMQTTSubscribe_Properties

    #region TsgcWSMQTTUnSubscribe_Properties

    /// <summary>
    /// Optional extras for UnSubscribe; the same shape as the subscribe properties, but with the
    /// MQTTUnSubscribe key prefix.
    /// </summary>
    public class TsgcWSMQTTUnSubscribe_Properties
    {
      /// <summary>
      /// Emits ReasonString then UserProperties, each Base64-encoded, in the same layout as the
      /// subscribe GetText.
      /// </summary>
      protected internal string GetText()
      {
        return "MQTTUnSubscribe.ReasonString" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ReasonString) +
          Const.CS_DELIMITER_CHAR +
          "MQTTUnSubscribe.UserProperties" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(UserProperties);
      }
      
      public string ReasonString { get; set; } =
        "";

      public string UserProperties { get; set; } =
        "";
    }

    #endregion TsgcWSMQTTUnSubscribe_Properties

    #region TsgcWSMQTTDisconnect_Properties

    /// <summary>
    /// Optional extras for Disconnect. Enabled and SessionExpiryInterval travel as plain ToString
    /// text, while the three string fields are Base64-encoded.
    /// </summary>
    public class TsgcWSMQTTDisconnect_Properties
    {
      /// <summary>
      /// Key order is Enabled, ReasonString, ServerReference, SessionExpiryInterval,
      /// UserProperties, each pair separated by Const.CS_DELIMITER_CHAR.
      /// </summary>
      protected internal string GetText()
      {
        return "MQTTDisconnect.Enabled" + Const.CS_DELIMITER_KEYPAIR + Enabled +
          Const.CS_DELIMITER_CHAR +
          "MQTTDisconnect.ReasonString" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ReasonString) +
          Const.CS_DELIMITER_CHAR +
          "MQTTDisconnect.ServerReference" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ServerReference) +
          Const.CS_DELIMITER_CHAR +
          "MQTTDisconnect.SessionExpiryInterval" + Const.CS_DELIMITER_KEYPAIR + SessionExpiryInterval +
          Const.CS_DELIMITER_CHAR +
          "MQTTDisconnect.UserProperties" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(UserProperties);
      }
      
      public bool Enabled { get; set; } = false;

      public string ReasonString { get; set; } = "";

      public string ServerReference { get; set; } = "";

      public int SessionExpiryInterval { get; set; } = 0;

      public string UserProperties { get; set; } = "";
      
    }

    #endregion TsgcWSMQTTDisconnect_Properties

    #region TsgcWSMQTTAuth_Properties

    /// <summary>
    /// Optional extras for Auth, flattened with keys prefixed MQTTAuth.
    /// </summary>
    public class TsgcWSMQTTAuth_Properties
    {
      /// <summary>
      /// Enabled goes out as True or False; the method, the data and the two other strings are
      /// Base64-encoded, so binary-looking AuthenticationData still fits the delimited text.
      /// </summary>
      protected internal string GetText()
      {
        return "MQTTAuth.Enabled" + Const.CS_DELIMITER_KEYPAIR + Enabled +
          Const.CS_DELIMITER_CHAR +
          "MQTTAuth.ReasonString" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ReasonString) +
          Const.CS_DELIMITER_CHAR +
          "MQTTAuth.AuthenticationMethod" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(AuthenticationMethod) +
          Const.CS_DELIMITER_CHAR +
          "MQTTAuth.AuthenticationData" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(AuthenticationData) +
          Const.CS_DELIMITER_CHAR +
          "MQTTAuth.UserProperties" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(UserProperties);
      }

      public bool Enabled { get; set; } = false;

      public string ReasonString { get; set; } = "";

      public string AuthenticationMethod { get; set; } = "";

      public string AuthenticationData { get; set; } =
        "";

      public string UserProperties { get; set; } = "";
      
    }

    #endregion TsgcWSMQTTAuth_Properties

    #region TsgcWSMQTTQoS_Options

    /// <summary>
    /// Expandable in a property grid through ExpandableObjectConverter. Its values reach
    /// obriRel.Instance only through LoadOptions, in the [ID.MQTTClient.QoS] section.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSMQTTQoS_Options
    {
      /// <summary>
      /// A component-wide setting sent as an integer by LoadOptions. Publish and Subscribe
      /// overloads without a QoS argument pass mtqsAtLeastOnce directly rather than reading this
      /// value.
      /// </summary>
      [Category("Level")]
      [Description("Indicates the Quality Of Service of published message.")]
      public TmqttQoS Level { get; set; } =
        TmqttQoS.mtqsAtLeastOnce;

      /// <summary>
      /// Interval (60) and Timeout (300) are written to LoadOptions as plain integers; the
      /// descriptions give seconds as their unit.
      /// </summary>
      [Category("Interval")]
      [Description("Indicates the interval in seconds to check if messages has been ack.")]
      public int Interval { get; set; } =
        60;

      [Category("Timeout")]
      [Description("Indicates the maximum time to wait in seconds before resend a message.")]
      public int Timeout { get; set; } =
        300;

    }

    #endregion TsgcWSMQTTQoS_Options

    #region TsgcWSMQTTAuthentication_Options

    /// <summary>
    /// Written to LoadOptions as raw text under [ID.MQTTClient.Authentication]. Password is also
    /// written in the main [ID.MQTTClient] section.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSMQTTAuthentication_Options
    {
      [Category("Enabled")]
      [Description("Indicates if Authentication is Enabled.")]
      public bool Enabled { get; set; } =
        false;

      [Category("UserName")]
      [Description("Indicates the UserName.")]
      public string UserName { get; set; } =
        "";

      [Category("Password")]
      [Description("Indicates the password.")]
      public string Password { get; set; } =
        "";

    }

    #endregion TsgcWSMQTTAuthentication_Options

    #region TsgcWSMQTTWill_Properties

    /// <summary>
    /// Will message settings, reachable through TsgcWSMQTTLWT_Options.WillProperties. Each value is
    /// written unencoded to [ID.MQTTClient.LastWillTestament.WillProperties] by LoadOptions.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSMQTTWill_Properties
    {
      [Category("ContentType")]
      [Description("String describing content of will message")]
      public string ContentType { get; set; } =
         "";

      [Category("CorrelationData")]
      [Description("Binary string used by client to identify which request the response message is for when received.")]
      public string CorrelationData { get; set; } =
         "";

      [Category("MessageExpiryInterval")]
      [Description("Length of time after which the server must stop delivery of the will message to a subscriber if not yet processed.")]
      public int MessageExpiryInterval { get; set; } =
         0;

      /// <summary>
      /// LoadOptions sends this as its integer value, not as the enum name that GetText methods use
      /// elsewhere.
      /// </summary>
      [Category("PayloadFormat")]
      [Description("Select payload format from: mqpfUnspecified (which is equivalent to not sending a Payload Format Indicator) or mqpfUTF8 (Message s UTF-8 Encoded Character Data).")]
      public TwsMQTTPayloadFormat PayloadFormat { get; set; } =
        TwsMQTTPayloadFormat.mqpfUnspecified;

      [Category("ResponseTopic")]
      [Description("Used as a topic name for a response message.")]
      public string ResponseTopic { get; set; } =
        "";

      [Category("WillDelayInterval")]
      [Description("The Server delays publishing the Client’s Will Message until the Will Delay Interval has passed or the Session ends, whichever happens first.")]
      public int WillDelayInterval { get; set; } =
        0;

      [Category("UserProperties")]
      [Description("Can be used to send will related properties from the Client to the Server. The meaning of these properties is not defined by MQTT specification.")]
      public string UserProperties { get; set; } =
        "";

    }

    #endregion TsgcWSMQTTWill_Properties

    #region TsgcWSMQTTLWT_Options

    /// <summary>
    /// Last will settings. LoadOptions reads every member, including the nested WillProperties,
    /// whether or not Enabled is set.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSMQTTLWT_Options
    {
      /// <summary>
      /// Backing field for WillProperties; it stays null until first read.
      /// </summary>
      private TsgcWSMQTTWill_Properties willProperties;

      [Category("Enabled")]
      [Description("Indicates if Last Will Testament is Enabled.")]
      public bool Enabled { get; set; } =
        false;

      [Category("QoS")]
      [Description("Indicates the Quality Of Service of published message.")]
      public TmqttQoS QoS { get; set; } =
        TmqttQoS.mtqsAtMostOnce;

      [Category("Retain")]
      [Description("Indicates if server must retain message after publish it.")]
      public bool Retain { get; set; } =
        false;

      [Category("Text")]
      [Description("Indicates the message that the server will publish in the event of an ungraceful disconnection.")]
      public string Text { get; set; } =
        "";

      /// <summary>
      /// Written raw as Topic= under [ID.MQTTClient.LastWillTestament]; the description requires it
      /// when the will is enabled, but nothing here enforces that.
      /// </summary>
      [Category("Topic")]
      [Description("Indicates the topic that the server will publish the message to in the event of an ungraceful disconnection. Is mandatory if LastWillTestament is enabled.")]
      public string Topic { get; set; } =
        "";

      [Category("WillProperties")]
      [Description("Indicates the topic that the server will publish the message to in the event of an ungraceful disconnection. Is mandatory if LastWillTestament is enabled.")]
      public TsgcWSMQTTWill_Properties WillProperties
      {
        get
        {
          if (willProperties == null)
          {
            willProperties = new TsgcWSMQTTWill_Properties();
          }

          return willProperties;
        }
        set
        {
          willProperties = value;
        }
      }
    }

    #endregion TsgcWSMQTTLWT_Options

    #region TsgcWSMQTTHeartBeat_Options

    /// <summary>
    /// Keep-alive settings, delivered only through LoadOptions under [ID.MQTTClient.HeartBeat].
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSMQTTHeartBeat_Options
    {
      [Category("Enabled")]
      [Description("Indicates if HeartBeat is enabled.")]
      public bool Enabled { get; set; } =
        false;

      [Category("Interval")]
      [Description("Indicates the interval in seconds to send Ping.")]
      public int Interval { get; set; } =
        60;

      /// <summary>
      /// Defaults to 0, written as Timeout=0 when left unchanged.
      /// </summary>
      [Category("Timeout")]
      [Description("Indicates the Timeout in seconds.")]
      public int Timeout { get; set; } =
        0;

    }

    #endregion TsgcWSMQTTHeartBeat_Options

    #region TsgcWSMQTTConnect_Properties

    /// <summary>
    /// CONNECT properties, serialized by LoadOptions under [ID.MQTTClient.ConnectProperties], with
    /// bools written as 1 or 0.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSMQTTConnect_Properties
    {
      [Category("AuthenticationMethod")]
      [Description("Contains the name of the authentication method used for extended authentication.")]
      public string AuthenticationMethod { get; set; } =
        "";

      [Category("Enabled")]
      [Description("Indicates if Connect Properties is enabled.")]
      public bool Enabled { get; set; } =
        false;

      /// <summary>
      /// Defaults to Int32.MaxValue, so LoadOptions writes MaximumPacketSize=2147483647 unless it
      /// is changed.
      /// </summary>
      [Category("MaximumPacketSize")]
      [Description("Client uses the Maximum Packet Size to inform the Server that it will not process packets exceeding this limit.")]
      public int MaximumPacketSize { get; set; } =
        Int32.MaxValue;

      /// <summary>
      /// Defaults to 65535, the largest value a 16-bit unsigned field can hold; a larger int is
      /// written unchanged.
      /// </summary>
      [Category("ReceiveMaximum")]
      [Description("Client uses this value to limit the number of QoS 1 and QoS 2 publications that it is willing to process concurrently.")]
      public int ReceiveMaximum { get; set; } =
        65535;

      [Category("RequestProblemInformation")]
      [Description("Client uses this value to indicate whether the Reason String or User Properties are sent in the case of failures.")]
      public bool RequestProblemInformation { get; set; } =
        true;

      [Category("RequestResponseInformation")]
      [Description("Client uses this value to request the Server to return Response Information in the CONNACK.")]
      public bool RequestResponseInformation { get; set; } =
        false;

      /// <summary>
      /// The default of 0 is written as SessionExpiryInterval=0.
      /// </summary>
      [Category("SessionExpiryInterval")]
      [Description("If value is zero, session will end when network connection is closed.")]
      public int SessionExpiryInterval { get; set; } =
        0;

      [Category("TopicAliasMaximum")]
      [Description("Client uses this value to limit the number of Topic Aliases that it is willing to hold on this Connection.")]
      public int TopicAliasMaximum { get; set; } =
         0;

      [Category("UserProperties")]
      [Description("Can be used to send connection related properties from the Client to the Server.")]
      public string UserProperties { get; set; } =
        "";

    }

    #endregion TsgcWSMQTTConnect_Properties

    /// <summary>
    /// Carries one event's arguments across MainThreadContext.Post or Send, which accept a single
    /// state object. Each DoMQTT*Event fills only the fields its event uses and leaves the rest at
    /// their defaults. The BeforeConnect path also reads CleanSession and ClientIdentifier back
    /// after Send returns.
    /// </summary>
    protected class TsgcWSConnectionMQTTSync
    {
      public TsgcWSConnection Connection { get; set; }
      public string Properties { get; set; }
      public bool CleanSession { get; set; }
      public string ClientIdentifier { get; set; }
      public bool Session { get; set; }
      public int ReasonCode { get; set; }
      public string ReasonName { get; set; }
      public string Topic { get; set; }
      public string Text { get; set; }
      public int PacketIdentifier { get; set; }
      public string Codes { get; set; }
    }

    /// <summary>
    /// Public events for the application. Whether each one is wired to obriRel.Instance is decided
    /// once, in DoInitialize, by whether it has a handler at that moment.
    /// </summary>
    public event TsgcWSMQTTBeforeConnectEvent OnMQTTBeforeConnect;
    public event TsgcWSMQTTConnectEvent OnMQTTConnect;
    public event TsgcWSMQTTPingEvent OnMQTTPing;
    public event TsgcWSMQTTPublishEvent OnMQTTPublish;
    public event TsgcWSMQTTPubAckEvent OnMQTTPubAck;
    public event TsgcWSMQTTPubRecEvent OnMQTTPubRec;
    public event TsgcWSMQTTPubRelEvent OnMQTTPubRel;
    public event TsgcWSMQTTPubCompEvent OnMQTTPubComp;
    public event TsgcWSMQTTSubscribeEvent OnMQTTSubscribe;
    public event TsgcWSMQTTUnSubscribeEvent OnMQTTUnSubscribe;
    public event TsgcWSMQTTDisconnectEvent OnMQTTDisconnect;
    public event TsgcWSMQTTAuthEvent OnMQTTAuth;

    /// <summary>
    /// Option objects created in the constructor and replaceable through the public properties;
    /// LoadOptions dereferences all of them.
    /// </summary>
    private TsgcWSMQTTQoS_Options qos;
    private TsgcWSMQTTAuthentication_Options authentication;
    private TsgcWSMQTTLWT_Options lastWillTestament;
    private TsgcWSMQTTHeartBeat_Options heartBeat;
    private TsgcWSMQTTConnect_Properties connectProperties;

    /// <summary>
    /// The callback delegates are kept in fields so they stay referenced for as long as this object
    /// lives. The OnMQTT*Event targets carry LPWStr marshalling attributes, which marks them as
    /// being called from unmanaged code, and such a delegate must not be collected while it is
    /// registered.
    /// </summary>
    protected OnMQTTBeforeConnect OnMQTTBeforeConnectCallback;
    protected OnMQTTConnect OnMQTTConnectCallback;
    protected OnMQTTPing OnMQTTPingCallback;
    protected OnMQTTPublish OnMQTTPublishCallback;
    protected OnMQTTPubAck OnMQTTPubAckCallback;
    protected OnMQTTPubRec OnMQTTPubRecCallback;
    protected OnMQTTPubRel OnMQTTPubRelCallback;
    protected OnMQTTPubComp OnMQTTPubCompCallback;
    protected OnMQTTSubscribe OnMQTTSubscribeCallback;
    protected OnMQTTUnSubscribe OnMQTTUnSubscribeCallback;
    protected OnMQTTDisconnect OnMQTTDisconnectCallback;
    protected OnMQTTAuth OnMQTTAuthCallback;

    /// <summary>
    /// Defaults to mqtt311 and is sent as its integer value by LoadOptions.
    /// </summary>
    private TwsMQTTVersion mqttVersion = TwsMQTTVersion.mqtt311;

    /* TsgcWSProtocol_MQTT_Client */
    public TsgcWSProtocol_MQTT_Client() 
      :
        base()
    {
      // Every option object is built up front, so LoadOptions works on a freshly constructed
      // component with no configuration at all.
      qos = new TsgcWSMQTTQoS_Options();
      authentication = new TsgcWSMQTTAuthentication_Options();
      lastWillTestament = new TsgcWSMQTTLWT_Options();
      heartBeat = new TsgcWSMQTTHeartBeat_Options();
      connectProperties = new TsgcWSMQTTConnect_Properties();
    }

    #region Functions

    /* LoadOptions */
    protected internal override string LoadOptions()
    {
      // Builds INI-style text: a [ID.MQTTClient...] header for each group, followed by Key=Value
      // lines. Unlike GetText, bools become 1 or 0, enums their integer, and strings are written
      // raw without Base64. For example, with ID C1 and HeartBeat enabled at its defaults, the
      // group reads [C1.MQTTClient.HeartBeat], Enabled=1, Interval=60, Timeout=0. Client must be
      // non-null because Client.ID is read.
      TsgcArrayList lOptions = new TsgcArrayList
      {
        "[" + ID + ".MQTTClient]",
        "Client=" + Client.ID,
        "Guid=" + Guid,
        "MQTTVersion=" + ((int)MQTTVersion),
        "Password=" + Authentication.Password,

        "[" + ID + ".MQTTClient.Authentication]",
        "Enabled=" + (Authentication.Enabled ? "1" : "0"),
        "UserName=" + Authentication.UserName,
        "Password=" + Authentication.Password,

        "[" + ID + ".MQTTClient.ConnectProperties]",
        "AuthenticationMethod=" + ConnectProperties.AuthenticationMethod,
        "Enabled=" + (ConnectProperties.Enabled ? "1" : "0"),
        "MaximumPacketSize=" + ConnectProperties.MaximumPacketSize,
        "ReceiveMaximum=" + ConnectProperties.ReceiveMaximum,
        "RequestProblemInformation=" + (ConnectProperties.RequestProblemInformation ? "1" : "0"),
        "RequestResponseInformation=" + (ConnectProperties.RequestResponseInformation ? "1" : "0"),
        "SessionExpiryInterval=" + ConnectProperties.SessionExpiryInterval,
        "TopicAliasMaximum=" + ConnectProperties.TopicAliasMaximum,
        "UserProperties=" + ConnectProperties.UserProperties,

        "[" + ID + ".MQTTClient.HeartBeat]",
        "Enabled=" + (HeartBeat.Enabled ? "1" : "0"),
        "Interval=" + HeartBeat.Interval,
        "Timeout=" + HeartBeat.Timeout,

        "[" + ID + ".MQTTClient.LastWillTestament]",
        "Enabled=" + (LastWillTestament.Enabled ? "1" : "0"),
        "QoS=" + ((int)LastWillTestament.QoS),
        "Retain=" + (LastWillTestament.Retain ? "1" : "0"),
        "Text=" + LastWillTestament.Text,
        "Topic=" + LastWillTestament.Topic,

        "[" + ID + ".MQTTClient.LastWillTestament.WillProperties]",
        "ContentType=" + LastWillTestament.WillProperties.ContentType,
        "CorrelationData=" + LastWillTestament.WillProperties.CorrelationData,
        "MessageExpiryInterval=" + LastWillTestament.WillProperties.MessageExpiryInterval,
        "PayloadFormat=" + ((int)LastWillTestament.WillProperties.PayloadFormat),
        "ResponseTopic=" + LastWillTestament.WillProperties.ResponseTopic,
        "UserProperties=" + LastWillTestament.WillProperties.UserProperties,
        "WillDelayInterval=" + LastWillTestament.WillProperties.WillDelayInterval,

        "[" + ID + ".MQTTClient.QoS]",
        "Interval=" + QoS.Interval,
        "Level=" + ((int)QoS.Level),
        "Timeout=" + QoS.Timeout
      };

      // The base options come first and this component's sections are appended to them. The
      // combined text is both handed to obriRel.Instance under this ID and returned to the caller.
      string lValue = base.LoadOptions() + lOptions.Text();

      obriRel.Instance.Protocol_MQTT_Client_LoadOptions(lValue, ID);

      return lValue;
    }

    protected internal override void DoInitialize()
    {
      // The base initialization runs before the MQTT callbacks are created and registered, so any
      // setup done there is in place before the first MQTT callback can arrive.
      base.DoInitialize();

      // MQTT
      OnMQTTBeforeConnectCallback = new OnMQTTBeforeConnect(OnMQTTBeforeConnectEvent);
      OnMQTTConnectCallback = new OnMQTTConnect(OnMQTTConnectEvent);
      OnMQTTPingCallback = new OnMQTTPing(OnMQTTPingEvent);
      OnMQTTPublishCallback = new OnMQTTPublish(OnMQTTPublishEvent);
      OnMQTTPubAckCallback = new OnMQTTPubAck(OnMQTTPubAckEvent);
      OnMQTTPubRecCallback = new OnMQTTPubRec(OnMQTTPubRecEvent);
      OnMQTTPubRelCallback = new OnMQTTPubRel(OnMQTTPubRelEvent);
      OnMQTTPubCompCallback = new OnMQTTPubComp(OnMQTTPubCompEvent);
      OnMQTTSubscribeCallback = new OnMQTTSubscribe(OnMQTTSubscribeEvent);
      OnMQTTUnSubscribeCallback = new OnMQTTUnSubscribe(OnMQTTUnSubscribeEvent);
      OnMQTTDisconnectCallback = new OnMQTTDisconnect(OnMQTTDisconnectEvent);
      OnMQTTAuthCallback = new OnMQTTAuth(OnMQTTAuthEvent);

      // Registers only the callbacks whose public event already has a subscriber. A handler added
      // after DoInitialize is never registered here and so never fires. A handler removed later is
      // still called back, but the Do methods then find the event null and return.
      if (OnMQTTBeforeConnect != null) obriRel.Instance.Client_MQTT_OnMQTTBeforeConnect(OnMQTTBeforeConnectCallback, ID);
      if (OnMQTTConnect != null) obriRel.Instance.Client_MQTT_OnMQTTConnect(OnMQTTConnectCallback, ID);
      if (OnMQTTPing != null) obriRel.Instance.Client_MQTT_OnMQTTPing(OnMQTTPingCallback, ID);
      if (OnMQTTPublish != null) obriRel.Instance.Client_MQTT_OnMQTTPublish(OnMQTTPublishCallback, ID);
      if (OnMQTTPubAck != null) obriRel.Instance.Client_MQTT_OnMQTTPubAck(OnMQTTPubAckCallback, ID);
      if (OnMQTTPubRec != null) obriRel.Instance.Client_MQTT_OnMQTTPubRec(OnMQTTPubRecCallback, ID);
      if (OnMQTTPubRel != null) obriRel.Instance.Client_MQTT_OnMQTTPubRel(OnMQTTPubRelCallback, ID);
      if (OnMQTTPubComp != null) obriRel.Instance.Client_MQTT_OnMQTTPubComp(OnMQTTPubCompCallback, ID);
      if (OnMQTTSubscribe != null) obriRel.Instance.Client_MQTT_OnMQTTSubscribe(OnMQTTSubscribeCallback, ID);
      if (OnMQTTUnSubscribe != null) obriRel.Instance.Client_MQTT_OnMQTTUnSubscribe(OnMQTTUnSubscribeCallback, ID);
      if (OnMQTTDisconnect != null) obriRel.Instance.Client_MQTT_OnMQTTDisconnect(OnMQTTDisconnectCallback, ID);
      if (OnMQTTAuth != null) obriRel.Instance.Client_MQTT_OnMQTTAuth(OnMQTTAuthCallback, ID);

    }

    #endregion Functions

    #region Properties

    /// <summary>
    /// The five option properties accept any value, including null. A null value would make
    /// LoadOptions throw when it reads its members, so replacements must be real objects.
    /// </summary>
    [Category("MQTT Options")]
    [Description("Quality Of Service")]
    [Browsable(true)]
    public TsgcWSMQTTQoS_Options QoS
    {
      get => qos; 
      set => qos = value;
    }

    [Category("MQTT Options")]
    [Description("Authentication")]
    [Browsable(true)]
    public TsgcWSMQTTAuthentication_Options Authentication
    {
      get => authentication; 
      set => authentication = value;
    }

    [Category("MQTT Options")]
    [Description("Last Will Testament")]
    [Browsable(true)]
    public TsgcWSMQTTLWT_Options LastWillTestament
    {
      get => lastWillTestament; 
      set => lastWillTestament = value;
    }

    [Category("MQTT Options")]
    [Description("HeartBeat")]
    [Browsable(true)]
    public TsgcWSMQTTHeartBeat_Options HeartBeat
    {
      get => heartBeat; 
      set => heartBeat = value;
    }

    [Category("MQTT Options")]
    [Description("Connect Properties")]
    [Browsable(true)]
    public TsgcWSMQTTConnect_Properties ConnectProperties
    {
      get => connectProperties; 
      set => connectProperties = value;
    }

    /// <summary>
    /// Stored only, then sent by LoadOptions as MQTTVersion= followed by the integer value of the
    /// enum.
    /// </summary>
    [Category("MQTTVersion")]
    [Description("Indicates the MQTT Version.")]
    public TwsMQTTVersion MQTTVersion
    {
      get => mqttVersion; 
      set => mqttVersion = value;
    }
    #endregion Properties

    #region velrivexWebSocket_Protocol_MQTT_Client_Functions

    /// <summary>
    /// Only hands this component's ID to obriRel.Instance and returns; nothing in this method waits
    /// for or reports the connection result.
    /// </summary>
    public void Connect()
    {
        obriRel.Instance.Protocol_MQTT_Client_Connect(ID);
    }

    /// <summary>
    /// Forwards the ID and returns at once. The OnMQTTPing event is raised separately, through the
    /// OnMQTTPingEvent callback, not by this call.
    /// </summary>
    public void Ping()
    {
        obriRel.Instance.Protocol_MQTT_Client_Ping(ID);
    }

    /// <summary>
    /// Shortest form: QoS mtqsAtLeastOnce, Retain false and no properties, regardless of the
    /// QoS.Level option.
    /// </summary>
    public void Publish(string Topic, string Text)
    {
      Publish(Topic, Text, TmqttQoS.mtqsAtLeastOnce, false, null);
    }

    /// <summary>
    /// Same as the shortest form, but with a caller-chosen QoS; Retain stays false and no
    /// properties are sent.
    /// </summary>
    public void Publish(string Topic, string Text, TmqttQoS QoS)
    {
      Publish(Topic, Text, QoS, false, null);
    }

    /// <summary>
    /// An int fourth argument binds here as the timeout, while a bool fourth argument selects the
    /// Retain overload below. For example, PublishAndWait(t, x, q, 5000) waits 5000 with Retain
    /// false.
    /// </summary>
    public bool PublishAndWait(string Topic, string Text, TmqttQoS QoS, int aTimeOut = 10000)
    {
      return PublishAndWait(Topic, Text, QoS, false, null, aTimeOut);
    }

    /// <summary>
    /// Adds Retain to the text publish and still sends no properties.
    /// </summary>
    public void Publish(string Topic, string Text, TmqttQoS QoS, bool Retain)
    {
      Publish(Topic, Text, QoS, Retain, null);
    }

    /// <summary>
    /// Forwards to the full text PublishAndWait with null properties; the default timeout is 10000,
    /// as in the other waiting overloads.
    /// </summary>
    public bool PublishAndWait(string Topic, string Text, TmqttQoS QoS, bool Retain, int aTimeOut = 10000)
    {
      return PublishAndWait(Topic, Text, QoS, Retain, null, aTimeOut);
    }

    /// <summary>
    /// QoS is sent as its enum name, for example mtqsAtLeastOnce, because concatenating an enum
    /// with "" calls ToString. Null PublishProperties becomes an empty string, so obriRel.Instance
    /// always receives a non-null properties argument.
    /// </summary>
    public void Publish(string Topic, string Text, TmqttQoS QoS, bool Retain, TsgcWSMQTTPublish_Properties PublishProperties)
    {
      string _PublishProperties = "";
      if (PublishProperties != null) {
        _PublishProperties = PublishProperties.GetText();
      }
      obriRel.Instance.Protocol_MQTT_Client_Publish_Text(Topic, Text, QoS + "", Retain, _PublishProperties, ID);
    }

    /// <summary>
    /// Returns true only when obriRel.Instance reports exactly 1; any other result, such as 0,
    /// gives false. TimeOut is passed through unchanged, in whatever unit obriRel.Instance uses.
    /// </summary>
    public bool PublishAndWait(string Topic, string Text, TmqttQoS QoS, bool Retain, TsgcWSMQTTPublish_Properties PublishProperties, int TimeOut = 10000)
    {
      string _PublishProperties = "";
      if (PublishProperties != null) {
        _PublishProperties = PublishProperties.GetText();
      }
      if (obriRel.Instance.Protocol_MQTT_Client_PublishAndWait_Text(Topic, Text, QoS + "", Retain, _PublishProperties, TimeOut, ID) == 1)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Byte payload with the same defaults as the shortest text overload: QoS mtqsAtLeastOnce, no
    /// retain, no properties.
    /// </summary>
    public void Publish(string Topic, byte[] Bytes)
    {
      Publish(Topic, Bytes, TmqttQoS.mtqsAtLeastOnce, false, null);
    }

    /// <summary>
    /// Same flattening as the text version, but the payload array goes to the Bytes entry point
    /// instead of a string.
    /// </summary>
    public void Publish(string Topic, byte[] Bytes, TmqttQoS QoS, bool Retain, TsgcWSMQTTPublish_Properties PublishProperties)
    {
      string _PublishProperties = "";

      if (PublishProperties != null)
      {
        _PublishProperties = PublishProperties.GetText();
      }

      obriRel.Instance.Protocol_MQTT_Client_Publish_Bytes(Topic, Bytes, QoS + "", Retain, _PublishProperties, ID);
    }

    /// <summary>
    /// The byte-array counterpart of the text PublishAndWait, with the same rule that only a result
    /// of 1 counts as success.
    /// </summary>
    public bool PublishAndWait(string Topic, byte[] Bytes, TmqttQoS QoS, bool Retain, TsgcWSMQTTPublish_Properties PublishProperties, int aTimeOut = 10000)
    {
      string _PublishProperties = "";

      if (PublishProperties != null)
      {
        _PublishProperties = PublishProperties.GetText();
      }

      if (obriRel.Instance.Protocol_MQTT_Client_PublishAndWait_Bytes(Topic, Bytes, QoS + "", Retain, _PublishProperties, aTimeOut, ID) == 1)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Subscribes with mtqsAtLeastOnce and no properties.
    /// </summary>
    public void Subscribe(string Topic)
    {
      Subscribe(Topic, TmqttQoS.mtqsAtLeastOnce, null);
    }

    /// <summary>
    /// QoS is sent as its enum name, like in Publish; null SubscribeProperties becomes an empty
    /// string.
    /// </summary>
    public void Subscribe(string Topic, TmqttQoS QoS, TsgcWSMQTTSubscribe_Properties SubscribeProperties)
    {
      string _SubscribeProperties = "";
      if (SubscribeProperties != null) {
        _SubscribeProperties = SubscribeProperties.GetText();
      }
      obriRel.Instance.Protocol_MQTT_Client_Subscribe(Topic, QoS + "", _SubscribeProperties, ID);
    }

    /// <summary>
    /// Unsubscribes from the topic with no extra properties.
    /// </summary>
    public void UnSubscribe(string Topic)
    {
      UnSubscribe(Topic, TmqttQoS.mtqsAtLeastOnce, null);
    }

    /// <summary>
    /// Flattens the optional properties as Subscribe does and forwards only the topic, the
    /// properties string and the ID.
    /// </summary>
    public void UnSubscribe(string Topic, TmqttQoS QoS, TsgcWSMQTTUnSubscribe_Properties UnSubscribeProperties)
    {
      string _UnSubscribeProperties = "";
      if (UnSubscribeProperties != null) {
        _UnSubscribeProperties = UnSubscribeProperties.GetText();
      }
      obriRel.Instance.Protocol_MQTT_Client_UnSubscribe(Topic, _UnSubscribeProperties, ID);
    }

    /// <summary>
    /// Sends the reason code as given, with no extra properties.
    /// </summary>
    public void Disconnect(int ReasonCode)
    {
      Disconnect(ReasonCode, null);
    }

    /// <summary>
    /// ReasonCode is passed as a plain int with no range check here; a null DisconnectProperties
    /// becomes an empty string.
    /// </summary>
    public void Disconnect(int ReasonCode, TsgcWSMQTTDisconnect_Properties DisconnectProperties)
    {
      string _DisconnectProperties = "";
      if (DisconnectProperties != null) {
        _DisconnectProperties = DisconnectProperties.GetText();
      }
      obriRel.Instance.Protocol_MQTT_Client_Disconnect(ReasonCode, _DisconnectProperties, ID);
    }

    /// <summary>
    /// Starts or repeats authentication without extra properties; ReAuthenticate is forwarded as
    /// is.
    /// </summary>
    public void Auth(bool ReAuthenticate)
    {
      Auth(ReAuthenticate, null);
    }

    /// <summary>
    /// The flattened Auth properties carry the method and data, Base64-encoded, alongside the
    /// ReAuthenticate flag.
    /// </summary>
    public void Auth(bool ReAuthenticate, TsgcWSMQTTAuth_Properties AuthProperties)
    {
      string _AuthProperties = "";
      if (AuthProperties != null) {
        _AuthProperties = AuthProperties.GetText();
      }
      obriRel.Instance.Protocol_MQTT_Client_Auth(ReAuthenticate, _AuthProperties, ID);
    }

    #endregion velrivexWebSocket_Protocol_MQTT_Client_Functions

    #region Events

    /// <summary>
    /// Runs on MainThreadContext through Send. It copies the two adjustable values out of the
    /// carrier, lets the handler change them through ref, and writes them back so the caller can
    /// read them after Send returns. The handler is checked again because it may have been removed
    /// in between; with no handler, the original values are written back unchanged.
    /// </summary>
    private void DoMQTTBeforeConnectEvent(Object state)
    {
      bool _cleansession = ((TsgcWSConnectionMQTTSync)state).CleanSession;
      string _clientidentifier = ((TsgcWSConnectionMQTTSync)state).ClientIdentifier;
      if (OnMQTTBeforeConnect != null)
      {
        OnMQTTBeforeConnect(((TsgcWSConnectionMQTTSync)state).Connection, ref _cleansession, ref _clientidentifier);
      }
      ((TsgcWSConnectionMQTTSync)state).CleanSession = _cleansession;
      ((TsgcWSConnectionMQTTSync)state).ClientIdentifier = _clientidentifier;
    }

    /// <summary>
    /// Unlike the other events, this one has no Post branch. The handler's changes to CleanSession
    /// and ClientIdentifier must be known before they are reported to obriRel.Instance, so any
    /// NotifyEvents other than neNoSync uses the blocking Send when a context exists.
    /// </summary>
    protected virtual void DoMQTTBeforeConnectEvent(TsgcWSConnection Connection, bool CleanSession, string ClientIdentifier)
    {
      // Returning here also skips SetBeforeConnectEvent, so obriRel.Instance receives no values
      // back for this connection.
      if ((OnMQTTBeforeConnect == null) || (Connection == null))
      {
        return;
      }

      try
      {
        bool _cleansession = CleanSession;
        string _clientidentifier = ClientIdentifier;
        
        // On the calling thread the handler edits the locals directly through ref, and no carrier
        // is needed.
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnMQTTBeforeConnect(Connection, ref _cleansession, ref _clientidentifier);
        }
        else
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            CleanSession = CleanSession,
            ClientIdentifier = ClientIdentifier,
          };
          // Send blocks until the handler finishes, so reading the carrier afterwards gives the
          // handler's values. For example, a handler that sets ClientIdentifier to abc leaves abc
          // in _SYNC.ClientIdentifier, which is then reported.
          MainThreadContext.Send(DoMQTTBeforeConnectEvent, _SYNC);
          _cleansession = _SYNC.CleanSession;
          _clientidentifier = _SYNC.ClientIdentifier;
        }
        // Reports the possibly changed values, keyed by this component's ID; both branches reach
        // this line.
        obriRel.Instance.Protocol_MQTT_Client_SetBeforeConnectEvent(_cleansession, _clientidentifier, ID);
      }
      catch (Exception E)
      {
        // If the handler throws, control jumps here and SetBeforeConnectEvent is not called for
        // this connection.
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Callback entry point registered in DoInitialize, with strings marshalled as LPWStr. The
    /// connection arrives as text and is looked up through GetConnection; if the lookup gives null,
    /// the early return in DoMQTTBeforeConnectEvent applies.
    /// </summary>
    protected virtual void OnMQTTBeforeConnectEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection, bool CleanSession, [MarshalAs(UnmanagedType.LPWStr)]string ClientIdentifier)
    {
      DoMQTTBeforeConnectEvent(GetConnection(Connection), CleanSession, ClientIdentifier);
    }

    /// <summary>
    /// Main-context half of the Post and Send paths. It parses the CONNACK properties text here, on
    /// the handler's thread, and leaves _Properties null when no text was sent.
    /// </summary>
    private void DoMQTTConnectEvent(Object state)
    {
      TsgcWSMQTTCONNACKProperties _Properties = null;
      if (((TsgcWSConnectionMQTTSync)state).Properties != null)
      {
        _Properties = new TsgcWSMQTTCONNACKProperties();
        _Properties.ReadText(((TsgcWSConnectionMQTTSync)state).Properties);
      }
      if (OnMQTTConnect != null)
      {
        OnMQTTConnect(((TsgcWSConnectionMQTTSync)state).Connection, ((TsgcWSConnectionMQTTSync)state).Session, ((TsgcWSConnectionMQTTSync)state).ReasonCode, ((TsgcWSConnectionMQTTSync)state).ReasonName, _Properties);
      }
    }

    /// <summary>
    /// The dispatch pattern shared by the events below. With neNoSync, or with no
    /// MainThreadContext, the event is raised on the calling thread. With neAsynchronous it is
    /// queued through Post and the method returns at once. With neSynchronous it blocks in Send
    /// until the handler returns. Any other NotifyEvents value, with a context present, raises
    /// nothing.
    /// </summary>
    protected virtual void DoMQTTConnectEvent(TsgcWSConnection Connection, bool Session, int ReasonCode, string ReasonName, string ConnectProperties)
    {
      if ((OnMQTTConnect == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcWSMQTTCONNACKProperties _Properties = null;
          // Properties are parsed only when text was supplied, so handlers must expect a null
          // properties object.
          if (ConnectProperties != null) 
          { 
            _Properties = new TsgcWSMQTTCONNACKProperties();
            _Properties.ReadText(ConnectProperties);
          }
          OnMQTTConnect(Connection, Session, ReasonCode, ReasonName, _Properties);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            Session = Session,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = ConnectProperties
          };
          // With Post the handler runs after this method has returned, so exceptions it throws are
          // not caught by the catch below.
          MainThreadContext.Post(DoMQTTConnectEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            Session = Session,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = ConnectProperties
          };
          // Send runs the private overload on the context and waits for it, so the carrier is
          // never reused after this point.
          MainThreadContext.Send(DoMQTTConnectEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        // Failures in dispatch, and in a handler called directly, are passed to DoExceptionEvent
        // with the connection rather than being thrown back into the callback.
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Converts the connection text to a TsgcWSConnection and forwards every other argument
    /// unchanged.
    /// </summary>
    protected virtual void OnMQTTConnectEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection, bool Session, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)]string ReasonName, [MarshalAs(UnmanagedType.LPWStr)]string ConnectProperties)
    {
      DoMQTTConnectEvent(GetConnection(Connection), Session, ReasonCode, ReasonName, ConnectProperties);
    }

    /// <summary>
    /// Main-context half for Ping; the carrier holds only the connection.
    /// </summary>
    private void DoMQTTPingEvent(Object state)
    {
      if (OnMQTTPing != null)
      {
        OnMQTTPing(((TsgcWSConnectionMQTTSync)state).Connection);
      }
    }

    /// <summary>
    /// Uses the same three-way dispatch as DoMQTTConnectEvent, but has no properties to parse.
    /// </summary>
    protected virtual void DoMQTTPingEvent(TsgcWSConnection Connection)
    {
      if ((OnMQTTPing == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnMQTTPing(Connection);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection
          };
          // The method group binds to the private DoMQTTPingEvent(Object) overload, the one
          // matching the single-object callback that Post takes, not to this method.
          MainThreadContext.Post(DoMQTTPingEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection
          };
          MainThreadContext.Send(DoMQTTPingEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Looks up the connection from its text and dispatches the ping.
    /// </summary>
    protected virtual void OnMQTTPingEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection)
    {
      DoMQTTPingEvent(GetConnection(Connection));
    }

    /// <summary>
    /// Main-context half for incoming publishes; properties become a TsgcWSMQTTPublishProperties
    /// only when text is present.
    /// </summary>
    private void DoMQTTPublishEvent(Object state)
    {
      TsgcWSMQTTPublishProperties _Properties = null;
      if (((TsgcWSConnectionMQTTSync)state).Properties != null)
      {
        _Properties = new TsgcWSMQTTPublishProperties();
        _Properties.ReadText(((TsgcWSConnectionMQTTSync)state).Properties);
      }
      if (OnMQTTPublish != null)
      {
        OnMQTTPublish(((TsgcWSConnectionMQTTSync)state).Connection, ((TsgcWSConnectionMQTTSync)state).Topic, ((TsgcWSConnectionMQTTSync)state).Text, _Properties);
      }
    }

    /// <summary>
    /// Topic and Text are passed to the handler as received. The properties text is parsed only on
    /// the thread that actually calls the handler, either here or in the private overload.
    /// </summary>
    protected virtual void DoMQTTPublishEvent(TsgcWSConnection Connection, string Topic, string Text, string PublishProperties)
    {
      if ((OnMQTTPublish == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcWSMQTTPublishProperties _Properties = null;
          if (PublishProperties != null) {
            _Properties = new TsgcWSMQTTPublishProperties();
            _Properties.ReadText(PublishProperties);
          }
          OnMQTTPublish(Connection, Topic, Text, _Properties);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            Topic = Topic,
            Text = Text,
            Properties = PublishProperties
          };
          // The carrier holds references to immutable strings, so a queued event delivers the
          // values it had when it was posted.
          MainThreadContext.Post(DoMQTTPublishEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            Topic = Topic,
            Text = Text,
            Properties = PublishProperties
          };
          MainThreadContext.Send(DoMQTTPublishEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Entry point for received messages; the payload reaches the handler as a string.
    /// </summary>
    protected virtual void OnMQTTPublishEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection, [MarshalAs(UnmanagedType.LPWStr)]string Topic, [MarshalAs(UnmanagedType.LPWStr)]string Text, [MarshalAs(UnmanagedType.LPWStr)]string PublishProperties)
    {
      DoMQTTPublishEvent(GetConnection(Connection), Topic, Text, PublishProperties);
    }


    /// <summary>
    /// Main-context half for PUBACK: it parses the properties, then calls the handler with the
    /// packet identifier, reason code and reason name.
    /// </summary>
    private void DoMQTTPubAckEvent(Object state)
    {
      TsgcWSMQTTPUBACKProperties _Properties = null;
      if (((TsgcWSConnectionMQTTSync)state).Properties != null)
      {
        _Properties = new TsgcWSMQTTPUBACKProperties();
        _Properties.ReadText(((TsgcWSConnectionMQTTSync)state).Properties);
      }
      if (OnMQTTPubAck != null)
      {
        OnMQTTPubAck(((TsgcWSConnectionMQTTSync)state).Connection, ((TsgcWSConnectionMQTTSync)state).PacketIdentifier, ((TsgcWSConnectionMQTTSync)state).ReasonCode, ((TsgcWSConnectionMQTTSync)state).ReasonName, _Properties);
      }
    }

    /// <summary>
    /// Same dispatch as DoMQTTConnectEvent. The PacketIdentifier is carried through every path so
    /// the handler can match the acknowledgement to its publish.
    /// </summary>
    protected virtual void DoMQTTPubAckEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, string ReasonName, string PubAckProperties)
    {
      if ((OnMQTTPubAck == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcWSMQTTPUBACKProperties _Properties = null;
          if (PubAckProperties != null)
          {
            _Properties = new TsgcWSMQTTPUBACKProperties();
            _Properties.ReadText(PubAckProperties);
          }
          OnMQTTPubAck(Connection, PacketIdentifier, ReasonCode, ReasonName, _Properties);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = PubAckProperties
          };
          // Queued delivery; the reason code and name travel in the carrier alongside the packet
          // identifier.
          MainThreadContext.Post(DoMQTTPubAckEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = PubAckProperties
          };
          MainThreadContext.Send(DoMQTTPubAckEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Resolves the connection and forwards the PUBACK fields as they arrived.
    /// </summary>
    protected virtual void OnMQTTPubAckEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string PubAckProperties)
    {
      DoMQTTPubAckEvent(GetConnection(Connection), PacketIdentifier, ReasonCode, ReasonName, PubAckProperties);
    }


    /// <summary>
    /// Main-context half for PUBREC, using the same carrier fields as PUBACK.
    /// </summary>
    private void DoMQTTPubRecEvent(Object state)
    {
      TsgcWSMQTTPUBRECProperties _Properties = null;
      if (((TsgcWSConnectionMQTTSync)state).Properties != null)
      {
        _Properties = new TsgcWSMQTTPUBRECProperties();
        _Properties.ReadText(((TsgcWSConnectionMQTTSync)state).Properties);
      }
      if (OnMQTTPubRec != null)
      {
        OnMQTTPubRec(((TsgcWSConnectionMQTTSync)state).Connection, ((TsgcWSConnectionMQTTSync)state).PacketIdentifier, ((TsgcWSConnectionMQTTSync)state).ReasonCode, ((TsgcWSConnectionMQTTSync)state).ReasonName, _Properties);
      }
    }

    /// <summary>
    /// Same dispatch as DoMQTTPubAckEvent, but with TsgcWSMQTTPUBRECProperties as the parsed type.
    /// </summary>
    protected virtual void DoMQTTPubRecEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, string ReasonName, string PubRecProperties)
    {
      if ((OnMQTTPubRec == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcWSMQTTPUBRECProperties _Properties = null;
          if (PubRecProperties != null)
          {
            _Properties = new TsgcWSMQTTPUBRECProperties();
            _Properties.ReadText(PubRecProperties);
          }
          OnMQTTPubRec(Connection, PacketIdentifier, ReasonCode, ReasonName, _Properties);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = PubRecProperties
          };
          MainThreadContext.Post(DoMQTTPubRecEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = PubRecProperties
          };
          MainThreadContext.Send(DoMQTTPubRecEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Entry point for PUBREC, forwarding all fields after the connection lookup.
    /// </summary>
    protected virtual void OnMQTTPubRecEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string PubRecProperties)
    {
      DoMQTTPubRecEvent(GetConnection(Connection), PacketIdentifier, ReasonCode, ReasonName, PubRecProperties);
    }


    /// <summary>
    /// Main-context half for PUBREL; it parses the properties into TsgcWSMQTTPUBRELProperties when
    /// present.
    /// </summary>
    private void DoMQTTPubRelEvent(Object state)
    {
      TsgcWSMQTTPUBRELProperties _Properties = null;
      if (((TsgcWSConnectionMQTTSync)state).Properties != null)
      {
        _Properties = new TsgcWSMQTTPUBRELProperties();
        _Properties.ReadText(((TsgcWSConnectionMQTTSync)state).Properties);
      }
      if (OnMQTTPubRel != null)
      {
        OnMQTTPubRel(((TsgcWSConnectionMQTTSync)state).Connection, ((TsgcWSConnectionMQTTSync)state).PacketIdentifier, ((TsgcWSConnectionMQTTSync)state).ReasonCode, ((TsgcWSConnectionMQTTSync)state).ReasonName, _Properties);
      }
    }

    /// <summary>
    /// Same dispatch as the other acknowledgement events; only the properties type differs.
    /// </summary>
    protected virtual void DoMQTTPubRelEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, string ReasonName, string PubRelProperties)
    {
      if ((OnMQTTPubRel == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcWSMQTTPUBRELProperties _Properties = null;
          if (PubRelProperties != null)
          {
            _Properties = new TsgcWSMQTTPUBRELProperties();
            _Properties.ReadText(PubRelProperties);
          }
          OnMQTTPubRel(Connection, PacketIdentifier, ReasonCode, ReasonName, _Properties);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = PubRelProperties
          };
          MainThreadContext.Post(DoMQTTPubRelEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = PubRelProperties
          };
          MainThreadContext.Send(DoMQTTPubRelEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Entry point for PUBREL.
    /// </summary>
    protected virtual void OnMQTTPubRelEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string PubRelProperties)
    {
      DoMQTTPubRelEvent(GetConnection(Connection), PacketIdentifier, ReasonCode, ReasonName, PubRelProperties);
    }

    /// <summary>
    /// Main-context half for PUBCOMP.
    /// </summary>
    private void DoMQTTPubCompEvent(Object state)
    {
      TsgcWSMQTTPUBCOMPProperties _Properties = null;
      if (((TsgcWSConnectionMQTTSync)state).Properties != null)
      {
        _Properties = new TsgcWSMQTTPUBCOMPProperties();
        _Properties.ReadText(((TsgcWSConnectionMQTTSync)state).Properties);
      }
      if (OnMQTTPubComp != null)
      {
        OnMQTTPubComp(((TsgcWSConnectionMQTTSync)state).Connection, ((TsgcWSConnectionMQTTSync)state).PacketIdentifier, ((TsgcWSConnectionMQTTSync)state).ReasonCode, ((TsgcWSConnectionMQTTSync)state).ReasonName, _Properties);
      }
    }

    /// <summary>
    /// Same dispatch as the other acknowledgement events, with TsgcWSMQTTPUBCOMPProperties as the
    /// parsed type.
    /// </summary>
    protected virtual void DoMQTTPubCompEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, string ReasonName, string PubCompProperties)
    {
      if ((OnMQTTPubComp == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcWSMQTTPUBCOMPProperties _Properties = null;
          if (PubCompProperties != null)
          {
            _Properties = new TsgcWSMQTTPUBCOMPProperties();
            _Properties.ReadText(PubCompProperties);
          }
          OnMQTTPubComp(Connection, PacketIdentifier, ReasonCode, ReasonName, _Properties);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = PubCompProperties
          };
          MainThreadContext.Post(DoMQTTPubCompEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = PubCompProperties
          };
          MainThreadContext.Send(DoMQTTPubCompEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Entry point for PUBCOMP.
    /// </summary>
    protected virtual void OnMQTTPubCompEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string PubCompProperties)
    {
      DoMQTTPubCompEvent(GetConnection(Connection), PacketIdentifier, ReasonCode, ReasonName, PubCompProperties);
    }


    /// <summary>
    /// The codes text is always parsed into a TsgcWSSUBACKS, even when properties are absent, so
    /// the handler always receives a codes object, whereas the properties may be null.
    /// </summary>
    private void DoMQTTSubscribeEvent(Object state)
    {
      TsgcWSMQTTSUBACKProperties _Properties = null;
      if (((TsgcWSConnectionMQTTSync)state).Properties != null)
      {
        _Properties = new TsgcWSMQTTSUBACKProperties();
        _Properties.ReadText(((TsgcWSConnectionMQTTSync)state).Properties);
      }
      TsgcWSSUBACKS _Codes = new TsgcWSSUBACKS();
      _Codes.ReadText(((TsgcWSConnectionMQTTSync)state).Codes);
      if (OnMQTTSubscribe != null)
      {
        OnMQTTSubscribe(((TsgcWSConnectionMQTTSync)state).Connection, ((TsgcWSConnectionMQTTSync)state).PacketIdentifier, _Codes, _Properties);
      }
    }

    /// <summary>
    /// Carries the raw Codes text through the carrier and parses it only where the handler runs,
    /// just as it does with the properties.
    /// </summary>
    protected virtual void DoMQTTSubscribeEvent(TsgcWSConnection Connection, int PacketIdentifier, string Codes, string SubscribeProperties)
    {
      if ((OnMQTTSubscribe == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcWSMQTTSUBACKProperties _Properties = null;
          if (SubscribeProperties != null)
          {
            _Properties = new TsgcWSMQTTSUBACKProperties();
            _Properties.ReadText(SubscribeProperties);
          }
          // Parsed unconditionally, unlike the properties just above.
          TsgcWSSUBACKS _Codes = new TsgcWSSUBACKS();
          _Codes.ReadText(Codes);
          OnMQTTSubscribe(Connection, PacketIdentifier, _Codes, _Properties);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            Codes = Codes,
            Properties = SubscribeProperties
          };
          MainThreadContext.Post(DoMQTTSubscribeEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            Codes = Codes,
            Properties = SubscribeProperties
          };
          MainThreadContext.Send(DoMQTTSubscribeEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Entry point for SUBACK; Codes and properties arrive as text.
    /// </summary>
    protected virtual void OnMQTTSubscribeEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, [MarshalAs(UnmanagedType.LPWStr)] string Codes, [MarshalAs(UnmanagedType.LPWStr)] string SubscribeProperties)
    {
      DoMQTTSubscribeEvent(GetConnection(Connection), PacketIdentifier, Codes, SubscribeProperties);
    }


    /// <summary>
    /// Main-context half for UNSUBACK; the codes are parsed into TsgcWSUNSUBACKS unconditionally,
    /// as with SUBACK.
    /// </summary>
    private void DoMQTTUnSubscribeEvent(Object state)
    {
      TsgcWSMQTTUNSUBACKProperties _Properties = null;
      if (((TsgcWSConnectionMQTTSync)state).Properties != null)
      {
        _Properties = new TsgcWSMQTTUNSUBACKProperties();
        _Properties.ReadText(((TsgcWSConnectionMQTTSync)state).Properties);
      }
      TsgcWSUNSUBACKS _Codes = new TsgcWSUNSUBACKS();
      _Codes.ReadText(((TsgcWSConnectionMQTTSync)state).Codes);
      if (OnMQTTUnSubscribe != null)
      {
        OnMQTTUnSubscribe(((TsgcWSConnectionMQTTSync)state).Connection, ((TsgcWSConnectionMQTTSync)state).PacketIdentifier, _Codes, _Properties);
      }
    }

    /// <summary>
    /// Mirrors DoMQTTSubscribeEvent, but with the unsubscribe codes and properties types.
    /// </summary>
    protected virtual void DoMQTTUnSubscribeEvent(TsgcWSConnection Connection, int PacketIdentifier, string Codes, string UnSubscribeProperties)
    {
      if ((OnMQTTUnSubscribe == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcWSMQTTUNSUBACKProperties _Properties = null;
          if (UnSubscribeProperties != null)
          {
            _Properties = new TsgcWSMQTTUNSUBACKProperties();
            _Properties.ReadText(UnSubscribeProperties);
          }
          TsgcWSUNSUBACKS _Codes = new TsgcWSUNSUBACKS();
          _Codes.ReadText(Codes);
          OnMQTTUnSubscribe(Connection, PacketIdentifier, _Codes, _Properties);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            Codes = Codes,
            Properties = UnSubscribeProperties
          };
          MainThreadContext.Post(DoMQTTUnSubscribeEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            PacketIdentifier = PacketIdentifier,
            Codes = Codes,
            Properties = UnSubscribeProperties
          };
          MainThreadContext.Send(DoMQTTUnSubscribeEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Entry point for UNSUBACK.
    /// </summary>
    protected virtual void OnMQTTUnSubscribeEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, [MarshalAs(UnmanagedType.LPWStr)] string Codes, [MarshalAs(UnmanagedType.LPWStr)] string UnsubscribeProperties)
    {
      DoMQTTUnSubscribeEvent(GetConnection(Connection), PacketIdentifier, Codes, UnsubscribeProperties);
    }


    /// <summary>
    /// Main-context half for a DISCONNECT received from the server; it passes the reason code, the
    /// reason name and the parsed properties.
    /// </summary>
    private void DoMQTTDisconnectEvent(Object state)
    {
      TsgcWSMQTTDISCONNECTProperties _Properties = null;
      if (((TsgcWSConnectionMQTTSync)state).Properties != null)
      {
        _Properties = new TsgcWSMQTTDISCONNECTProperties();
        _Properties.ReadText(((TsgcWSConnectionMQTTSync)state).Properties);
      }
      if (OnMQTTDisconnect != null)
      {
        OnMQTTDisconnect(((TsgcWSConnectionMQTTSync)state).Connection, ((TsgcWSConnectionMQTTSync)state).ReasonCode, ((TsgcWSConnectionMQTTSync)state).ReasonName, _Properties);
      }
    }

    /// <summary>
    /// Same dispatch as the other events. Connection must be non-null, as everywhere else, for the
    /// event to be raised.
    /// </summary>
    protected virtual void DoMQTTDisconnectEvent(TsgcWSConnection Connection, int ReasonCode, string ReasonName, string DisconnectProperties)
    {
      if ((OnMQTTDisconnect == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcWSMQTTDISCONNECTProperties _Properties = null;
          if (DisconnectProperties != null)
          {
            _Properties = new TsgcWSMQTTDISCONNECTProperties();
            _Properties.ReadText(DisconnectProperties);
          }
          OnMQTTDisconnect(Connection, ReasonCode, ReasonName, _Properties);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = DisconnectProperties
          };
          MainThreadContext.Post(DoMQTTDisconnectEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = DisconnectProperties
          };
          MainThreadContext.Send(DoMQTTDisconnectEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Entry point for DISCONNECT, resolving the connection from its text.
    /// </summary>
    protected virtual void OnMQTTDisconnectEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string DisconnectProperties)
    {
      DoMQTTDisconnectEvent(GetConnection(Connection), ReasonCode, ReasonName, DisconnectProperties);
    }


    /// <summary>
    /// Main-context half for AUTH; it parses the properties into TsgcWSMQTTAUTHProperties when
    /// present.
    /// </summary>
    private void DoMQTTAuthEvent(Object state)
    {
      TsgcWSMQTTAUTHProperties _Properties = null;
      if (((TsgcWSConnectionMQTTSync)state).Properties != null)
      {
        _Properties = new TsgcWSMQTTAUTHProperties();
        _Properties.ReadText(((TsgcWSConnectionMQTTSync)state).Properties);
      }
      if (OnMQTTAuth != null)
      {
        OnMQTTAuth(((TsgcWSConnectionMQTTSync)state).Connection, ((TsgcWSConnectionMQTTSync)state).ReasonCode, ((TsgcWSConnectionMQTTSync)state).ReasonName, _Properties);
      }
    }

    /// <summary>
    /// Same dispatch as DoMQTTDisconnectEvent, but delivering AUTH packets.
    /// </summary>
    protected virtual void DoMQTTAuthEvent(TsgcWSConnection Connection, int ReasonCode, string ReasonName, string AuthProperties)
    {
      if ((OnMQTTAuth == null) || (Connection == null))
      {
        return;
      }

      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcWSMQTTAUTHProperties _Properties = null;
          if (AuthProperties != null)
          {
            _Properties = new TsgcWSMQTTAUTHProperties();
            _Properties.ReadText(AuthProperties);
          }
          OnMQTTAuth(Connection, ReasonCode, ReasonName, _Properties);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = AuthProperties
          };
          MainThreadContext.Post(DoMQTTAuthEvent, _SYNC);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcWSConnectionMQTTSync _SYNC = new TsgcWSConnectionMQTTSync
          {
            Connection = Connection,
            ReasonCode = ReasonCode,
            ReasonName = ReasonName,
            Properties = AuthProperties
          };
          MainThreadContext.Send(DoMQTTAuthEvent, _SYNC);
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Entry point for AUTH; like every OnMQTT*Event here, it only resolves the connection and
    /// delegates.
    /// </summary>
    protected virtual void OnMQTTAuthEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string AuthProperties)
    {
      DoMQTTAuthEvent(GetConnection(Connection), ReasonCode, ReasonName, AuthProperties);
    }


    #endregion Events

  }
}
