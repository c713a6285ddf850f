/*
 * Windows Forms test bench that drives one shared TsgcWebSocketClient through four tabs: raw
 * WebSocket text, MQTT, SocketIO chat events, and Binance spot and futures streams plus REST
 * queries. Switching a tab or a server combo entry calls a DoServer method. That method first
 * unbinds every protocol component from the client with DoClear, then fills the host, port, path,
 * TLS and Over WebSocket fields, and binds the one component its tab needs. Nothing connects until
 * Start copies those fields onto the client and sets Active, so the tab and preset must be chosen
 * before Start. Client and MQTT events all end in DoLog, which appends to the Log box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ixveno.obriRel;

namespace WebSocketClient
{
    /// <summary>
    /// Holds the shared client, the protocol components that are created on first use, and two
    /// one-shot MQTT values; every UI handler reads or writes these fields directly.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Single connection object shared by every tab. Its events are wired once in the
        /// constructor, and the protocol components below are bound to it through their Client
        /// property.
        /// </summary>
        private TsgcWebSocketClient client;
        /// <summary>
        /// Created on the first visit to the MQTT tab and kept for the life of the form, so its
        /// event handlers are wired exactly once.
        /// </summary>
        private TsgcWSPClient_MQTT mqtt;
        /// <summary>
        /// Null until the SocketIO tab is first opened.
        /// </summary>
        private TsgcWSAPI_SocketIO socketio;
        /// <summary>
        /// Spot API object, created together with binance_fut by DoServerBinance; handlers that use
        /// it expect DoServerBinance to have run first.
        /// </summary>
        private TsgcWSAPI_Binance binance;
        /// <summary>
        /// Futures counterpart of binance; each DoUpdateTabBinance call with sub-tab 0 or 1 leaves
        /// exactly one of the two bound to client.
        /// </summary>
        private TsgcWSAPI_Binance_Futures binance_fut;
        private IContainer components;
        private Panel panel2;
        private Label label223;
        private TextBox txtParameters;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private CheckBox chkProxy;
        private TextBox txtProxyPassword;
        private TextBox txtProxyPort;
        private TextBox txtProxyUsername;
        private TextBox txtProxyHost;
        private CheckBox chkTLS;
        private CheckBox chkCompressed;
        private TextBox txtPort;
        private TextBox txtHost;
        private Label label3;
        private Label label2;
        private Label label1;
        private Panel panel1;
        private Button btnStop;
        private Button btnStart;
        /// <summary>
        /// Top-level tabs in the order WebSocket, MQTT, SocketIO, Binance;
        /// tabControl1_SelectedIndexChanged maps each index to its setup method.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabWebSocket;
        private RichTextBox Log;
        private Button btnSend;
        private TextBox txtMessage;
        private Label label11;
        private Label label4;
        /// <summary>
        /// Two entries whose indexes 0 and 1 select the plain and TLS cases in DoServerWebSocket.
        /// </summary>
        private ComboBox cboServerWebSocket;
        private CheckBox chkOverWebSocket;
        private TabPage tabMQTT;
        private Label label10;
        private TextBox txtChannelMQTT;
        private Button btnUnsubscribeMQTT;
        private Button btnSubscribeMQTT;
        /// <summary>
        /// Four broker entries whose indexes line up with the four cases in DoServerMQTT.
        /// </summary>
        private ComboBox cboServerMQTT;
        private Label label5;
        private Button btnPublishMQTT;
        private Button btnPingMQTT;
        private Label label12;
        private CheckBox chkRetainMQTT;
        /// <summary>
        /// Its selected index is cast straight to TmqttQoS when publishing.
        /// </summary>
        private ComboBox cboQoSMQTT;
        private TextBox txtPublishMessageMQTT;
        private TextBox txtPublishChannelMQTT;
        private TabPage tabSocketIO;
        private Button btnSocketIOMessage;
        private TextBox txtSocketIOMessage;
        private TextBox txtSocketIOUserName;
        private Button btnSocketIONewUser;
        private TabPage tabPage1;
        private CheckBox chkTestNet;
        /// <summary>
        /// Upper-case symbol passed to the REST_API calls, e.g. BNBBTC. DoUpdateTabBinance
        /// overwrites it whenever the sub-tab, TestNet, BinanceUS or contract option changes.
        /// </summary>
        private TextBox txtBinanceRestSymbol;
        private Label label15;
        /// <summary>
        /// Lower-case symbol used by the stream subscribe and unsubscribe calls, e.g. bnbbtc for
        /// spot and btcusdt for futures.
        /// </summary>
        private TextBox txtBinanceSymbol;
        private Label label16;
        private TextBox txtBinanceApiSecret;
        private Label label14;
        private TextBox txtBinanceApiKey;
        private Label label13;
        /// <summary>
        /// Inner tabs: index 0 is spot (labelled Stocks) and index 1 is futures. DoUpdateTabBinance
        /// branches on this index.
        /// </summary>
        private TabControl tabBinanceStocksFutures;
        private TabPage tabBinanceStocks;
        private GroupBox groupBox1;
        private Button btnBinanceUnSubscribeAggregateTrade;
        private Button btnBinanceSubscribeAggregateTrade;
        private TabPage tabBinanceFutures;
        private Button btnBinanceUnSubscribeAllMarketTicker;
        private Button btnBinanceSubscribeAllMarketTicker;
        private Button btnBinanceUnSubscribeDiffDepth;
        private Button btnBinanceSubscribeDiffDepth;
        private Button btnBinanceUnSubscribePartialBook;
        private Button btnBinanceSubscribePartialBook;
        private Button btnBinanceUnSubscribeTicker;
        private Button btnBinanceSubscribeTicker;
        private Button btnBinanceUnSubscribeKLine;
        private Button btnBinanceSubscribeKLine;
        private Button btnBinanceUnSubscribeTrade;
        private Button btnBinanceSubscribeTrade;
        private GroupBox groupBox2;
        private Button btnBinanceAccountTradeList;
        private Button btnBinanceAccountInformation;
        private Button btnBinanceOpenOrders;
        private Button btnBinanceAllOrders;
        private Button btnBinanceBookTicker;
        private Button btnBinancePriceTicker;
        private Button btnBinance24hrTicker;
        private Button btnBinanceAveragePrice;
        private Button btnBinanceKLines;
        private Button btnBinanceAggregateTrades;
        private Button btnBinanceHistoricalTrades;
        private Button btnBinanceTrades;
        private Button btnBinanceOrderBook;
        private Button btnBinanceExchangeInformation;
        private Button btnBinanceServerTime;
        private Button btnBinancePing;
        private RadioButton optBINANCEFUTCOIN;
        private RadioButton optBINANCEFUTUSDT;
        private GroupBox groupBox3;
        private Button btnBinFutUnSubsAllMarketTicker;
        private Button btnBinFutSubsAllMarketTicker;
        private Button btnBinFutUnSubsDiffDepth;
        private Button btnBinFutSubsDiffDepth;
        private Button btnBinFutUnSubsPartialBookDepth;
        private Button btnBinFutSubsPartialBookDepth;
        private Button btnBinFutUnSubsTicker;
        private Button btnBinFutSubsTicker;
        private Button btnBinFutUnSubsKLine;
        private Button btnBinFutSubsKLine;
        private Button btnBinFutUnSubsMarkPrice;
        private Button btnBinFutSubsMarkPrice;
        private Button btnBinFutUnSubsAggregateTrade;
        private Button btnBinFutSubsAggregateTrade;
        private GroupBox groupBox4;
        private Button btnBinanceFutOpenInterest;
        private Button btnFinanceFutFundingRateHistory;
        private Button btnBinanceFutAccountBalance;
        private Button btnBinanceFutAccountInformation;
        private Button btnBinanceFutOpenOrders;
        private Button btnBinanceFutAllOrders;
        private Button btnBinanceFutBookTicker;
        private Button btnBinanceFutPriceTicker;
        private Button btnBinanceFut24hrTicker;
        private Button btnFinanceFutMarkPrice;
        private Button btnBinanceFutKLines;
        private Button btnBinanceFutAggregateTrades;
        private Button btnBinanceFutHistoricalTrades;
        private Button btnBinanceFutTrades;
        private Button btnBinanceFutOrderBook;
        private Button btnBinanceFutExchangeInformation;
        private Button btnBinanceFutServerTime;
        private Button btnBinanceFutPing;
        private CheckBox chkBinanceUS;

        /// <summary>
        /// Client identifier for the next MQTT connect only. OnMQTTBeforeConnectEvent consumes it
        /// and resets it to empty; an empty value leaves the identifier passed in unchanged.
        /// </summary>
        private String FMQTTClientId = "";
        /// <summary>
        /// Topic to subscribe to as soon as the next MQTT connect succeeds. OnMQTTConnectEvent
        /// subscribes once and empties it, so a later reconnect does not repeat the subscription.
        /// </summary>
        private String FMQTTSubscribeTopic = "";

        public Form1()
        {
            // Must come first, because it creates the controls and attaches the combo handlers
            // that the lines below rely on.
            InitializeComponent();

            client = new TsgcWebSocketClient();
            client.OnConnect += OnConnectEvent;
            client.OnDisconnect += OnDisconnectEvent;
            client.OnException += OnExceptionEvent;
            client.OnError += OnErrorEvent;
            client.OnMessage += OnMessageEvent;

            // Going from -1 to 0 raises comboBox1_SelectedIndexChanged, which runs
            // DoServerWebSocket(0). That replaces the designer's default host and port 5414 with
            // the demo server on port 2052.
            cboServerWebSocket.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs after the broker accepts the session. TLS and Compressed stay disabled until
        /// OnMQTTDisconnectEvent, so they cannot be edited mid-session. A pending
        /// FMQTTSubscribeTopic is subscribed once and then cleared.
        /// </summary>
        private void OnMQTTConnectEvent(TsgcWSConnection Connection, bool Session, int ReasonCode,
            String ReasonName, TsgcWSMQTTCONNACKProperties ConnectProperties)
        {
            DoLog("#MQTT Connect");
            chkTLS.Enabled = false;
            chkCompressed.Enabled = false;
            if (FMQTTSubscribeTopic != "")
            {
                mqtt.Subscribe(FMQTTSubscribeTopic);
                FMQTTSubscribeTopic = "";
            }
        }

        /// <summary>
        /// Called by the MQTT component before it connects. Assigning the ref ClientIdentifier
        /// replaces the identifier it will use, and clearing FMQTTClientId makes the override apply
        /// to one connect only.
        /// </summary>
        private void OnMQTTBeforeConnectEvent(TsgcWSConnection Connection, ref bool CleanSession, ref String ClientIdentifier)
        {
            if (FMQTTClientId != "")
            {
                ClientIdentifier = FMQTTClientId;
                FMQTTClientId = "";
            }
        }

        /// <summary>
        /// Every log path funnels through here. Each entry gets a CRLF terminator, and the box
        /// scrolls to the caret so the newest line stays visible.
        /// </summary>
        private void DoLog(String Text)
        {
            Log.AppendText(Text + "\r\n");
            Log.ScrollToCaret();
        }

        private void OnExceptionEvent(TsgcWSConnection Connection, Exception E)
        {
            // Only the exception message is logged; the stack trace and the connection are
            // dropped.
            DoLog("#exception: " + E.Message);
        }

        private void OnConnectEvent(TsgcWSConnection Connection)
        {
            DoLog("#connected: " + Connection.IP);
        }

        /// <summary>
        /// Each text frame from the server is logged as received, with no prefix.
        /// </summary>
        private void OnMessageEvent(TsgcWSConnection Connection, String Text)
        {
            DoLog(Text);
        }

        /// <summary>
        /// CloseCode is the WebSocket close status, logged ahead of the peer address, e.g.
        /// "Disconnected (1000): " followed by the IP.
        /// </summary>
        private void OnDisconnectEvent(TsgcWSConnection Connection, int CloseCode)
        {
            DoLog("Disconnected (" + CloseCode.ToString() + "): " + Connection.IP);
        }

        private void OnErrorEvent(TsgcWSConnection Connection, String Error)
        {
            DoLog("#error: " + Connection.IP + " - " + Error);
        }

        /// <summary>
        /// Connection settings are read from the form only here, so edits made after connecting
        /// reach the client on the next Start.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            client.Host = txtHost.Text;
            // int.Parse throws FormatException on an empty or non-numeric port and
            // OverflowException beyond Int32. When that happens the click ends before Active is
            // set and the client stays inactive.
            client.Port = int.Parse(txtPort.Text);
            client.Options.Parameters = txtParameters.Text;

            client.TLS = chkTLS.Checked;
            // TLS is fixed at version 1.2 over the SChannel handler for every tab; only the on/off
            // switch comes from the checkbox.
            client.TLSOptions.Version = TwsTLSVersions.tls1_2;
            client.TLSOptions.IOHandler = TwsTLSIOHandler.iohSChannel;

            // Over WebSocket drives the RFC 6455 flag. The two MQTT presets on port 1883 clear it,
            // and every other preset sets it.
            client.Specifications.RFC6455 = chkOverWebSocket.Checked;

            //proxy
            client.Proxy.Enabled = chkProxy.Checked;
            client.Proxy.Username = txtProxyUsername.Text;
            client.Proxy.Password = txtProxyPassword.Text;
            client.Proxy.Host = txtProxyHost.Text;

            // An empty proxy port leaves the client's previous proxy port untouched. Any other
            // non-numeric text still makes int.Parse throw.
            if (txtProxyPort.Text != "")
            {
                client.Proxy.Port = int.Parse(txtProxyPort.Text);
            }

            //compression
            client.Extensions.PerMessage_Deflate.Enabled = chkCompressed.Checked;

            // Setting Active starts the connection, so it comes last, after every property above
            // is in place.
            client.Active = true;
        }

        /// <summary>
        /// Unbinds each protocol component that exists and is currently bound, leaving client with
        /// none attached. Every DoServer method calls this first and then binds the one its tab
        /// uses. A component that was never created is skipped by the null check.
        /// </summary>
        private void DoClear()
        {
            if ((mqtt != null) && (mqtt.Client != null))
            {
                mqtt.Client = null;
            }

            if ((socketio != null) && (socketio.Client != null))
            {
                socketio.Client = null;
            }

            if ((binance != null) && (binance.Client != null))
            {
                binance.Client = null;
            }

            if ((binance_fut != null) && (binance_fut.Client != null))
            {
                binance_fut.Client = null;
            }
        }

        /// <summary>
        /// Index 0 is the plain server on 2052 and index 1 the TLS server on 2053. Any other index,
        /// including -1, still clears TLS, checks Over WebSocket and resets the path to "/" but
        /// keeps the current host and port.
        /// </summary>
        private void DoServerWebSocket(int Index)
        {
            // DoClear runs first, so no MQTT, SocketIO or Binance component stays bound while the
            // plain WebSocket tab is in use.
            DoClear();
            chkTLS.Checked = false;
            chkOverWebSocket.Checked = true;
            txtParameters.Text = "/";

            switch (Index)
            {
                case (0):
                    txtHost.Text = "www.ws-demo.example";
                    txtPort.Text = "2052";
                    break;
                case (1):
                    txtHost.Text = "www.ws-demo.example";
                    txtPort.Text = "2053";
                    chkTLS.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Binds the MQTT component to client and fills the fields for one of four broker presets.
        /// Settings shared by all presets are reset first, and each case then overrides them.
        /// </summary>
        private void DoServerMQTT(int Index)
        {
            DoClear();

            // A value of -1 means no broker has been chosen yet, as on the first visit to this
            // tab. Setting the combo to 0 raises cboServerMQTT_SelectedIndexChanged, which runs a
            // nested DoServerMQTT(0) to completion; this outer call then repeats the same setup
            // with Index 0. Setting the QoS combo to 0 keeps the publish cast away from -1.
            if (Index < 0)
            {
                cboServerMQTT.SelectedIndex = 0;
                cboQoSMQTT.SelectedIndex = 0;
                Index = 0;
            }

            // Wiring the handlers inside the null check keeps them to one set, so revisiting the
            // tab does not log each MQTT event twice.
            if (mqtt == null)
            {
                mqtt = new TsgcWSPClient_MQTT();
                mqtt.OnMQTTBeforeConnect += OnMQTTBeforeConnectEvent;
                mqtt.OnMQTTConnect += OnMQTTConnectEvent;
                mqtt.OnMQTTDisconnect += OnMQTTDisconnectEvent;
                mqtt.OnMQTTSubscribe += OnMQTTSubscribeEvent;
                mqtt.OnMQTTUnSubscribe += OnMQTTUnSubscribeEvent;
                mqtt.OnMQTTPing += OnMQTTPingEvent;
                mqtt.OnMQTTPubAck += OnMQTTPubAckEvent;
                mqtt.OnMQTTPubComp += OnMQTTPubCompEvent;
                mqtt.OnMQTTPublish += OnMQTTPublishEvent;
                mqtt.OnMQTTPubRec += OnMQTTPubRecEvent;
                mqtt.Client = client;
            }

            mqtt.Client = client;

            txtParameters.Text = "/";
            chkTLS.Checked = false;

            // Credentials and version are reset on every call so a previous preset does not carry
            // over. For example, switching from preset 0 to preset 1 turns authentication back off
            // and restores version 3.1.1.
            mqtt.Authentication.Enabled = false;
            mqtt.Authentication.UserName = "";
            mqtt.Authentication.Password = "";

            mqtt.MQTTVersion = TwsMQTTVersion.mqtt311;
            mqtt.HeartBeat.Interval = 5;
            mqtt.HeartBeat.Enabled = true;

            // An index outside 0..3 keeps the reset defaults and leaves host and port as they
            // were.
            switch (Index)
            {
                case (0):
                    txtHost.Text = "www.mqtt-demo.example";
                    txtPort.Text = "15675";
                    txtParameters.Text = "/ws";
                    mqtt.Authentication.Enabled = true;
                    mqtt.Authentication.UserName = "<username>";
                    mqtt.Authentication.Password = "<password>";
                    chkOverWebSocket.Checked = true;
                    break;
                case (1):
                    txtHost.Text = "test.mosquitto.org";
                    txtPort.Text = "1883";
                    chkTLS.Checked = false;
                    chkOverWebSocket.Checked = false;
                    break;
                case (2):
                    txtHost.Text = "mqtt.fluux.io";
                    txtPort.Text = "1883";
                    chkTLS.Checked = false;
                    chkOverWebSocket.Checked = false;

                    // Preset 2 differs from preset 1 only in host and in selecting MQTT 5.
                    mqtt.MQTTVersion = TwsMQTTVersion.mqtt5;
                    break;
                case (3):
                    txtHost.Text = "broker.mqttdashboard.com";
                    txtPort.Text = "8000";
                    txtParameters.Text = "/mqtt";
                    chkTLS.Checked = false;
                    chkOverWebSocket.Checked = true;
                    mqtt.MQTTVersion = TwsMQTTVersion.mqtt5;
                    break;
            }

        }

        /// <summary>
        /// Logs only the packet identifier; the reason and properties are ignored. In the MQTT
        /// flow, PubRec and PubComp answer QoS 2 publishes and PubAck answers QoS 1.
        /// </summary>
        private void OnMQTTPubRecEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, String ReasonName,
            TsgcWSMQTTPUBRECProperties PubRecProperties)
        {
            DoLog("#PubRec: " + PacketIdentifier.ToString());
        }

        /// <summary>
        /// Application messages on subscribed topics arrive here and are logged as "topic: text".
        /// </summary>
        private void OnMQTTPublishEvent(TsgcWSConnection Connection, String Topic, String Text, TsgcWSMQTTPublishProperties PublishProperties)
        {
            DoLog(Topic + ": " + Text);
        }

        private void OnMQTTPubCompEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, String ReasonName,
            TsgcWSMQTTPUBCOMPProperties PubCompProperties)
        {
            DoLog("#PubComp: " + PacketIdentifier.ToString());
        }

        private void OnMQTTPubAckEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, String ReasonName,
            TsgcWSMQTTPUBACKProperties PubAckProperties)
        {
            DoLog("#PubAck: " + PacketIdentifier.ToString());
        }

        private void OnMQTTPingEvent(TsgcWSConnection Connection)
        {
            DoLog("#ping");
        }

        /// <summary>
        /// Re-enables the TLS and Compressed boxes that OnMQTTConnectEvent disabled, so they can be
        /// changed before the next Start.
        /// </summary>
        private void OnMQTTDisconnectEvent(TsgcWSConnection Connection, int ReasonCode, String ReasonName,
            TsgcWSMQTTDISCONNECTProperties DisconnectProperties)
        {
            DoLog("#disconnected");

            chkTLS.Enabled = true;
            chkCompressed.Enabled = true;
        }

        private void OnMQTTUnSubscribeEvent(TsgcWSConnection Connection, int PacketIdentifier, TsgcWSUNSUBACKS Codes,
            TsgcWSMQTTUNSUBACKProperties UnsubscribeProperties)
        {
            DoLog("#UnSubscribe: " + PacketIdentifier.ToString());
        }

        /// <summary>
        /// PacketIdentifier is the one the SUBACK answers; the per-topic return codes in Codes are
        /// not inspected.
        /// </summary>
        private void OnMQTTSubscribeEvent(TsgcWSConnection Connection, int PacketIdentifier, TsgcWSSUBACKS Codes,
            TsgcWSMQTTSUBACKProperties SubscribeProperties)
        {
            DoLog("#Subscribe: " + PacketIdentifier.ToString());
        }

        /// <summary>
        /// Creates the SocketIO component on first use, binds it to client and fills a fixed TLS
        /// preset on port 443 with path "/". Unlike the other tabs, it offers no server choice.
        /// </summary>
        private void DoServerSocketIO()
        {
            DoClear();

            if (socketio == null)
            {
                socketio = new TsgcWSAPI_SocketIO();
                socketio.Client = client;
            }

            socketio.Client = client;
            txtParameters.Text = "/";
            chkTLS.Checked = true;
            chkOverWebSocket.Checked = true;
            txtHost.Text = "socketio-chat-h9jt.herokuapp.com";
            txtPort.Text = "443";
            txtParameters.Text = "/";
        }

        /// <summary>
        /// Picks host and port from the selected sub-tab and the TestNet and BinanceUS boxes,
        /// resets both symbol fields, and binds either the spot or the futures object to client.
        /// Example: sub-tab 0 with TestNet and BinanceUS both checked takes the test-net branch on
        /// port 443, so BinanceUS has no effect there. Both objects are dereferenced, so
        /// DoServerBinance must have created them first.
        /// </summary>
        private void DoUpdateTabBinance()
        {
            if (tabBinanceStocksFutures.SelectedIndex == 0)
            {
                txtBinanceSymbol.Text = "bnbbtc";
                txtBinanceRestSymbol.Text = "BNBBTC";
                if (chkTestNet.Checked)
                {
                    txtHost.Text = "testnet.binance.vision";
                    txtPort.Text = "443";
                }
                else
                {
                    if (chkBinanceUS.Checked)
                    {
                        txtHost.Text = "stream.binance.us";
                    }
                    else
                    {
                        txtHost.Text = "stream.binance.com";
                    }

                    // Port 9443 serves both the main and the US spot hosts; the test-net branch
                    // uses 443 instead.
                    txtPort.Text = "9443";
                   
                }

                // Unbinding futures before binding spot leaves spot as the only Binance object on
                // client.
                binance_fut.Client = null;
                binance.Client = client;
            }
            else if (tabBinanceStocksFutures.SelectedIndex == 1)
            {
                txtBinanceSymbol.Text = "btcusdt";
                txtBinanceRestSymbol.Text = "BTCUSDT";
                if (chkTestNet.Checked)
                {
                    txtHost.Text = "stream.binancefuture.com";
                    txtPort.Text = "443";
                }
                else
                {
                    txtHost.Text = "fstream.binance.com";
                    // Futures uses port 443 on both networks, and BinanceUS is not consulted in
                    // this branch.
                    txtPort.Text = "443";
                }

                binance.Client = null;
                binance_fut.Client = client;
            }
           
        }

        /// <summary>
        /// Creates both Binance objects on the first visit and sets path /ws with TLS and Over
        /// WebSocket on. It then lets DoUpdateTabBinance choose the host and the binding for the
        /// current sub-tab.
        /// </summary>
        private void DoServerBinance()
        {
            DoClear();

            if (binance == null)
                binance = new TsgcWSAPI_Binance();

            if (binance_fut == null)
                binance_fut = new TsgcWSAPI_Binance_Futures();

            txtParameters.Text = "/ws";
          
            chkTLS.Checked = true;
            chkOverWebSocket.Checked = true;

            DoUpdateTabBinance();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoServerWebSocket(cboServerWebSocket.SelectedIndex);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Clearing Active closes the connection. Component bindings and field values stay as
            // they are for the next Start.
            client.Active = false;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Empty text is not sent, and the box is cleared in either case.
            if (txtMessage.Text != "")
            {
                client.WriteData(txtMessage.Text);
            }

            txtMessage.Text = "";
        }

        private void cboServerMQTT_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoServerMQTT(cboServerMQTT.SelectedIndex);
        }

        private void btnMQTTSubscribe_Click(object sender, EventArgs e)
        {
            // The MQTT buttons call mqtt directly, so the MQTT tab must have been opened first to
            // create it.
            mqtt.Subscribe(txtChannelMQTT.Text);
        }

        private void btnMQTTUnSubscribe_Click(object sender, EventArgs e)
        {
            mqtt.UnSubscribe(txtChannelMQTT.Text);
        }

        private void btnPublishMQTT_Click(object sender, EventArgs e)
        {
            // The combo index is cast straight to TmqttQoS, so the item order in cboQoSMQTT must
            // follow the enum's order. The Retain box is passed through as the retain flag.
            mqtt.Publish(txtPublishChannelMQTT.Text, txtPublishMessageMQTT.Text, (TmqttQoS)cboQoSMQTT.SelectedIndex, chkRetainMQTT.Checked);
        }

        private void btnPingMQTT_Click(object sender, EventArgs e)
        {
            mqtt.Ping();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 is already selected at start without raising this event; the constructor's
            // combo assignment covers that case.
            switch (tabControl1.SelectedIndex)
            {
                case (0):
                    DoServerWebSocket(cboServerWebSocket.SelectedIndex);
                    break;
                case (1):
                    DoServerMQTT(cboServerMQTT.SelectedIndex);
                    break;
                case (2):
                    DoServerSocketIO();
                    break;
                case (3):
                    DoServerBinance();
                    break;
            }        
        }

        private void btnSocketIONewUser_Click(object sender, EventArgs e)
        {
            // Builds a SocketIO event frame by hand. The digit 4 is the Engine.IO message type and
            // 2 the Socket.IO event type, followed by a JSON array of event name and argument,
            // e.g. 42["add user", "obriRel .NET"].
            client.WriteData("42[\"add user\", \"" + txtSocketIOUserName.Text + "\"]");
        }

        private void btnSocketIOMessage_Click(object sender, EventArgs e)
        {
            // Same frame layout with the "new message" event; the typed text is placed between the
            // quotes as is.
            client.WriteData("42[\"new message\", \"" + txtSocketIOMessage.Text + "\"]");
        }

        private void tabBinanceStocksFutures_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoUpdateTabBinance();
        }

        private void btnBinanceSubscribeAggregateTrade_Click(object sender, EventArgs e)
        {
            // Stream calls take the lower-case WebSocket symbol. Each subscribe and unsubscribe
            // pair below passes the same arguments, so both name the same stream.
            binance.SubscribeAggregateTrades(txtBinanceSymbol.Text);
        }

        private void btnBinanceUnSubscribeAggregateTrade_Click(object sender, EventArgs e)
        {
            binance.UnSubscribeAggregateTrades(txtBinanceSymbol.Text);
        }

        private void btnBinanceSubscribeTrade_Click(object sender, EventArgs e)
        {
            binance.SubscribeTrades(txtBinanceSymbol.Text);
        }

        private void btnBinanceUnSubscribeTrade_Click(object sender, EventArgs e)
        {
            binance.UnSubscribeTrades(txtBinanceSymbol.Text);
        }

        private void btnBinanceSubscribeKLine_Click(object sender, EventArgs e)
        {
            // Subscribe and unsubscribe both pass bci1m, so the pair refers to the same
            // one-interval kline stream.
            binance.SubscribeKLine(txtBinanceSymbol.Text, TsgcWSBinanceChartIntervals.bci1m);
        }

        private void btnBinanceUnSubscribeKLine_Click(object sender, EventArgs e)
        {
            binance.UnSubscribeKLine(txtBinanceSymbol.Text, TsgcWSBinanceChartIntervals.bci1m);
        }

        private void btnBinanceSubscribeTicker_Click(object sender, EventArgs e)
        {
            binance.SubscribeTicker(txtBinanceSymbol.Text);
        }

        private void btnBinanceUnSubscribeTicker_Click(object sender, EventArgs e)
        {
            binance.UnSubscribeTicker(txtBinanceSymbol.Text);
        }

        private void btnBinanceSubscribeAllMarketTicker_Click(object sender, EventArgs e)
        {
            binance.SubscribeAllMarketTickers();
        }

        private void btnBinanceUnSubscribeAllMarketTicker_Click(object sender, EventArgs e)
        {
            binance.UnSubscribeAllMarketTickers();
        }

        private void btnBinanceSubscribePartialBook_Click(object sender, EventArgs e)
        {
            // Partial book depth is requested at level bde5 with an empty final argument; the
            // unsubscribe repeats bde5.
            binance.SubscribePartialBookDepth(txtBinanceSymbol.Text, TsgcWSBinanceDepthLevels.bde5, "");
        }

        private void btnBinanceUnSubscribePartialBook_Click(object sender, EventArgs e)
        {
            binance.UnSubscribePartialBookDepth(txtBinanceSymbol.Text, TsgcWSBinanceDepthLevels.bde5);
        }

        private void btnBinanceSubscribeDiffDepth_Click(object sender, EventArgs e)
        {
            binance.SubscribeDiffDepth(txtBinanceSymbol.Text);
        }

        private void btnBinanceUnSubscribeDiffDepth_Click(object sender, EventArgs e)
        {
            binance.UnSubscribeDiffDepth(txtBinanceSymbol.Text);
        }

        private void chkTestNet_CheckedChanged(object sender, EventArgs e)
        {
            // The TestNet flag is set on both API objects before DoUpdateTabBinance switches host
            // and port, so the objects and the connection fields change together.
            binance.Binance.TestNet = chkTestNet.Checked;
            binance_fut.Binance.TestNet = chkTestNet.Checked;
            DoUpdateTabBinance();
        }

        private void btnBinancePing_Click(object sender, EventArgs e)
        {
            // REST_API calls return their result to this handler, so it is logged here rather than
            // through OnMessageEvent. Ping reports only success or failure.
            if (binance.REST_API.Ping())
            {
                DoLog("Ping ok");
            }
            else
            {
                DoLog("Ping error");
            }
            
        }

        private void btnBinanceServerTime_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetServerTime());
        }

        private void btnBinanceExchangeInformation_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetExchangeInformation());
        }

        private void btnBinanceOrderBook_Click(object sender, EventArgs e)
        {
            // REST calls take the upper-case symbol. The counts are fixed in code: 100 for the
            // order book and 500 for the trade, kline and order lists.
            DoLog(binance.REST_API.GetOrderBook(txtBinanceRestSymbol.Text, 100));
        }

        private void btnBinanceTrades_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetTrades(txtBinanceRestSymbol.Text, 500));
        }

        private void btnBinanceHistoricalTrades_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetHistoricalTrades(txtBinanceRestSymbol.Text, 500, 0));
        }

        private void btnBinanceAggregateTrades_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetAggregateTrades(txtBinanceRestSymbol.Text, 0, 0L, 0L, 500));
        }

        private void btnBinanceKLines_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetKLines(txtBinanceRestSymbol.Text, TsgcHTTPBinanceChartIntervals.bcih1m, 0L, 0L, 500));
        }

        private void btnBinanceAveragePrice_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetAveragePrice(txtBinanceRestSymbol.Text));
        }

        private void btnBinance24hrTicker_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.Get24hrTicker(txtBinanceRestSymbol.Text));
        }

        private void btnBinancePriceTicker_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetPriceTicker(txtBinanceRestSymbol.Text));
        }

        private void btnBinanceBookTicker_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetBookTicker(txtBinanceRestSymbol.Text));
        }

        private void btnBinanceAllOrders_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetAllOrders(txtBinanceRestSymbol.Text, 0L, 0L, 0L, 500));
        }

        private void btnBinanceOpenOrders_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetOpenOrders(txtBinanceRestSymbol.Text));
        }

        private void btnBinanceAccountInformation_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetAccountInformation());
        }

        private void btnBinanceAccountTradeList_Click(object sender, EventArgs e)
        {
            DoLog(binance.REST_API.GetAccountTradeList(txtBinanceRestSymbol.Text, 0L, 0L, 0, 500));
        }

        private void txtBinanceApiKey_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke copies the key to both API objects, so spot and futures share
            // credentials. This requires DoServerBinance to have created them.
            binance.Binance.ApiKey = txtBinanceApiKey.Text;
            binance_fut.Binance.ApiKey = txtBinanceApiKey.Text;
        }

        private void txtBinanceApiSecret_TextChanged(object sender, EventArgs e)
        {
            binance.Binance.ApiSecret = txtBinanceApiSecret.Text;
            binance_fut.Binance.ApiSecret = txtBinanceApiSecret.Text;
        }

        private void optBINANCEFUTUSDT_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers derive the contract type from the USDT button alone: checked
            // gives bfcUSDT, otherwise bfcCOIN. The result is the same whichever of the pair
            // fires. A switch raises both events, so DoUpdateTabBinance runs twice.
            if (optBINANCEFUTUSDT.Checked)
            {
                binance_fut.FuturesContracts = TsgcWSBinanceFuturesContracts.bfcUSDT;
            }
            else
            {
                binance_fut.FuturesContracts = TsgcWSBinanceFuturesContracts.bfcCOIN;
            }
            DoUpdateTabBinance();
        }

        private void optBINANCEFUTCOIN_CheckedChanged(object sender, EventArgs e)
        {
            if (optBINANCEFUTUSDT.Checked)
            {
                binance_fut.FuturesContracts = TsgcWSBinanceFuturesContracts.bfcUSDT;
            }
            else
            {
                binance_fut.FuturesContracts = TsgcWSBinanceFuturesContracts.bfcCOIN;
            }
            DoUpdateTabBinance();
        }

        private void btnBinFutSubsAggregateTrade_Click(object sender, EventArgs e)
        {
            binance_fut.SubscribeAggregateTrades(txtBinanceSymbol.Text);
        }

        private void btnBinFutUnSubsAggregateTrade_Click(object sender, EventArgs e)
        {
            binance_fut.UnSubscribeAggregateTrades(txtBinanceSymbol.Text);
        }

        private void btnBinFutSubsMarkPrice_Click(object sender, EventArgs e)
        {
            // Mark price is subscribed with the "@1s" suffix, while the unsubscribe call takes
            // only the symbol.
            binance_fut.SubscribeMarkPrice(txtBinanceSymbol.Text, "@1s");
        }

        private void btnBinFutUnSubsMarkPrice_Click(object sender, EventArgs e)
        {
            binance_fut.UnSubscribeMarkPrice(txtBinanceSymbol.Text);
        }

        private void btnBinFutSubsKLine_Click(object sender, EventArgs e)
        {
            binance_fut.SubscribeKLine(txtBinanceSymbol.Text, TsgcWSBinanceChartIntervals.bci1m);
        }

        private void btnBinFutUnSubsKLine_Click(object sender, EventArgs e)
        {
            binance_fut.UnSubscribeKLine(txtBinanceSymbol.Text, TsgcWSBinanceChartIntervals.bci1m);
        }

        private void btnBinFutSubsTicker_Click(object sender, EventArgs e)
        {
            binance_fut.SubscribeTicker(txtBinanceSymbol.Text);
        }

        private void btnBinFutUnSubsTicker_Click(object sender, EventArgs e)
        {
            binance_fut.UnSubscribeTicker(txtBinanceSymbol.Text);
        }

        private void btnBinFutSubsAllMarketTicker_Click(object sender, EventArgs e)
        {
            binance_fut.SubscribeAllMarketTickers();
        }

        private void btnBinFutUnSubsAllMarketTicker_Click(object sender, EventArgs e)
        {
            binance_fut.UnSubscribeAllMarketTickers();
        }

        private void btnBinFutSubsPartialBookDepth_Click(object sender, EventArgs e)
        {
            binance_fut.SubscribePartialBookDepth(txtBinanceSymbol.Text, TsgcWSBinanceDepthLevels.bde5, "");
        }

        private void btnBinFutUnSubsPartialBookDepth_Click(object sender, EventArgs e)
        {
            binance_fut.UnSubscribePartialBookDepth(txtBinanceSymbol.Text, TsgcWSBinanceDepthLevels.bde5);
        }

        private void btnBinFutSubsDiffDepth_Click(object sender, EventArgs e)
        {
            binance_fut.SubscribeDiffDepth(txtBinanceSymbol.Text);
        }

        private void btnBinFutUnSubsDiffDepth_Click(object sender, EventArgs e)
        {
            binance_fut.UnSubscribeDiffDepth(txtBinanceSymbol.Text);
        }

        private void btnBinanceFutPing_Click(object sender, EventArgs e)
        {
            // The futures REST buttons mirror the spot ones against binance_fut.REST_API and add
            // mark price, funding rate history and open interest.
            if (binance_fut.REST_API.Ping())
            {
                DoLog("Ping ok");
            }
            else
            {
                DoLog("Ping Error");
            }
        }

        private void btnBinanceFutServerTime_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetServerTime());
        }

        private void btnBinanceFutExchangeInformation_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetExchangeInformation());
        }

        private void btnBinanceFutOrderBook_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetOrderBook(txtBinanceRestSymbol.Text, 100));
        }

        private void btnBinanceFutTrades_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetTrades(txtBinanceRestSymbol.Text, 500));
        }

        private void btnBinanceFutHistoricalTrades_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetHistoricalTrades(txtBinanceRestSymbol.Text, 500, 0));
        }

        private void btnBinanceFutAggregateTrades_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetAggregateTrades(txtBinanceRestSymbol.Text, 0, 0L, 0L, 500));
        }

        private void btnBinanceFutKLines_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetKLines(txtBinanceRestSymbol.Text, TsgcHTTPBinanceChartIntervals.bcih1m, 0L, 0L, 500));
        }

        private void btnFinanceFutMarkPrice_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetMarkPrice(txtBinanceRestSymbol.Text));
        }

        private void btnBinanceFut24hrTicker_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.Get24hrTicker(txtBinanceRestSymbol.Text));
        }

        private void btnBinanceFutPriceTicker_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetPriceTicker(txtBinanceRestSymbol.Text));
        }

        private void btnBinanceFutBookTicker_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetBookTicker(txtBinanceRestSymbol.Text));
        }

        private void btnFinanceFutFundingRateHistory_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetFundingRateHistory(txtBinanceRestSymbol.Text, 0L, 0L, 0));
        }

        private void btnBinanceFutOpenInterest_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetOpenInterest(txtBinanceRestSymbol.Text));
        }

        private void btnBinanceFutAllOrders_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetAllOrders(txtBinanceRestSymbol.Text, 0, 0, 0, 100));
        }

        private void btnBinanceFutOpenOrders_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetOpenOrders(""));
        }

        private void btnBinanceFutAccountInformation_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetAccountInformation());
        }

        private void btnBinanceFutAccountBalance_Click(object sender, EventArgs e)
        {
            DoLog(binance_fut.REST_API.GetAccountTradeList(txtBinanceRestSymbol.Text, 0L, 0L, 0, 500));
        }

        private void chkBinanceUS_CheckedChanged(object sender, EventArgs e)
        {
            // BinanceUS is set on the spot object alone. DoUpdateTabBinance consults it only for
            // sub-tab 0 when TestNet is off.
            binance.Binance.BinanceUS = chkBinanceUS.Checked;
            DoUpdateTabBinance();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when called from Dispose() rather than a
            // finalizer; the Form base then releases the window handle and child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkOverWebSocket = new System.Windows.Forms.CheckBox();
            this.label223 = new System.Windows.Forms.Label();
            this.txtParameters = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkProxy = new System.Windows.Forms.CheckBox();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.txtProxyUsername = new System.Windows.Forms.TextBox();
            this.txtProxyHost = new System.Windows.Forms.TextBox();
            this.chkTLS = new System.Windows.Forms.CheckBox();
            this.chkCompressed = new System.Windows.Forms.CheckBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabWebSocket = new System.Windows.Forms.TabPage();
            this.btnSend = new System.Windows.Forms.Button();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboServerWebSocket = new System.Windows.Forms.ComboBox();
            this.tabMQTT = new System.Windows.Forms.TabPage();
            this.btnPingMQTT = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.chkRetainMQTT = new System.Windows.Forms.CheckBox();
            this.cboQoSMQTT = new System.Windows.Forms.ComboBox();
            this.txtPublishMessageMQTT = new System.Windows.Forms.TextBox();
            this.txtPublishChannelMQTT = new System.Windows.Forms.TextBox();
            this.btnPublishMQTT = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtChannelMQTT = new System.Windows.Forms.TextBox();
            this.btnUnsubscribeMQTT = new System.Windows.Forms.Button();
            this.btnSubscribeMQTT = new System.Windows.Forms.Button();
            this.cboServerMQTT = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabSocketIO = new System.Windows.Forms.TabPage();
            this.btnSocketIOMessage = new System.Windows.Forms.Button();
            this.txtSocketIOMessage = new System.Windows.Forms.TextBox();
            this.txtSocketIOUserName = new System.Windows.Forms.TextBox();
            this.btnSocketIONewUser = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkTestNet = new System.Windows.Forms.CheckBox();
            this.txtBinanceRestSymbol = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBinanceSymbol = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtBinanceApiSecret = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtBinanceApiKey = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tabBinanceStocksFutures = new System.Windows.Forms.TabControl();
            this.tabBinanceStocks = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnBinanceAccountTradeList = new System.Windows.Forms.Button();
            this.btnBinanceAccountInformation = new System.Windows.Forms.Button();
            this.btnBinanceOpenOrders = new System.Windows.Forms.Button();
            this.btnBinanceAllOrders = new System.Windows.Forms.Button();
            this.btnBinanceBookTicker = new System.Windows.Forms.Button();
            this.btnBinancePriceTicker = new System.Windows.Forms.Button();
            this.btnBinance24hrTicker = new System.Windows.Forms.Button();
            this.btnBinanceAveragePrice = new System.Windows.Forms.Button();
            this.btnBinanceKLines = new System.Windows.Forms.Button();
            this.btnBinanceAggregateTrades = new System.Windows.Forms.Button();
            this.btnBinanceHistoricalTrades = new System.Windows.Forms.Button();
            this.btnBinanceTrades = new System.Windows.Forms.Button();
            this.btnBinanceOrderBook = new System.Windows.Forms.Button();
            this.btnBinanceExchangeInformation = new System.Windows.Forms.Button();
            this.btnBinanceServerTime = new System.Windows.Forms.Button();
            this.btnBinancePing = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBinanceUnSubscribeAllMarketTicker = new System.Windows.Forms.Button();
            this.btnBinanceSubscribeAllMarketTicker = new System.Windows.Forms.Button();
            this.btnBinanceUnSubscribeDiffDepth = new System.Windows.Forms.Button();
            this.btnBinanceSubscribeDiffDepth = new System.Windows.Forms.Button();
            this.btnBinanceUnSubscribePartialBook = new System.Windows.Forms.Button();
            this.btnBinanceSubscribePartialBook = new System.Windows.Forms.Button();
            this.btnBinanceUnSubscribeTicker = new System.Windows.Forms.Button();
            this.btnBinanceSubscribeTicker = new System.Windows.Forms.Button();
            this.btnBinanceUnSubscribeKLine = new System.Windows.Forms.Button();
            this.btnBinanceSubscribeKLine = new System.Windows.Forms.Button();
            this.btnBinanceUnSubscribeTrade = new System.Windows.Forms.Button();
            this.btnBinanceSubscribeTrade = new System.Windows.Forms.Button();
            this.btnBinanceUnSubscribeAggregateTrade = new System.Windows.Forms.Button();
            this.btnBinanceSubscribeAggregateTrade = new System.Windows.Forms.Button();
            this.tabBinanceFutures = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnBinanceFutOpenInterest = new System.Windows.Forms.Button();
            this.btnFinanceFutFundingRateHistory = new System.Windows.Forms.Button();
            this.btnBinanceFutAccountBalance = new System.Windows.Forms.Button();
            this.btnBinanceFutAccountInformation = new System.Windows.Forms.Button();
            this.btnBinanceFutOpenOrders = new System.Windows.Forms.Button();
            this.btnBinanceFutAllOrders = new System.Windows.Forms.Button();
            this.btnBinanceFutBookTicker = new System.Windows.Forms.Button();
            this.btnBinanceFutPriceTicker = new System.Windows.Forms.Button();
            this.btnBinanceFut24hrTicker = new System.Windows.Forms.Button();
            this.btnFinanceFutMarkPrice = new System.Windows.Forms.Button();
            this.btnBinanceFutKLines = new System.Windows.Forms.Button();
            this.btnBinanceFutAggregateTrades = new System.Windows.Forms.Button();
            this.btnBinanceFutHistoricalTrades = new System.Windows.Forms.Button();
            this.btnBinanceFutTrades = new System.Windows.Forms.Button();
            this.btnBinanceFutOrderBook = new System.Windows.Forms.Button();
            this.btnBinanceFutExchangeInformation = new System.Windows.Forms.Button();
            this.btnBinanceFutServerTime = new System.Windows.Forms.Button();
            this.btnBinanceFutPing = new System.Windows.Forms.Button();
            this.optBINANCEFUTCOIN = new System.Windows.Forms.RadioButton();
            this.optBINANCEFUTUSDT = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnBinFutUnSubsAllMarketTicker = new System.Windows.Forms.Button();
            this.btnBinFutSubsAllMarketTicker = new System.Windows.Forms.Button();
            this.btnBinFutUnSubsDiffDepth = new System.Windows.Forms.Button();
            this.btnBinFutSubsDiffDepth = new System.Windows.Forms.Button();
            this.btnBinFutUnSubsPartialBookDepth = new System.Windows.Forms.Button();
            this.btnBinFutSubsPartialBookDepth = new System.Windows.Forms.Button();
            this.btnBinFutUnSubsTicker = new System.Windows.Forms.Button();
            this.btnBinFutSubsTicker = new System.Windows.Forms.Button();
            this.btnBinFutUnSubsKLine = new System.Windows.Forms.Button();
            this.btnBinFutSubsKLine = new System.Windows.Forms.Button();
            this.btnBinFutUnSubsMarkPrice = new System.Windows.Forms.Button();
            this.btnBinFutSubsMarkPrice = new System.Windows.Forms.Button();
            this.btnBinFutUnSubsAggregateTrade = new System.Windows.Forms.Button();
            this.btnBinFutSubsAggregateTrade = new System.Windows.Forms.Button();
            this.Log = new System.Windows.Forms.RichTextBox();
            this.chkBinanceUS = new System.Windows.Forms.CheckBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabWebSocket.SuspendLayout();
            this.tabMQTT.SuspendLayout();
            this.tabSocketIO.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabBinanceStocksFutures.SuspendLayout();
            this.tabBinanceStocks.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabBinanceFutures.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.chkOverWebSocket);
            this.panel2.Controls.Add(this.label223);
            this.panel2.Controls.Add(this.txtParameters);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.chkProxy);
            this.panel2.Controls.Add(this.txtProxyPassword);
            this.panel2.Controls.Add(this.txtProxyPort);
            this.panel2.Controls.Add(this.txtProxyUsername);
            this.panel2.Controls.Add(this.txtProxyHost);
            this.panel2.Controls.Add(this.chkTLS);
            this.panel2.Controls.Add(this.chkCompressed);
            this.panel2.Controls.Add(this.txtPort);
            this.panel2.Controls.Add(this.txtHost);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(134, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(690, 155);
            this.panel2.TabIndex = 3;
            // 
            // chkOverWebSocket
            // 
            this.chkOverWebSocket.AutoSize = true;
            this.chkOverWebSocket.Checked = true;
            this.chkOverWebSocket.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOverWebSocket.Location = new System.Drawing.Point(13, 115);
            this.chkOverWebSocket.Name = "chkOverWebSocket";
            this.chkOverWebSocket.Size = new System.Drawing.Size(109, 17);
            this.chkOverWebSocket.TabIndex = 2;
            this.chkOverWebSocket.Text = "Over WebSocket";
            this.chkOverWebSocket.UseVisualStyleBackColor = true;
            // 
            // label223
            // 
            this.label223.AutoSize = true;
            this.label223.Location = new System.Drawing.Point(199, 36);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(63, 13);
            this.label223.TabIndex = 37;
            this.label223.Text = "Parameters:";
            // 
            // txtParameters
            // 
            this.txtParameters.Location = new System.Drawing.Point(202, 52);
            this.txtParameters.Name = "txtParameters";
            this.txtParameters.Size = new System.Drawing.Size(148, 20);
            this.txtParameters.TabIndex = 36;
            this.txtParameters.Text = "/";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(390, 93);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Port:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(508, 93);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 32;
            this.label8.Text = "Password:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(508, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "Username:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(390, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 30;
            this.label6.Text = "Host:";
            // 
            // chkProxy
            // 
            this.chkProxy.AutoSize = true;
            this.chkProxy.Location = new System.Drawing.Point(370, 10);
            this.chkProxy.Name = "chkProxy";
            this.chkProxy.Size = new System.Drawing.Size(52, 17);
            this.chkProxy.TabIndex = 29;
            this.chkProxy.Text = "Proxy";
            this.chkProxy.UseVisualStyleBackColor = true;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new System.Drawing.Point(511, 109);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Size = new System.Drawing.Size(100, 20);
            this.txtProxyPassword.TabIndex = 28;
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(393, 109);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(100, 20);
            this.txtProxyPort.TabIndex = 27;
            // 
            // txtProxyUsername
            // 
            this.txtProxyUsername.Location = new System.Drawing.Point(511, 56);
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.Size = new System.Drawing.Size(100, 20);
            this.txtProxyUsername.TabIndex = 26;
            // 
            // txtProxyHost
            // 
            this.txtProxyHost.Location = new System.Drawing.Point(393, 56);
            this.txtProxyHost.Name = "txtProxyHost";
            this.txtProxyHost.Size = new System.Drawing.Size(100, 20);
            this.txtProxyHost.TabIndex = 25;
            // 
            // chkTLS
            // 
            this.chkTLS.AutoSize = true;
            this.chkTLS.Location = new System.Drawing.Point(14, 89);
            this.chkTLS.Name = "chkTLS";
            this.chkTLS.Size = new System.Drawing.Size(46, 17);
            this.chkTLS.TabIndex = 16;
            this.chkTLS.Text = "TLS";
            this.chkTLS.UseVisualStyleBackColor = true;
            // 
            // chkCompressed
            // 
            this.chkCompressed.AutoSize = true;
            this.chkCompressed.Location = new System.Drawing.Point(66, 89);
            this.chkCompressed.Name = "chkCompressed";
            this.chkCompressed.Size = new System.Drawing.Size(84, 17);
            this.chkCompressed.TabIndex = 15;
            this.chkCompressed.Text = "Compressed";
            this.chkCompressed.UseVisualStyleBackColor = true;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(143, 52);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(48, 20);
            this.txtPort.TabIndex = 13;
            this.txtPort.Text = "5414";
            // 
            // txtHost
            // 
            this.txtHost.Location = new System.Drawing.Point(13, 52);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(124, 20);
            this.txtHost.TabIndex = 11;
            this.txtHost.Tag = "edi";
            this.txtHost.Text = "127.0.0.1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(140, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Port:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Host:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Options";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(105, 155);
            this.panel1.TabIndex = 2;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(13, 109);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(13, 15);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabWebSocket);
            this.tabControl1.Controls.Add(this.tabMQTT);
            this.tabControl1.Controls.Add(this.tabSocketIO);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 173);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(812, 374);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabWebSocket
            // 
            this.tabWebSocket.Controls.Add(this.btnSend);
            this.tabWebSocket.Controls.Add(this.txtMessage);
            this.tabWebSocket.Controls.Add(this.label11);
            this.tabWebSocket.Controls.Add(this.label4);
            this.tabWebSocket.Controls.Add(this.cboServerWebSocket);
            this.tabWebSocket.Location = new System.Drawing.Point(4, 22);
            this.tabWebSocket.Name = "tabWebSocket";
            this.tabWebSocket.Padding = new System.Windows.Forms.Padding(3);
            this.tabWebSocket.Size = new System.Drawing.Size(804, 348);
            this.tabWebSocket.TabIndex = 0;
            this.tabWebSocket.Text = "WebSocket";
            this.tabWebSocket.UseVisualStyleBackColor = true;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(655, 45);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 42;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(83, 47);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(566, 20);
            this.txtMessage.TabIndex = 41;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(24, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 13);
            this.label11.TabIndex = 40;
            this.label11.Text = "Message:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "Select Server:";
            // 
            // cboServerWebSocket
            // 
            this.cboServerWebSocket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServerWebSocket.FormattingEnabled = true;
            this.cboServerWebSocket.Items.AddRange(new object[] {
            "ws-demo.example",
            "ws-demo.example TLS"});
            this.cboServerWebSocket.Location = new System.Drawing.Point(83, 15);
            this.cboServerWebSocket.Name = "cboServerWebSocket";
            this.cboServerWebSocket.Size = new System.Drawing.Size(161, 21);
            this.cboServerWebSocket.TabIndex = 38;
            this.cboServerWebSocket.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // tabMQTT
            // 
            this.tabMQTT.Controls.Add(this.btnPingMQTT);
            this.tabMQTT.Controls.Add(this.label12);
            this.tabMQTT.Controls.Add(this.chkRetainMQTT);
            this.tabMQTT.Controls.Add(this.cboQoSMQTT);
            this.tabMQTT.Controls.Add(this.txtPublishMessageMQTT);
            this.tabMQTT.Controls.Add(this.txtPublishChannelMQTT);
            this.tabMQTT.Controls.Add(this.btnPublishMQTT);
            this.tabMQTT.Controls.Add(this.label10);
            this.tabMQTT.Controls.Add(this.txtChannelMQTT);
            this.tabMQTT.Controls.Add(this.btnUnsubscribeMQTT);
            this.tabMQTT.Controls.Add(this.btnSubscribeMQTT);
            this.tabMQTT.Controls.Add(this.cboServerMQTT);
            this.tabMQTT.Controls.Add(this.label5);
            this.tabMQTT.Location = new System.Drawing.Point(4, 22);
            this.tabMQTT.Name = "tabMQTT";
            this.tabMQTT.Padding = new System.Windows.Forms.Padding(3);
            this.tabMQTT.Size = new System.Drawing.Size(804, 348);
            this.tabMQTT.TabIndex = 1;
            this.tabMQTT.Text = "MQTT";
            this.tabMQTT.UseVisualStyleBackColor = true;
            // 
            // btnPingMQTT
            // 
            this.btnPingMQTT.Location = new System.Drawing.Point(23, 110);
            this.btnPingMQTT.Name = "btnPingMQTT";
            this.btnPingMQTT.Size = new System.Drawing.Size(75, 23);
            this.btnPingMQTT.TabIndex = 12;
            this.btnPingMQTT.Text = "Ping";
            this.btnPingMQTT.UseVisualStyleBackColor = true;
            this.btnPingMQTT.Click += new System.EventHandler(this.btnPingMQTT_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(511, 81);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(162, 30);
            this.label12.TabIndex = 11;
            this.label12.Text = "Broadcast text to all clients subscribed to custom channel.";
            // 
            // chkRetainMQTT
            // 
            this.chkRetainMQTT.AutoSize = true;
            this.chkRetainMQTT.Location = new System.Drawing.Point(448, 85);
            this.chkRetainMQTT.Name = "chkRetainMQTT";
            this.chkRetainMQTT.Size = new System.Drawing.Size(57, 17);
            this.chkRetainMQTT.TabIndex = 10;
            this.chkRetainMQTT.Text = "Retain";
            this.chkRetainMQTT.UseVisualStyleBackColor = true;
            // 
            // cboQoSMQTT
            // 
            this.cboQoSMQTT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQoSMQTT.FormattingEnabled = true;
            this.cboQoSMQTT.Items.AddRange(new object[] {
            "mtqsAtMostOnce",
            "mtqsAtLeastOnce",
            "mtqsExactlyOnce"});
            this.cboQoSMQTT.Location = new System.Drawing.Point(321, 84);
            this.cboQoSMQTT.Name = "cboQoSMQTT";
            this.cboQoSMQTT.Size = new System.Drawing.Size(121, 21);
            this.cboQoSMQTT.TabIndex = 9;
            // 
            // txtPublishMessageMQTT
            // 
            this.txtPublishMessageMQTT.Location = new System.Drawing.Point(210, 84);
            this.txtPublishMessageMQTT.Name = "txtPublishMessageMQTT";
            this.txtPublishMessageMQTT.Size = new System.Drawing.Size(100, 20);
            this.txtPublishMessageMQTT.TabIndex = 8;
            this.txtPublishMessageMQTT.Text = "Hello World!";
            // 
            // txtPublishChannelMQTT
            // 
            this.txtPublishChannelMQTT.Location = new System.Drawing.Point(104, 84);
            this.txtPublishChannelMQTT.Name = "txtPublishChannelMQTT";
            this.txtPublishChannelMQTT.Size = new System.Drawing.Size(100, 20);
            this.txtPublishChannelMQTT.TabIndex = 7;
            this.txtPublishChannelMQTT.Text = "velrivex:test";
            // 
            // btnPublishMQTT
            // 
            this.btnPublishMQTT.Location = new System.Drawing.Point(23, 81);
            this.btnPublishMQTT.Name = "btnPublishMQTT";
            this.btnPublishMQTT.Size = new System.Drawing.Size(75, 23);
            this.btnPublishMQTT.TabIndex = 6;
            this.btnPublishMQTT.Text = "Publish";
            this.btnPublishMQTT.UseVisualStyleBackColor = true;
            this.btnPublishMQTT.Click += new System.EventHandler(this.btnPublishMQTT_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(299, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(335, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Subscribe / UnSubscribe to custom channel to receive data OnEvent";
            // 
            // txtChannelMQTT
            // 
            this.txtChannelMQTT.Location = new System.Drawing.Point(193, 54);
            this.txtChannelMQTT.Name = "txtChannelMQTT";
            this.txtChannelMQTT.Size = new System.Drawing.Size(100, 20);
            this.txtChannelMQTT.TabIndex = 4;
            this.txtChannelMQTT.Text = "velrivex:test";
            // 
            // btnUnsubscribeMQTT
            // 
            this.btnUnsubscribeMQTT.Location = new System.Drawing.Point(104, 52);
            this.btnUnsubscribeMQTT.Name = "btnUnsubscribeMQTT";
            this.btnUnsubscribeMQTT.Size = new System.Drawing.Size(83, 23);
            this.btnUnsubscribeMQTT.TabIndex = 3;
            this.btnUnsubscribeMQTT.Text = "UnSubscribe";
            this.btnUnsubscribeMQTT.UseVisualStyleBackColor = true;
            this.btnUnsubscribeMQTT.Click += new System.EventHandler(this.btnMQTTUnSubscribe_Click);
            // 
            // btnSubscribeMQTT
            // 
            this.btnSubscribeMQTT.Location = new System.Drawing.Point(23, 52);
            this.btnSubscribeMQTT.Name = "btnSubscribeMQTT";
            this.btnSubscribeMQTT.Size = new System.Drawing.Size(75, 23);
            this.btnSubscribeMQTT.TabIndex = 2;
            this.btnSubscribeMQTT.Text = "Subscribe";
            this.btnSubscribeMQTT.UseVisualStyleBackColor = true;
            this.btnSubscribeMQTT.Click += new System.EventHandler(this.btnMQTTSubscribe_Click);
            // 
            // cboServerMQTT
            // 
            this.cboServerMQTT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServerMQTT.FormattingEnabled = true;
            this.cboServerMQTT.Items.AddRange(new object[] {
            "www.ws-demo.example",
            "test.mosquitto.org",
            "mqtt.fluux.io (MQTT 5.0)",
            "broker.hivemq.com (MQTT 5)"});
            this.cboServerMQTT.Location = new System.Drawing.Point(100, 18);
            this.cboServerMQTT.Name = "cboServerMQTT";
            this.cboServerMQTT.Size = new System.Drawing.Size(156, 21);
            this.cboServerMQTT.TabIndex = 1;
            this.cboServerMQTT.SelectedIndexChanged += new System.EventHandler(this.cboServerMQTT_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Select Server:";
            // 
            // tabSocketIO
            // 
            this.tabSocketIO.Controls.Add(this.btnSocketIOMessage);
            this.tabSocketIO.Controls.Add(this.txtSocketIOMessage);
            this.tabSocketIO.Controls.Add(this.txtSocketIOUserName);
            this.tabSocketIO.Controls.Add(this.btnSocketIONewUser);
            this.tabSocketIO.Location = new System.Drawing.Point(4, 22);
            this.tabSocketIO.Name = "tabSocketIO";
            this.tabSocketIO.Padding = new System.Windows.Forms.Padding(3);
            this.tabSocketIO.Size = new System.Drawing.Size(804, 348);
            this.tabSocketIO.TabIndex = 2;
            this.tabSocketIO.Text = "SocketIO";
            this.tabSocketIO.UseVisualStyleBackColor = true;
            // 
            // btnSocketIOMessage
            // 
            this.btnSocketIOMessage.Location = new System.Drawing.Point(294, 64);
            this.btnSocketIOMessage.Name = "btnSocketIOMessage";
            this.btnSocketIOMessage.Size = new System.Drawing.Size(75, 23);
            this.btnSocketIOMessage.TabIndex = 3;
            this.btnSocketIOMessage.Text = "Message";
            this.btnSocketIOMessage.UseVisualStyleBackColor = true;
            this.btnSocketIOMessage.Click += new System.EventHandler(this.btnSocketIOMessage_Click);
            // 
            // txtSocketIOMessage
            // 
            this.txtSocketIOMessage.Location = new System.Drawing.Point(25, 66);
            this.txtSocketIOMessage.Name = "txtSocketIOMessage";
            this.txtSocketIOMessage.Size = new System.Drawing.Size(263, 20);
            this.txtSocketIOMessage.TabIndex = 2;
            this.txtSocketIOMessage.Text = "Hello!!!";
            // 
            // txtSocketIOUserName
            // 
            this.txtSocketIOUserName.Location = new System.Drawing.Point(25, 24);
            this.txtSocketIOUserName.Name = "txtSocketIOUserName";
            this.txtSocketIOUserName.Size = new System.Drawing.Size(135, 20);
            this.txtSocketIOUserName.TabIndex = 1;
            this.txtSocketIOUserName.Text = "obriRel .NET";
            // 
            // btnSocketIONewUser
            // 
            this.btnSocketIONewUser.Location = new System.Drawing.Point(166, 22);
            this.btnSocketIONewUser.Name = "btnSocketIONewUser";
            this.btnSocketIONewUser.Size = new System.Drawing.Size(75, 23);
            this.btnSocketIONewUser.TabIndex = 0;
            this.btnSocketIONewUser.Text = "New User";
            this.btnSocketIONewUser.UseVisualStyleBackColor = true;
            this.btnSocketIONewUser.Click += new System.EventHandler(this.btnSocketIONewUser_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkBinanceUS);
            this.tabPage1.Controls.Add(this.chkTestNet);
            this.tabPage1.Controls.Add(this.txtBinanceRestSymbol);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.txtBinanceSymbol);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.txtBinanceApiSecret);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.txtBinanceApiKey);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.tabBinanceStocksFutures);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(804, 348);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Binance";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkTestNet
            // 
            this.chkTestNet.AutoSize = true;
            this.chkTestNet.Location = new System.Drawing.Point(630, 15);
            this.chkTestNet.Name = "chkTestNet";
            this.chkTestNet.Size = new System.Drawing.Size(64, 17);
            this.chkTestNet.TabIndex = 9;
            this.chkTestNet.Text = "TestNet";
            this.chkTestNet.UseVisualStyleBackColor = true;
            this.chkTestNet.CheckedChanged += new System.EventHandler(this.chkTestNet_CheckedChanged);
            // 
            // txtBinanceRestSymbol
            // 
            this.txtBinanceRestSymbol.Location = new System.Drawing.Point(485, 38);
            this.txtBinanceRestSymbol.Name = "txtBinanceRestSymbol";
            this.txtBinanceRestSymbol.Size = new System.Drawing.Size(128, 20);
            this.txtBinanceRestSymbol.TabIndex = 8;
            this.txtBinanceRestSymbol.Text = "BNBBTC";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(388, 41);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(93, 13);
            this.label15.TabIndex = 7;
            this.label15.Text = "REST API Symbol";
            // 
            // txtBinanceSymbol
            // 
            this.txtBinanceSymbol.Location = new System.Drawing.Point(485, 12);
            this.txtBinanceSymbol.Name = "txtBinanceSymbol";
            this.txtBinanceSymbol.Size = new System.Drawing.Size(127, 20);
            this.txtBinanceSymbol.TabIndex = 6;
            this.txtBinanceSymbol.Text = "bnbbtc";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(380, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(101, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = "WebSocket Symbol";
            // 
            // txtBinanceApiSecret
            // 
            this.txtBinanceApiSecret.Location = new System.Drawing.Point(64, 38);
            this.txtBinanceApiSecret.Name = "txtBinanceApiSecret";
            this.txtBinanceApiSecret.Size = new System.Drawing.Size(293, 20);
            this.txtBinanceApiSecret.TabIndex = 4;
            this.txtBinanceApiSecret.TextChanged += new System.EventHandler(this.txtBinanceApiSecret_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 41);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "ApiSecret";
            // 
            // txtBinanceApiKey
            // 
            this.txtBinanceApiKey.Location = new System.Drawing.Point(65, 12);
            this.txtBinanceApiKey.Name = "txtBinanceApiKey";
            this.txtBinanceApiKey.Size = new System.Drawing.Size(292, 20);
            this.txtBinanceApiKey.TabIndex = 2;
            this.txtBinanceApiKey.TextChanged += new System.EventHandler(this.txtBinanceApiKey_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "ApiKey";
            // 
            // tabBinanceStocksFutures
            // 
            this.tabBinanceStocksFutures.Controls.Add(this.tabBinanceStocks);
            this.tabBinanceStocksFutures.Controls.Add(this.tabBinanceFutures);
            this.tabBinanceStocksFutures.Location = new System.Drawing.Point(3, 80);
            this.tabBinanceStocksFutures.Name = "tabBinanceStocksFutures";
            this.tabBinanceStocksFutures.SelectedIndex = 0;
            this.tabBinanceStocksFutures.Size = new System.Drawing.Size(795, 262);
            this.tabBinanceStocksFutures.TabIndex = 0;
            this.tabBinanceStocksFutures.SelectedIndexChanged += new System.EventHandler(this.tabBinanceStocksFutures_SelectedIndexChanged);
            // 
            // tabBinanceStocks
            // 
            this.tabBinanceStocks.Controls.Add(this.groupBox2);
            this.tabBinanceStocks.Controls.Add(this.groupBox1);
            this.tabBinanceStocks.Location = new System.Drawing.Point(4, 22);
            this.tabBinanceStocks.Name = "tabBinanceStocks";
            this.tabBinanceStocks.Padding = new System.Windows.Forms.Padding(3);
            this.tabBinanceStocks.Size = new System.Drawing.Size(787, 236);
            this.tabBinanceStocks.TabIndex = 0;
            this.tabBinanceStocks.Text = "Stocks";
            this.tabBinanceStocks.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnBinanceAccountTradeList);
            this.groupBox2.Controls.Add(this.btnBinanceAccountInformation);
            this.groupBox2.Controls.Add(this.btnBinanceOpenOrders);
            this.groupBox2.Controls.Add(this.btnBinanceAllOrders);
            this.groupBox2.Controls.Add(this.btnBinanceBookTicker);
            this.groupBox2.Controls.Add(this.btnBinancePriceTicker);
            this.groupBox2.Controls.Add(this.btnBinance24hrTicker);
            this.groupBox2.Controls.Add(this.btnBinanceAveragePrice);
            this.groupBox2.Controls.Add(this.btnBinanceKLines);
            this.groupBox2.Controls.Add(this.btnBinanceAggregateTrades);
            this.groupBox2.Controls.Add(this.btnBinanceHistoricalTrades);
            this.groupBox2.Controls.Add(this.btnBinanceTrades);
            this.groupBox2.Controls.Add(this.btnBinanceOrderBook);
            this.groupBox2.Controls.Add(this.btnBinanceExchangeInformation);
            this.groupBox2.Controls.Add(this.btnBinanceServerTime);
            this.groupBox2.Controls.Add(this.btnBinancePing);
            this.groupBox2.Location = new System.Drawing.Point(356, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(365, 223);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "REST API";
            // 
            // btnBinanceAccountTradeList
            // 
            this.btnBinanceAccountTradeList.Location = new System.Drawing.Point(122, 193);
            this.btnBinanceAccountTradeList.Name = "btnBinanceAccountTradeList";
            this.btnBinanceAccountTradeList.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceAccountTradeList.TabIndex = 16;
            this.btnBinanceAccountTradeList.Text = "Account Trades";
            this.btnBinanceAccountTradeList.UseVisualStyleBackColor = true;
            this.btnBinanceAccountTradeList.Click += new System.EventHandler(this.btnBinanceAccountTradeList_Click);
            // 
            // btnBinanceAccountInformation
            // 
            this.btnBinanceAccountInformation.Location = new System.Drawing.Point(6, 193);
            this.btnBinanceAccountInformation.Name = "btnBinanceAccountInformation";
            this.btnBinanceAccountInformation.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceAccountInformation.TabIndex = 15;
            this.btnBinanceAccountInformation.Text = "Account Information";
            this.btnBinanceAccountInformation.UseVisualStyleBackColor = true;
            this.btnBinanceAccountInformation.Click += new System.EventHandler(this.btnBinanceAccountInformation_Click);
            // 
            // btnBinanceOpenOrders
            // 
            this.btnBinanceOpenOrders.Location = new System.Drawing.Point(122, 165);
            this.btnBinanceOpenOrders.Name = "btnBinanceOpenOrders";
            this.btnBinanceOpenOrders.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceOpenOrders.TabIndex = 14;
            this.btnBinanceOpenOrders.Text = "Open Orders";
            this.btnBinanceOpenOrders.UseVisualStyleBackColor = true;
            this.btnBinanceOpenOrders.Click += new System.EventHandler(this.btnBinanceOpenOrders_Click);
            // 
            // btnBinanceAllOrders
            // 
            this.btnBinanceAllOrders.Location = new System.Drawing.Point(6, 165);
            this.btnBinanceAllOrders.Name = "btnBinanceAllOrders";
            this.btnBinanceAllOrders.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceAllOrders.TabIndex = 13;
            this.btnBinanceAllOrders.Text = "All Orders";
            this.btnBinanceAllOrders.UseVisualStyleBackColor = true;
            this.btnBinanceAllOrders.Click += new System.EventHandler(this.btnBinanceAllOrders_Click);
            // 
            // btnBinanceBookTicker
            // 
            this.btnBinanceBookTicker.Location = new System.Drawing.Point(238, 106);
            this.btnBinanceBookTicker.Name = "btnBinanceBookTicker";
            this.btnBinanceBookTicker.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceBookTicker.TabIndex = 12;
            this.btnBinanceBookTicker.Text = "Book Ticker";
            this.btnBinanceBookTicker.UseVisualStyleBackColor = true;
            this.btnBinanceBookTicker.Click += new System.EventHandler(this.btnBinanceBookTicker_Click);
            // 
            // btnBinancePriceTicker
            // 
            this.btnBinancePriceTicker.Location = new System.Drawing.Point(122, 106);
            this.btnBinancePriceTicker.Name = "btnBinancePriceTicker";
            this.btnBinancePriceTicker.Size = new System.Drawing.Size(110, 23);
            this.btnBinancePriceTicker.TabIndex = 11;
            this.btnBinancePriceTicker.Text = "Price Ticker";
            this.btnBinancePriceTicker.UseVisualStyleBackColor = true;
            this.btnBinancePriceTicker.Click += new System.EventHandler(this.btnBinancePriceTicker_Click);
            // 
            // btnBinance24hrTicker
            // 
            this.btnBinance24hrTicker.Location = new System.Drawing.Point(6, 106);
            this.btnBinance24hrTicker.Name = "btnBinance24hrTicker";
            this.btnBinance24hrTicker.Size = new System.Drawing.Size(110, 23);
            this.btnBinance24hrTicker.TabIndex = 10;
            this.btnBinance24hrTicker.Text = "24hr Ticker";
            this.btnBinance24hrTicker.UseVisualStyleBackColor = true;
            this.btnBinance24hrTicker.Click += new System.EventHandler(this.btnBinance24hrTicker_Click);
            // 
            // btnBinanceAveragePrice
            // 
            this.btnBinanceAveragePrice.Location = new System.Drawing.Point(238, 76);
            this.btnBinanceAveragePrice.Name = "btnBinanceAveragePrice";
            this.btnBinanceAveragePrice.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceAveragePrice.TabIndex = 9;
            this.btnBinanceAveragePrice.Text = "Average Price";
            this.btnBinanceAveragePrice.UseVisualStyleBackColor = true;
            this.btnBinanceAveragePrice.Click += new System.EventHandler(this.btnBinanceAveragePrice_Click);
            // 
            // btnBinanceKLines
            // 
            this.btnBinanceKLines.Location = new System.Drawing.Point(122, 76);
            this.btnBinanceKLines.Name = "btnBinanceKLines";
            this.btnBinanceKLines.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceKLines.TabIndex = 8;
            this.btnBinanceKLines.Text = "KLines";
            this.btnBinanceKLines.UseVisualStyleBackColor = true;
            this.btnBinanceKLines.Click += new System.EventHandler(this.btnBinanceKLines_Click);
            // 
            // btnBinanceAggregateTrades
            // 
            this.btnBinanceAggregateTrades.Location = new System.Drawing.Point(6, 76);
            this.btnBinanceAggregateTrades.Name = "btnBinanceAggregateTrades";
            this.btnBinanceAggregateTrades.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceAggregateTrades.TabIndex = 7;
            this.btnBinanceAggregateTrades.Text = "Agg Trades";
            this.btnBinanceAggregateTrades.UseVisualStyleBackColor = true;
            this.btnBinanceAggregateTrades.Click += new System.EventHandler(this.btnBinanceAggregateTrades_Click);
            // 
            // btnBinanceHistoricalTrades
            // 
            this.btnBinanceHistoricalTrades.Location = new System.Drawing.Point(238, 47);
            this.btnBinanceHistoricalTrades.Name = "btnBinanceHistoricalTrades";
            this.btnBinanceHistoricalTrades.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceHistoricalTrades.TabIndex = 6;
            this.btnBinanceHistoricalTrades.Text = "Historical Trades";
            this.btnBinanceHistoricalTrades.UseVisualStyleBackColor = true;
            this.btnBinanceHistoricalTrades.Click += new System.EventHandler(this.btnBinanceHistoricalTrades_Click);
            // 
            // btnBinanceTrades
            // 
            this.btnBinanceTrades.Location = new System.Drawing.Point(122, 47);
            this.btnBinanceTrades.Name = "btnBinanceTrades";
            this.btnBinanceTrades.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceTrades.TabIndex = 5;
            this.btnBinanceTrades.Text = "Trades";
            this.btnBinanceTrades.UseVisualStyleBackColor = true;
            this.btnBinanceTrades.Click += new System.EventHandler(this.btnBinanceTrades_Click);
            // 
            // btnBinanceOrderBook
            // 
            this.btnBinanceOrderBook.Location = new System.Drawing.Point(6, 47);
            this.btnBinanceOrderBook.Name = "btnBinanceOrderBook";
            this.btnBinanceOrderBook.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceOrderBook.TabIndex = 4;
            this.btnBinanceOrderBook.Text = "Order Book";
            this.btnBinanceOrderBook.UseVisualStyleBackColor = true;
            this.btnBinanceOrderBook.Click += new System.EventHandler(this.btnBinanceOrderBook_Click);
            // 
            // btnBinanceExchangeInformation
            // 
            this.btnBinanceExchangeInformation.Location = new System.Drawing.Point(238, 19);
            this.btnBinanceExchangeInformation.Name = "btnBinanceExchangeInformation";
            this.btnBinanceExchangeInformation.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceExchangeInformation.TabIndex = 3;
            this.btnBinanceExchangeInformation.Text = "Exchange Information";
            this.btnBinanceExchangeInformation.UseVisualStyleBackColor = true;
            this.btnBinanceExchangeInformation.Click += new System.EventHandler(this.btnBinanceExchangeInformation_Click);
            // 
            // btnBinanceServerTime
            // 
            this.btnBinanceServerTime.Location = new System.Drawing.Point(122, 19);
            this.btnBinanceServerTime.Name = "btnBinanceServerTime";
            this.btnBinanceServerTime.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceServerTime.TabIndex = 2;
            this.btnBinanceServerTime.Text = "Server Time";
            this.btnBinanceServerTime.UseVisualStyleBackColor = true;
            this.btnBinanceServerTime.Click += new System.EventHandler(this.btnBinanceServerTime_Click);
            // 
            // btnBinancePing
            // 
            this.btnBinancePing.Location = new System.Drawing.Point(6, 19);
            this.btnBinancePing.Name = "btnBinancePing";
            this.btnBinancePing.Size = new System.Drawing.Size(110, 23);
            this.btnBinancePing.TabIndex = 1;
            this.btnBinancePing.Text = "Ping";
            this.btnBinancePing.UseVisualStyleBackColor = true;
            this.btnBinancePing.Click += new System.EventHandler(this.btnBinancePing_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBinanceUnSubscribeAllMarketTicker);
            this.groupBox1.Controls.Add(this.btnBinanceSubscribeAllMarketTicker);
            this.groupBox1.Controls.Add(this.btnBinanceUnSubscribeDiffDepth);
            this.groupBox1.Controls.Add(this.btnBinanceSubscribeDiffDepth);
            this.groupBox1.Controls.Add(this.btnBinanceUnSubscribePartialBook);
            this.groupBox1.Controls.Add(this.btnBinanceSubscribePartialBook);
            this.groupBox1.Controls.Add(this.btnBinanceUnSubscribeTicker);
            this.groupBox1.Controls.Add(this.btnBinanceSubscribeTicker);
            this.groupBox1.Controls.Add(this.btnBinanceUnSubscribeKLine);
            this.groupBox1.Controls.Add(this.btnBinanceSubscribeKLine);
            this.groupBox1.Controls.Add(this.btnBinanceUnSubscribeTrade);
            this.groupBox1.Controls.Add(this.btnBinanceSubscribeTrade);
            this.groupBox1.Controls.Add(this.btnBinanceUnSubscribeAggregateTrade);
            this.groupBox1.Controls.Add(this.btnBinanceSubscribeAggregateTrade);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 224);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WebSocket API";
            // 
            // btnBinanceUnSubscribeAllMarketTicker
            // 
            this.btnBinanceUnSubscribeAllMarketTicker.Location = new System.Drawing.Point(185, 137);
            this.btnBinanceUnSubscribeAllMarketTicker.Name = "btnBinanceUnSubscribeAllMarketTicker";
            this.btnBinanceUnSubscribeAllMarketTicker.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceUnSubscribeAllMarketTicker.TabIndex = 13;
            this.btnBinanceUnSubscribeAllMarketTicker.Text = "UnSubscribe All Market Ticker";
            this.btnBinanceUnSubscribeAllMarketTicker.UseVisualStyleBackColor = true;
            this.btnBinanceUnSubscribeAllMarketTicker.Click += new System.EventHandler(this.btnBinanceUnSubscribeAllMarketTicker_Click);
            // 
            // btnBinanceSubscribeAllMarketTicker
            // 
            this.btnBinanceSubscribeAllMarketTicker.Location = new System.Drawing.Point(13, 137);
            this.btnBinanceSubscribeAllMarketTicker.Name = "btnBinanceSubscribeAllMarketTicker";
            this.btnBinanceSubscribeAllMarketTicker.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceSubscribeAllMarketTicker.TabIndex = 12;
            this.btnBinanceSubscribeAllMarketTicker.Text = "Subscribe All Market Ticker";
            this.btnBinanceSubscribeAllMarketTicker.UseVisualStyleBackColor = true;
            this.btnBinanceSubscribeAllMarketTicker.Click += new System.EventHandler(this.btnBinanceSubscribeAllMarketTicker_Click);
            // 
            // btnBinanceUnSubscribeDiffDepth
            // 
            this.btnBinanceUnSubscribeDiffDepth.Location = new System.Drawing.Point(185, 195);
            this.btnBinanceUnSubscribeDiffDepth.Name = "btnBinanceUnSubscribeDiffDepth";
            this.btnBinanceUnSubscribeDiffDepth.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceUnSubscribeDiffDepth.TabIndex = 11;
            this.btnBinanceUnSubscribeDiffDepth.Text = "UnSubscribe Diff Depth";
            this.btnBinanceUnSubscribeDiffDepth.UseVisualStyleBackColor = true;
            this.btnBinanceUnSubscribeDiffDepth.Click += new System.EventHandler(this.btnBinanceUnSubscribeDiffDepth_Click);
            // 
            // btnBinanceSubscribeDiffDepth
            // 
            this.btnBinanceSubscribeDiffDepth.Location = new System.Drawing.Point(13, 195);
            this.btnBinanceSubscribeDiffDepth.Name = "btnBinanceSubscribeDiffDepth";
            this.btnBinanceSubscribeDiffDepth.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceSubscribeDiffDepth.TabIndex = 10;
            this.btnBinanceSubscribeDiffDepth.Text = "Subscribe Diff Depth";
            this.btnBinanceSubscribeDiffDepth.UseVisualStyleBackColor = true;
            this.btnBinanceSubscribeDiffDepth.Click += new System.EventHandler(this.btnBinanceSubscribeDiffDepth_Click);
            // 
            // btnBinanceUnSubscribePartialBook
            // 
            this.btnBinanceUnSubscribePartialBook.Location = new System.Drawing.Point(185, 166);
            this.btnBinanceUnSubscribePartialBook.Name = "btnBinanceUnSubscribePartialBook";
            this.btnBinanceUnSubscribePartialBook.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceUnSubscribePartialBook.TabIndex = 9;
            this.btnBinanceUnSubscribePartialBook.Text = "UnSubscribe Partial Book Depth";
            this.btnBinanceUnSubscribePartialBook.UseVisualStyleBackColor = true;
            this.btnBinanceUnSubscribePartialBook.Click += new System.EventHandler(this.btnBinanceUnSubscribePartialBook_Click);
            // 
            // btnBinanceSubscribePartialBook
            // 
            this.btnBinanceSubscribePartialBook.Location = new System.Drawing.Point(13, 166);
            this.btnBinanceSubscribePartialBook.Name = "btnBinanceSubscribePartialBook";
            this.btnBinanceSubscribePartialBook.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceSubscribePartialBook.TabIndex = 8;
            this.btnBinanceSubscribePartialBook.Text = "Subscribe Partial Book Depth";
            this.btnBinanceSubscribePartialBook.UseVisualStyleBackColor = true;
            this.btnBinanceSubscribePartialBook.Click += new System.EventHandler(this.btnBinanceSubscribePartialBook_Click);
            // 
            // btnBinanceUnSubscribeTicker
            // 
            this.btnBinanceUnSubscribeTicker.Location = new System.Drawing.Point(185, 107);
            this.btnBinanceUnSubscribeTicker.Name = "btnBinanceUnSubscribeTicker";
            this.btnBinanceUnSubscribeTicker.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceUnSubscribeTicker.TabIndex = 7;
            this.btnBinanceUnSubscribeTicker.Text = "UnSubscribe Ticker";
            this.btnBinanceUnSubscribeTicker.UseVisualStyleBackColor = true;
            this.btnBinanceUnSubscribeTicker.Click += new System.EventHandler(this.btnBinanceUnSubscribeTicker_Click);
            // 
            // btnBinanceSubscribeTicker
            // 
            this.btnBinanceSubscribeTicker.Location = new System.Drawing.Point(13, 107);
            this.btnBinanceSubscribeTicker.Name = "btnBinanceSubscribeTicker";
            this.btnBinanceSubscribeTicker.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceSubscribeTicker.TabIndex = 6;
            this.btnBinanceSubscribeTicker.Text = "Subscribe Ticker";
            this.btnBinanceSubscribeTicker.UseVisualStyleBackColor = true;
            this.btnBinanceSubscribeTicker.Click += new System.EventHandler(this.btnBinanceSubscribeTicker_Click);
            // 
            // btnBinanceUnSubscribeKLine
            // 
            this.btnBinanceUnSubscribeKLine.Location = new System.Drawing.Point(185, 78);
            this.btnBinanceUnSubscribeKLine.Name = "btnBinanceUnSubscribeKLine";
            this.btnBinanceUnSubscribeKLine.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceUnSubscribeKLine.TabIndex = 5;
            this.btnBinanceUnSubscribeKLine.Text = "UnSubscribe KLine";
            this.btnBinanceUnSubscribeKLine.UseVisualStyleBackColor = true;
            this.btnBinanceUnSubscribeKLine.Click += new System.EventHandler(this.btnBinanceUnSubscribeKLine_Click);
            // 
            // btnBinanceSubscribeKLine
            // 
            this.btnBinanceSubscribeKLine.Location = new System.Drawing.Point(13, 78);
            this.btnBinanceSubscribeKLine.Name = "btnBinanceSubscribeKLine";
            this.btnBinanceSubscribeKLine.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceSubscribeKLine.TabIndex = 4;
            this.btnBinanceSubscribeKLine.Text = "Subscribe KLine";
            this.btnBinanceSubscribeKLine.UseVisualStyleBackColor = true;
            this.btnBinanceSubscribeKLine.Click += new System.EventHandler(this.btnBinanceSubscribeKLine_Click);
            // 
            // btnBinanceUnSubscribeTrade
            // 
            this.btnBinanceUnSubscribeTrade.Location = new System.Drawing.Point(185, 48);
            this.btnBinanceUnSubscribeTrade.Name = "btnBinanceUnSubscribeTrade";
            this.btnBinanceUnSubscribeTrade.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceUnSubscribeTrade.TabIndex = 3;
            this.btnBinanceUnSubscribeTrade.Text = "UnSubscribe Trade";
            this.btnBinanceUnSubscribeTrade.UseVisualStyleBackColor = true;
            this.btnBinanceUnSubscribeTrade.Click += new System.EventHandler(this.btnBinanceUnSubscribeTrade_Click);
            // 
            // btnBinanceSubscribeTrade
            // 
            this.btnBinanceSubscribeTrade.Location = new System.Drawing.Point(13, 48);
            this.btnBinanceSubscribeTrade.Name = "btnBinanceSubscribeTrade";
            this.btnBinanceSubscribeTrade.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceSubscribeTrade.TabIndex = 2;
            this.btnBinanceSubscribeTrade.Text = "Subscribe Trade";
            this.btnBinanceSubscribeTrade.UseVisualStyleBackColor = true;
            this.btnBinanceSubscribeTrade.Click += new System.EventHandler(this.btnBinanceSubscribeTrade_Click);
            // 
            // btnBinanceUnSubscribeAggregateTrade
            // 
            this.btnBinanceUnSubscribeAggregateTrade.Location = new System.Drawing.Point(185, 19);
            this.btnBinanceUnSubscribeAggregateTrade.Name = "btnBinanceUnSubscribeAggregateTrade";
            this.btnBinanceUnSubscribeAggregateTrade.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceUnSubscribeAggregateTrade.TabIndex = 1;
            this.btnBinanceUnSubscribeAggregateTrade.Text = "UnSubscribe Aggregate Trade";
            this.btnBinanceUnSubscribeAggregateTrade.UseVisualStyleBackColor = true;
            this.btnBinanceUnSubscribeAggregateTrade.Click += new System.EventHandler(this.btnBinanceUnSubscribeAggregateTrade_Click);
            // 
            // btnBinanceSubscribeAggregateTrade
            // 
            this.btnBinanceSubscribeAggregateTrade.Location = new System.Drawing.Point(13, 19);
            this.btnBinanceSubscribeAggregateTrade.Name = "btnBinanceSubscribeAggregateTrade";
            this.btnBinanceSubscribeAggregateTrade.Size = new System.Drawing.Size(153, 23);
            this.btnBinanceSubscribeAggregateTrade.TabIndex = 0;
            this.btnBinanceSubscribeAggregateTrade.Text = "Subscribe Aggregate Trade";
            this.btnBinanceSubscribeAggregateTrade.UseVisualStyleBackColor = true;
            this.btnBinanceSubscribeAggregateTrade.Click += new System.EventHandler(this.btnBinanceSubscribeAggregateTrade_Click);
            // 
            // tabBinanceFutures
            // 
            this.tabBinanceFutures.Controls.Add(this.groupBox4);
            this.tabBinanceFutures.Controls.Add(this.optBINANCEFUTCOIN);
            this.tabBinanceFutures.Controls.Add(this.optBINANCEFUTUSDT);
            this.tabBinanceFutures.Controls.Add(this.groupBox3);
            this.tabBinanceFutures.Location = new System.Drawing.Point(4, 22);
            this.tabBinanceFutures.Name = "tabBinanceFutures";
            this.tabBinanceFutures.Padding = new System.Windows.Forms.Padding(3);
            this.tabBinanceFutures.Size = new System.Drawing.Size(787, 236);
            this.tabBinanceFutures.TabIndex = 1;
            this.tabBinanceFutures.Text = "Futures";
            this.tabBinanceFutures.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnBinanceFutOpenInterest);
            this.groupBox4.Controls.Add(this.btnFinanceFutFundingRateHistory);
            this.groupBox4.Controls.Add(this.btnBinanceFutAccountBalance);
            this.groupBox4.Controls.Add(this.btnBinanceFutAccountInformation);
            this.groupBox4.Controls.Add(this.btnBinanceFutOpenOrders);
            this.groupBox4.Controls.Add(this.btnBinanceFutAllOrders);
            this.groupBox4.Controls.Add(this.btnBinanceFutBookTicker);
            this.groupBox4.Controls.Add(this.btnBinanceFutPriceTicker);
            this.groupBox4.Controls.Add(this.btnBinanceFut24hrTicker);
            this.groupBox4.Controls.Add(this.btnFinanceFutMarkPrice);
            this.groupBox4.Controls.Add(this.btnBinanceFutKLines);
            this.groupBox4.Controls.Add(this.btnBinanceFutAggregateTrades);
            this.groupBox4.Controls.Add(this.btnBinanceFutHistoricalTrades);
            this.groupBox4.Controls.Add(this.btnBinanceFutTrades);
            this.groupBox4.Controls.Add(this.btnBinanceFutOrderBook);
            this.groupBox4.Controls.Add(this.btnBinanceFutExchangeInformation);
            this.groupBox4.Controls.Add(this.btnBinanceFutServerTime);
            this.groupBox4.Controls.Add(this.btnBinanceFutPing);
            this.groupBox4.Location = new System.Drawing.Point(421, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(365, 223);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "REST API";
            // 
            // btnBinanceFutOpenInterest
            // 
            this.btnBinanceFutOpenInterest.Location = new System.Drawing.Point(122, 133);
            this.btnBinanceFutOpenInterest.Name = "btnBinanceFutOpenInterest";
            this.btnBinanceFutOpenInterest.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutOpenInterest.TabIndex = 18;
            this.btnBinanceFutOpenInterest.Text = "Open Interest";
            this.btnBinanceFutOpenInterest.UseVisualStyleBackColor = true;
            this.btnBinanceFutOpenInterest.Click += new System.EventHandler(this.btnBinanceFutOpenInterest_Click);
            // 
            // btnFinanceFutFundingRateHistory
            // 
            this.btnFinanceFutFundingRateHistory.Location = new System.Drawing.Point(6, 133);
            this.btnFinanceFutFundingRateHistory.Name = "btnFinanceFutFundingRateHistory";
            this.btnFinanceFutFundingRateHistory.Size = new System.Drawing.Size(110, 23);
            this.btnFinanceFutFundingRateHistory.TabIndex = 17;
            this.btnFinanceFutFundingRateHistory.Text = "Funding Rate History";
            this.btnFinanceFutFundingRateHistory.UseVisualStyleBackColor = true;
            this.btnFinanceFutFundingRateHistory.Click += new System.EventHandler(this.btnFinanceFutFundingRateHistory_Click);
            // 
            // btnBinanceFutAccountBalance
            // 
            this.btnBinanceFutAccountBalance.Location = new System.Drawing.Point(122, 193);
            this.btnBinanceFutAccountBalance.Name = "btnBinanceFutAccountBalance";
            this.btnBinanceFutAccountBalance.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutAccountBalance.TabIndex = 16;
            this.btnBinanceFutAccountBalance.Text = "Account Trades";
            this.btnBinanceFutAccountBalance.UseVisualStyleBackColor = true;
            this.btnBinanceFutAccountBalance.Click += new System.EventHandler(this.btnBinanceFutAccountBalance_Click);
            // 
            // btnBinanceFutAccountInformation
            // 
            this.btnBinanceFutAccountInformation.Location = new System.Drawing.Point(6, 193);
            this.btnBinanceFutAccountInformation.Name = "btnBinanceFutAccountInformation";
            this.btnBinanceFutAccountInformation.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutAccountInformation.TabIndex = 15;
            this.btnBinanceFutAccountInformation.Text = "Account Information";
            this.btnBinanceFutAccountInformation.UseVisualStyleBackColor = true;
            this.btnBinanceFutAccountInformation.Click += new System.EventHandler(this.btnBinanceFutAccountInformation_Click);
            // 
            // btnBinanceFutOpenOrders
            // 
            this.btnBinanceFutOpenOrders.Location = new System.Drawing.Point(122, 165);
            this.btnBinanceFutOpenOrders.Name = "btnBinanceFutOpenOrders";
            this.btnBinanceFutOpenOrders.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutOpenOrders.TabIndex = 14;
            this.btnBinanceFutOpenOrders.Text = "Open Orders";
            this.btnBinanceFutOpenOrders.UseVisualStyleBackColor = true;
            this.btnBinanceFutOpenOrders.Click += new System.EventHandler(this.btnBinanceFutOpenOrders_Click);
            // 
            // btnBinanceFutAllOrders
            // 
            this.btnBinanceFutAllOrders.Location = new System.Drawing.Point(6, 165);
            this.btnBinanceFutAllOrders.Name = "btnBinanceFutAllOrders";
            this.btnBinanceFutAllOrders.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutAllOrders.TabIndex = 13;
            this.btnBinanceFutAllOrders.Text = "All Orders";
            this.btnBinanceFutAllOrders.UseVisualStyleBackColor = true;
            this.btnBinanceFutAllOrders.Click += new System.EventHandler(this.btnBinanceFutAllOrders_Click);
            // 
            // btnBinanceFutBookTicker
            // 
            this.btnBinanceFutBookTicker.Location = new System.Drawing.Point(238, 106);
            this.btnBinanceFutBookTicker.Name = "btnBinanceFutBookTicker";
            this.btnBinanceFutBookTicker.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutBookTicker.TabIndex = 12;
            this.btnBinanceFutBookTicker.Text = "Book Ticker";
            this.btnBinanceFutBookTicker.UseVisualStyleBackColor = true;
            this.btnBinanceFutBookTicker.Click += new System.EventHandler(this.btnBinanceFutBookTicker_Click);
            // 
            // btnBinanceFutPriceTicker
            // 
            this.btnBinanceFutPriceTicker.Location = new System.Drawing.Point(122, 106);
            this.btnBinanceFutPriceTicker.Name = "btnBinanceFutPriceTicker";
            this.btnBinanceFutPriceTicker.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutPriceTicker.TabIndex = 11;
            this.btnBinanceFutPriceTicker.Text = "Price Ticker";
            this.btnBinanceFutPriceTicker.UseVisualStyleBackColor = true;
            this.btnBinanceFutPriceTicker.Click += new System.EventHandler(this.btnBinanceFutPriceTicker_Click);
            // 
            // btnBinanceFut24hrTicker
            // 
            this.btnBinanceFut24hrTicker.Location = new System.Drawing.Point(6, 106);
            this.btnBinanceFut24hrTicker.Name = "btnBinanceFut24hrTicker";
            this.btnBinanceFut24hrTicker.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFut24hrTicker.TabIndex = 10;
            this.btnBinanceFut24hrTicker.Text = "24hr Ticker";
            this.btnBinanceFut24hrTicker.UseVisualStyleBackColor = true;
            this.btnBinanceFut24hrTicker.Click += new System.EventHandler(this.btnBinanceFut24hrTicker_Click);
            // 
            // btnFinanceFutMarkPrice
            // 
            this.btnFinanceFutMarkPrice.Location = new System.Drawing.Point(238, 76);
            this.btnFinanceFutMarkPrice.Name = "btnFinanceFutMarkPrice";
            this.btnFinanceFutMarkPrice.Size = new System.Drawing.Size(110, 23);
            this.btnFinanceFutMarkPrice.TabIndex = 9;
            this.btnFinanceFutMarkPrice.Text = "Mark Price";
            this.btnFinanceFutMarkPrice.UseVisualStyleBackColor = true;
            this.btnFinanceFutMarkPrice.Click += new System.EventHandler(this.btnFinanceFutMarkPrice_Click);
            // 
            // btnBinanceFutKLines
            // 
            this.btnBinanceFutKLines.Location = new System.Drawing.Point(122, 76);
            this.btnBinanceFutKLines.Name = "btnBinanceFutKLines";
            this.btnBinanceFutKLines.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutKLines.TabIndex = 8;
            this.btnBinanceFutKLines.Text = "KLines";
            this.btnBinanceFutKLines.UseVisualStyleBackColor = true;
            this.btnBinanceFutKLines.Click += new System.EventHandler(this.btnBinanceFutKLines_Click);
            // 
            // btnBinanceFutAggregateTrades
            // 
            this.btnBinanceFutAggregateTrades.Location = new System.Drawing.Point(6, 76);
            this.btnBinanceFutAggregateTrades.Name = "btnBinanceFutAggregateTrades";
            this.btnBinanceFutAggregateTrades.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutAggregateTrades.TabIndex = 7;
            this.btnBinanceFutAggregateTrades.Text = "Agg Trades";
            this.btnBinanceFutAggregateTrades.UseVisualStyleBackColor = true;
            this.btnBinanceFutAggregateTrades.Click += new System.EventHandler(this.btnBinanceFutAggregateTrades_Click);
            // 
            // btnBinanceFutHistoricalTrades
            // 
            this.btnBinanceFutHistoricalTrades.Location = new System.Drawing.Point(238, 47);
            this.btnBinanceFutHistoricalTrades.Name = "btnBinanceFutHistoricalTrades";
            this.btnBinanceFutHistoricalTrades.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutHistoricalTrades.TabIndex = 6;
            this.btnBinanceFutHistoricalTrades.Text = "Historical Trades";
            this.btnBinanceFutHistoricalTrades.UseVisualStyleBackColor = true;
            this.btnBinanceFutHistoricalTrades.Click += new System.EventHandler(this.btnBinanceFutHistoricalTrades_Click);
            // 
            // btnBinanceFutTrades
            // 
            this.btnBinanceFutTrades.Location = new System.Drawing.Point(122, 47);
            this.btnBinanceFutTrades.Name = "btnBinanceFutTrades";
            this.btnBinanceFutTrades.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutTrades.TabIndex = 5;
            this.btnBinanceFutTrades.Text = "Trades";
            this.btnBinanceFutTrades.UseVisualStyleBackColor = true;
            this.btnBinanceFutTrades.Click += new System.EventHandler(this.btnBinanceFutTrades_Click);
            // 
            // btnBinanceFutOrderBook
            // 
            this.btnBinanceFutOrderBook.Location = new System.Drawing.Point(6, 47);
            this.btnBinanceFutOrderBook.Name = "btnBinanceFutOrderBook";
            this.btnBinanceFutOrderBook.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutOrderBook.TabIndex = 4;
            this.btnBinanceFutOrderBook.Text = "Order Book";
            this.btnBinanceFutOrderBook.UseVisualStyleBackColor = true;
            this.btnBinanceFutOrderBook.Click += new System.EventHandler(this.btnBinanceFutOrderBook_Click);
            // 
            // btnBinanceFutExchangeInformation
            // 
            this.btnBinanceFutExchangeInformation.Location = new System.Drawing.Point(238, 19);
            this.btnBinanceFutExchangeInformation.Name = "btnBinanceFutExchangeInformation";
            this.btnBinanceFutExchangeInformation.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutExchangeInformation.TabIndex = 3;
            this.btnBinanceFutExchangeInformation.Text = "Exchange Information";
            this.btnBinanceFutExchangeInformation.UseVisualStyleBackColor = true;
            this.btnBinanceFutExchangeInformation.Click += new System.EventHandler(this.btnBinanceFutExchangeInformation_Click);
            // 
            // btnBinanceFutServerTime
            // 
            this.btnBinanceFutServerTime.Location = new System.Drawing.Point(122, 19);
            this.btnBinanceFutServerTime.Name = "btnBinanceFutServerTime";
            this.btnBinanceFutServerTime.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutServerTime.TabIndex = 2;
            this.btnBinanceFutServerTime.Text = "Server Time";
            this.btnBinanceFutServerTime.UseVisualStyleBackColor = true;
            this.btnBinanceFutServerTime.Click += new System.EventHandler(this.btnBinanceFutServerTime_Click);
            // 
            // btnBinanceFutPing
            // 
            this.btnBinanceFutPing.Location = new System.Drawing.Point(6, 19);
            this.btnBinanceFutPing.Name = "btnBinanceFutPing";
            this.btnBinanceFutPing.Size = new System.Drawing.Size(110, 23);
            this.btnBinanceFutPing.TabIndex = 1;
            this.btnBinanceFutPing.Text = "Ping";
            this.btnBinanceFutPing.UseVisualStyleBackColor = true;
            this.btnBinanceFutPing.Click += new System.EventHandler(this.btnBinanceFutPing_Click);
            // 
            // optBINANCEFUTCOIN
            // 
            this.optBINANCEFUTCOIN.AutoSize = true;
            this.optBINANCEFUTCOIN.Location = new System.Drawing.Point(9, 54);
            this.optBINANCEFUTCOIN.Name = "optBINANCEFUTCOIN";
            this.optBINANCEFUTCOIN.Size = new System.Drawing.Size(51, 17);
            this.optBINANCEFUTCOIN.TabIndex = 3;
            this.optBINANCEFUTCOIN.Text = "COIN";
            this.optBINANCEFUTCOIN.UseVisualStyleBackColor = true;
            this.optBINANCEFUTCOIN.CheckedChanged += new System.EventHandler(this.optBINANCEFUTCOIN_CheckedChanged);
            // 
            // optBINANCEFUTUSDT
            // 
            this.optBINANCEFUTUSDT.AutoSize = true;
            this.optBINANCEFUTUSDT.Checked = true;
            this.optBINANCEFUTUSDT.Location = new System.Drawing.Point(9, 16);
            this.optBINANCEFUTUSDT.Name = "optBINANCEFUTUSDT";
            this.optBINANCEFUTUSDT.Size = new System.Drawing.Size(55, 17);
            this.optBINANCEFUTUSDT.TabIndex = 2;
            this.optBINANCEFUTUSDT.TabStop = true;
            this.optBINANCEFUTUSDT.Text = "USDT";
            this.optBINANCEFUTUSDT.UseVisualStyleBackColor = true;
            this.optBINANCEFUTUSDT.CheckedChanged += new System.EventHandler(this.optBINANCEFUTUSDT_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnBinFutUnSubsAllMarketTicker);
            this.groupBox3.Controls.Add(this.btnBinFutSubsAllMarketTicker);
            this.groupBox3.Controls.Add(this.btnBinFutUnSubsDiffDepth);
            this.groupBox3.Controls.Add(this.btnBinFutSubsDiffDepth);
            this.groupBox3.Controls.Add(this.btnBinFutUnSubsPartialBookDepth);
            this.groupBox3.Controls.Add(this.btnBinFutSubsPartialBookDepth);
            this.groupBox3.Controls.Add(this.btnBinFutUnSubsTicker);
            this.groupBox3.Controls.Add(this.btnBinFutSubsTicker);
            this.groupBox3.Controls.Add(this.btnBinFutUnSubsKLine);
            this.groupBox3.Controls.Add(this.btnBinFutSubsKLine);
            this.groupBox3.Controls.Add(this.btnBinFutUnSubsMarkPrice);
            this.groupBox3.Controls.Add(this.btnBinFutSubsMarkPrice);
            this.groupBox3.Controls.Add(this.btnBinFutUnSubsAggregateTrade);
            this.groupBox3.Controls.Add(this.btnBinFutSubsAggregateTrade);
            this.groupBox3.Location = new System.Drawing.Point(71, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(344, 224);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "WebSocket API";
            // 
            // btnBinFutUnSubsAllMarketTicker
            // 
            this.btnBinFutUnSubsAllMarketTicker.Location = new System.Drawing.Point(185, 137);
            this.btnBinFutUnSubsAllMarketTicker.Name = "btnBinFutUnSubsAllMarketTicker";
            this.btnBinFutUnSubsAllMarketTicker.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutUnSubsAllMarketTicker.TabIndex = 13;
            this.btnBinFutUnSubsAllMarketTicker.Text = "UnSubscribe All Market Ticker";
            this.btnBinFutUnSubsAllMarketTicker.UseVisualStyleBackColor = true;
            this.btnBinFutUnSubsAllMarketTicker.Click += new System.EventHandler(this.btnBinFutUnSubsAllMarketTicker_Click);
            // 
            // btnBinFutSubsAllMarketTicker
            // 
            this.btnBinFutSubsAllMarketTicker.Location = new System.Drawing.Point(13, 137);
            this.btnBinFutSubsAllMarketTicker.Name = "btnBinFutSubsAllMarketTicker";
            this.btnBinFutSubsAllMarketTicker.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutSubsAllMarketTicker.TabIndex = 12;
            this.btnBinFutSubsAllMarketTicker.Text = "Subscribe All Market Ticker";
            this.btnBinFutSubsAllMarketTicker.UseVisualStyleBackColor = true;
            this.btnBinFutSubsAllMarketTicker.Click += new System.EventHandler(this.btnBinFutSubsAllMarketTicker_Click);
            // 
            // btnBinFutUnSubsDiffDepth
            // 
            this.btnBinFutUnSubsDiffDepth.Location = new System.Drawing.Point(185, 195);
            this.btnBinFutUnSubsDiffDepth.Name = "btnBinFutUnSubsDiffDepth";
            this.btnBinFutUnSubsDiffDepth.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutUnSubsDiffDepth.TabIndex = 11;
            this.btnBinFutUnSubsDiffDepth.Text = "UnSubscribe Diff Depth";
            this.btnBinFutUnSubsDiffDepth.UseVisualStyleBackColor = true;
            this.btnBinFutUnSubsDiffDepth.Click += new System.EventHandler(this.btnBinFutUnSubsDiffDepth_Click);
            // 
            // btnBinFutSubsDiffDepth
            // 
            this.btnBinFutSubsDiffDepth.Location = new System.Drawing.Point(13, 195);
            this.btnBinFutSubsDiffDepth.Name = "btnBinFutSubsDiffDepth";
            this.btnBinFutSubsDiffDepth.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutSubsDiffDepth.TabIndex = 10;
            this.btnBinFutSubsDiffDepth.Text = "Subscribe Diff Depth";
            this.btnBinFutSubsDiffDepth.UseVisualStyleBackColor = true;
            this.btnBinFutSubsDiffDepth.Click += new System.EventHandler(this.btnBinFutSubsDiffDepth_Click);
            // 
            // btnBinFutUnSubsPartialBookDepth
            // 
            this.btnBinFutUnSubsPartialBookDepth.Location = new System.Drawing.Point(185, 166);
            this.btnBinFutUnSubsPartialBookDepth.Name = "btnBinFutUnSubsPartialBookDepth";
            this.btnBinFutUnSubsPartialBookDepth.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutUnSubsPartialBookDepth.TabIndex = 9;
            this.btnBinFutUnSubsPartialBookDepth.Text = "UnSubscribe Partial Book Depth";
            this.btnBinFutUnSubsPartialBookDepth.UseVisualStyleBackColor = true;
            this.btnBinFutUnSubsPartialBookDepth.Click += new System.EventHandler(this.btnBinFutUnSubsPartialBookDepth_Click);
            // 
            // btnBinFutSubsPartialBookDepth
            // 
            this.btnBinFutSubsPartialBookDepth.Location = new System.Drawing.Point(13, 166);
            this.btnBinFutSubsPartialBookDepth.Name = "btnBinFutSubsPartialBookDepth";
            this.btnBinFutSubsPartialBookDepth.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutSubsPartialBookDepth.TabIndex = 8;
            this.btnBinFutSubsPartialBookDepth.Text = "Subscribe Partial Book Depth";
            this.btnBinFutSubsPartialBookDepth.UseVisualStyleBackColor = true;
            this.btnBinFutSubsPartialBookDepth.Click += new System.EventHandler(this.btnBinFutSubsPartialBookDepth_Click);
            // 
            // btnBinFutUnSubsTicker
            // 
            this.btnBinFutUnSubsTicker.Location = new System.Drawing.Point(185, 107);
            this.btnBinFutUnSubsTicker.Name = "btnBinFutUnSubsTicker";
            this.btnBinFutUnSubsTicker.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutUnSubsTicker.TabIndex = 7;
            this.btnBinFutUnSubsTicker.Text = "UnSubscribe Ticker";
            this.btnBinFutUnSubsTicker.UseVisualStyleBackColor = true;
            this.btnBinFutUnSubsTicker.Click += new System.EventHandler(this.btnBinFutUnSubsTicker_Click);
            // 
            // btnBinFutSubsTicker
            // 
            this.btnBinFutSubsTicker.Location = new System.Drawing.Point(13, 107);
            this.btnBinFutSubsTicker.Name = "btnBinFutSubsTicker";
            this.btnBinFutSubsTicker.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutSubsTicker.TabIndex = 6;
            this.btnBinFutSubsTicker.Text = "Subscribe Ticker";
            this.btnBinFutSubsTicker.UseVisualStyleBackColor = true;
            this.btnBinFutSubsTicker.Click += new System.EventHandler(this.btnBinFutSubsTicker_Click);
            // 
            // btnBinFutUnSubsKLine
            // 
            this.btnBinFutUnSubsKLine.Location = new System.Drawing.Point(185, 78);
            this.btnBinFutUnSubsKLine.Name = "btnBinFutUnSubsKLine";
            this.btnBinFutUnSubsKLine.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutUnSubsKLine.TabIndex = 5;
            this.btnBinFutUnSubsKLine.Text = "UnSubscribe KLine";
            this.btnBinFutUnSubsKLine.UseVisualStyleBackColor = true;
            this.btnBinFutUnSubsKLine.Click += new System.EventHandler(this.btnBinFutUnSubsKLine_Click);
            // 
            // btnBinFutSubsKLine
            // 
            this.btnBinFutSubsKLine.Location = new System.Drawing.Point(13, 78);
            this.btnBinFutSubsKLine.Name = "btnBinFutSubsKLine";
            this.btnBinFutSubsKLine.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutSubsKLine.TabIndex = 4;
            this.btnBinFutSubsKLine.Text = "Subscribe KLine";
            this.btnBinFutSubsKLine.UseVisualStyleBackColor = true;
            this.btnBinFutSubsKLine.Click += new System.EventHandler(this.btnBinFutSubsKLine_Click);
            // 
            // btnBinFutUnSubsMarkPrice
            // 
            this.btnBinFutUnSubsMarkPrice.Location = new System.Drawing.Point(185, 48);
            this.btnBinFutUnSubsMarkPrice.Name = "btnBinFutUnSubsMarkPrice";
            this.btnBinFutUnSubsMarkPrice.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutUnSubsMarkPrice.TabIndex = 3;
            this.btnBinFutUnSubsMarkPrice.Text = "UnSubscribe Mark Price";
            this.btnBinFutUnSubsMarkPrice.UseVisualStyleBackColor = true;
            this.btnBinFutUnSubsMarkPrice.Click += new System.EventHandler(this.btnBinFutUnSubsMarkPrice_Click);
            // 
            // btnBinFutSubsMarkPrice
            // 
            this.btnBinFutSubsMarkPrice.Location = new System.Drawing.Point(13, 48);
            this.btnBinFutSubsMarkPrice.Name = "btnBinFutSubsMarkPrice";
            this.btnBinFutSubsMarkPrice.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutSubsMarkPrice.TabIndex = 2;
            this.btnBinFutSubsMarkPrice.Text = "Subscribe Mark Price";
            this.btnBinFutSubsMarkPrice.UseVisualStyleBackColor = true;
            this.btnBinFutSubsMarkPrice.Click += new System.EventHandler(this.btnBinFutSubsMarkPrice_Click);
            // 
            // btnBinFutUnSubsAggregateTrade
            // 
            this.btnBinFutUnSubsAggregateTrade.Location = new System.Drawing.Point(185, 19);
            this.btnBinFutUnSubsAggregateTrade.Name = "btnBinFutUnSubsAggregateTrade";
            this.btnBinFutUnSubsAggregateTrade.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutUnSubsAggregateTrade.TabIndex = 1;
            this.btnBinFutUnSubsAggregateTrade.Text = "UnSubscribe Aggregate Trade";
            this.btnBinFutUnSubsAggregateTrade.UseVisualStyleBackColor = true;
            this.btnBinFutUnSubsAggregateTrade.Click += new System.EventHandler(this.btnBinFutUnSubsAggregateTrade_Click);
            // 
            // btnBinFutSubsAggregateTrade
            // 
            this.btnBinFutSubsAggregateTrade.Location = new System.Drawing.Point(13, 19);
            this.btnBinFutSubsAggregateTrade.Name = "btnBinFutSubsAggregateTrade";
            this.btnBinFutSubsAggregateTrade.Size = new System.Drawing.Size(153, 23);
            this.btnBinFutSubsAggregateTrade.TabIndex = 0;
            this.btnBinFutSubsAggregateTrade.Text = "Subscribe Aggregate Trade";
            this.btnBinFutSubsAggregateTrade.UseVisualStyleBackColor = true;
            this.btnBinFutSubsAggregateTrade.Click += new System.EventHandler(this.btnBinFutSubsAggregateTrade_Click);
            // 
            // Log
            // 
            this.Log.Location = new System.Drawing.Point(12, 553);
            this.Log.Name = "Log";
            this.Log.Size = new System.Drawing.Size(808, 254);
            this.Log.TabIndex = 5;
            this.Log.Text = "";
            // 
            // chkBinanceUS
            // 
            this.chkBinanceUS.AutoSize = true;
            this.chkBinanceUS.Location = new System.Drawing.Point(630, 41);
            this.chkBinanceUS.Name = "chkBinanceUS";
            this.chkBinanceUS.Size = new System.Drawing.Size(80, 17);
            this.chkBinanceUS.TabIndex = 10;
            this.chkBinanceUS.Text = "BinanceUS";
            this.chkBinanceUS.UseVisualStyleBackColor = true;
            this.chkBinanceUS.CheckedChanged += new System.EventHandler(this.chkBinanceUS_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 819);
            this.Controls.Add(this.Log);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WebSocket Client";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabWebSocket.ResumeLayout(false);
            this.tabWebSocket.PerformLayout();
            this.tabMQTT.ResumeLayout(false);
            this.tabMQTT.PerformLayout();
            this.tabSocketIO.ResumeLayout(false);
            this.tabSocketIO.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabBinanceStocksFutures.ResumeLayout(false);
            this.tabBinanceStocks.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabBinanceFutures.ResumeLayout(false);
            this.tabBinanceFutures.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
