/*
 * Checks the helper rules that the engine texts depend on: splitting key/value text, Base64 over
 * UTF-8, parsing enums from names or numbers, and joining list texts.
 */
using System;
using System.Collections.Generic;
using ixveno.obriRel;
using Xunit;

namespace ixvenoobriRel.Tests
{
    /// <summary>
    /// The key/value, Base64 and options-text rules that every engine text rests on.
    /// </summary>
    public class HelpersTests
    {
        [Fact]
        public void GetDictionary_SplitsPairsAndKeepsValuesWithDotsAndColons()
        {
            // Values may hold colons and a minus sign as they stand. A key with nothing after the
            // pair delimiter still counts, with an empty value.
            string text = "Socket.IP" + Const.CS_DELIMITER_KEYPAIR + "::1" + Const.CS_DELIMITER_CHAR +
                "Socket.Port" + Const.CS_DELIMITER_KEYPAIR + "-5" + Const.CS_DELIMITER_CHAR +
                "Empty" + Const.CS_DELIMITER_KEYPAIR;
            Dictionary<string, string> d = Helpers.GetDictionary(text);
            Assert.Equal("::1", d["Socket.IP"]);
            Assert.Equal("-5", d["Socket.Port"]);
            Assert.Equal("", d["Empty"]);
            // A missing key is simply absent, and null text gives an empty dictionary rather than
            // an exception.
            Assert.Throws<KeyNotFoundException>(() => d["Socket.Guid"]);
            Assert.Empty(Helpers.GetDictionary(null));
        }

        [Fact]
        public void Base64_RoundTripsUtf8AndNeverHoldsADelimiter()
        {
            string text = "ñandú " + Const.CS_DELIMITER_CHAR + " €";
            string encoded = Helpers.Base64Encode(text);
            // The encoded text holds neither delimiter, which lets a Base64 value carry delimiters
            // inside a key/value text.
            Assert.DoesNotContain(Const.CS_DELIMITER_CHAR, encoded, StringComparison.Ordinal);
            Assert.DoesNotContain(Const.CS_DELIMITER_KEYPAIR, encoded, StringComparison.Ordinal);
            Assert.Equal(text, Helpers.Base64Decode(encoded));
            Assert.Equal("", Helpers.Base64Decode(""));
            Assert.Equal("", Helpers.Base64Encode(null));
        }

        [Fact]
        public void TryParse_ReadsNameOrNumberAndFallsBackToDefault()
        {
            TmqttQoS q;
            Assert.True(Helpers.TryParse("mtqsExactlyOnce", out q));
            Assert.Equal(TmqttQoS.mtqsExactlyOnce, q);
            // A number is read as the enum value it equals, so "1" gives mtqsAtLeastOnce.
            Assert.True(Helpers.TryParse("1", out q));
            Assert.Equal(TmqttQoS.mtqsAtLeastOnce, q);
            Assert.False(Helpers.TryParse("nonsense", out q));
            Assert.Equal(default(TmqttQoS), q);
        }

        [Fact]
        public void ArrayListText_EndsEveryLineSoTextsJoin()
        {
            TsgcArrayList a = new TsgcArrayList { "[A]", "x=1" };
            TsgcArrayList b = new TsgcArrayList { "[B]" };
            // Text ends even the last line with CRLF, so two texts concatenate into separate
            // lines.
            Assert.Equal("[A]\r\nx=1\r\n[B]\r\n", a.Text() + b.Text());
        }
    }
}
