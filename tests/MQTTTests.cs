/*
 * Drives the MQTT client protocol against brokers reached by host and port, comparing logged
 * events with expected sequences. NewMQTT attaches every handler before setting Client. Protocol
 * events are logged with a leading #, and delivered messages as "topic: text", so tests can filter
 * out the # lines and keep only delivered messages.
 */
using System.Collections.Generic;
using System.Linq;
using ixveno.obriRel;
using Xunit;

namespace ixvenoobriRel.Tests
{
    /// <summary>
    /// The MQTT tab's protocol hooked onto the shared client, against the played broker.
    /// </summary>
    public class MQTTTests
    {
        private static TsgcWSPClient_MQTT NewMQTT(TsgcWebSocketClient client, List<string> log)
        {
            TsgcWSPClient_MQTT mqtt = new TsgcWSPClient_MQTT();
            // Forces the client identifier to form1. The connect handler logs the identifier the
            // broker assigns, which the tests expect to be form1.
            mqtt.OnMQTTBeforeConnect += (TsgcWSConnection c, ref bool clean, ref string id) => { id = "form1"; };
            mqtt.OnMQTTConnect += (c, s, code, name, props) => log.Add("#MQTT Connect " + props.AssignedClientIdentifier);
            // Only the first reason code of each subscribe or unsubscribe reply is logged.
            mqtt.OnMQTTSubscribe += (c, id, codes, props) => log.Add("#Subscribe: " + codes.Items[0].ReasonCode);
            mqtt.OnMQTTUnSubscribe += (c, id, codes, props) => log.Add("#UnSubscribe: " + codes.Items[0].ReasonName);
            mqtt.OnMQTTPublish += (c, topic, text, props) => log.Add(topic + ": " + text);
            mqtt.OnMQTTPubAck += (c, id, code, name, props) => log.Add("#PubAck");
            mqtt.OnMQTTPubRec += (c, id, code, name, props) => log.Add("#PubRec");
            mqtt.OnMQTTPubComp += (c, id, code, name, props) => log.Add("#PubComp");
            mqtt.OnMQTTPing += (c) => log.Add("#ping");
            mqtt.OnMQTTDisconnect += (c, code, name, props) => log.Add("#disconnected");
            mqtt.Client = client;
            return mqtt;
        }

        [Fact]
        public void TabJob_ConnectSubscribePublishUnsubscribePingStop()
        {
            List<string> log = new List<string>();
            TsgcWebSocketClient client = new TsgcWebSocketClient { Host = "127.0.0.1", Port = 1883 };
            TsgcWSPClient_MQTT mqtt = NewMQTT(client, log);
            mqtt.MQTTVersion = TwsMQTTVersion.mqtt5;
            client.Active = true;
            mqtt.Subscribe("a/b");
            // A QoS 0 publish gets no acknowledgment, QoS 1 adds PubAck, and QoS 2 adds PubRec
            // then PubComp. Each of these is logged before the message comes back through the
            // subscription.
            mqtt.Publish("a/b", "q0", TmqttQoS.mtqsAtMostOnce, false);
            mqtt.Publish("a/b", "q1", TmqttQoS.mtqsAtLeastOnce, false);
            mqtt.Publish("a/b", "q2", TmqttQoS.mtqsExactlyOnce, false);
            mqtt.Ping();
            mqtt.UnSubscribe("a/b");
            // Published after UnSubscribe, so "gone" never appears in the log.
            mqtt.Publish("a/b", "gone", TmqttQoS.mtqsAtMostOnce, false);
            client.Active = false;

            Assert.Equal(new[] { "#MQTT Connect form1", "#Subscribe: 1", "a/b: q0", "#PubAck", "a/b: q1",
                "#PubRec", "#PubComp", "a/b: q2", "#ping", "#UnSubscribe: Success", "#disconnected" }, log);
        }

        [Fact]
        public void Broker_MatchesWildcardsAndKeepsRetainedMessagesPerBroker()
        {
            List<string> first = new List<string>(), second = new List<string>();
            TsgcWebSocketClient c1 = new TsgcWebSocketClient { Host = "broker.test", Port = 1884 };
            TsgcWebSocketClient c2 = new TsgcWebSocketClient { Host = "broker.test", Port = 1884 };
            TsgcWSPClient_MQTT m1 = NewMQTT(c1, first), m2 = NewMQTT(c2, second);
            c1.Active = true;
            c2.Active = true;
            // + matches exactly one topic level and # any remaining levels. The first client
            // therefore gets home/kitchen/temp but not home/kitchen/light, and it gets office/a/b.
            m1.Subscribe("home/+/temp");
            m1.Subscribe("office/#");
            m2.Publish("home/kitchen/temp", "21", TmqttQoS.mtqsAtMostOnce, false);
            m2.Publish("home/kitchen/light", "on", TmqttQoS.mtqsAtMostOnce, false);
            // Published with retain set before the second client subscribes, so that client still
            // receives it once it subscribes to a matching filter.
            m2.Publish("office/a/b", "x", TmqttQoS.mtqsAtMostOnce, true);
            m2.Subscribe("office/+/b");
            c1.Active = false;
            c2.Active = false;

            // Lines starting with # are protocol events, filtered out so only delivered messages
            // are compared.
            Assert.Equal(new[] { "home/kitchen/temp: 21", "office/a/b: x" }, first.Where(l => !l.StartsWith("#")));
            Assert.Equal(new[] { "office/a/b: x" }, second.Where(l => !l.StartsWith("#")));
        }

        [Fact]
        public void DetachedProtocol_TakesNoPartInTheNextConnection()
        {
            List<string> log = new List<string>();
            TsgcWebSocketClient client = new TsgcWebSocketClient();
            TsgcWSPClient_MQTT mqtt = NewMQTT(client, log);
            client.Active = true;
            client.Active = false;
            Assert.Equal(new[] { "#MQTT Connect form1", "#disconnected" }, log);
            log.Clear();
            // Setting Client to null detaches the protocol, so the next connect and disconnect of
            // the same client raise none of its events.
            mqtt.Client = null;
            client.Active = true;
            client.Active = false;
            Assert.Empty(log);
        }

        [Fact]
        public void PublishAndWait_IsTrueOnlyWhileConnected()
        {
            List<string> log = new List<string>();
            TsgcWebSocketClient client = new TsgcWebSocketClient();
            TsgcWSPClient_MQTT mqtt = NewMQTT(client, log);
            client.Active = true;
            Assert.True(mqtt.PublishAndWait("t", "x", TmqttQoS.mtqsAtLeastOnce));
            // Disconnecting through the protocol also deactivates the client, after which
            // PublishAndWait returns false.
            mqtt.Disconnect(0);
            Assert.False(client.Active);
            Assert.False(mqtt.PublishAndWait("t", "x", TmqttQoS.mtqsAtLeastOnce));
        }
    }
}
