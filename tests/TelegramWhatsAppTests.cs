/*
 * Exercises the Telegram client through its login, message, chat and invoice calls, and the
 * WhatsApp client through its send calls and webhook server, judging each run by the ordered list
 * of strings its event handlers append. Telegram tests activate the client, which walks through
 * the authorization states and asks for a code through a ref parameter; the sends that follow come
 * back as update events. On the WhatsApp side, a send returns its reply even without the server,
 * but status and received-message events are logged only after StartServer has run and the
 * subscription was accepted. Two tests use neNoSync to show that a throwing handler is reported
 * once and not again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ixveno.obriRel;
using Xunit;

namespace ixvenoobriRel.Tests
{
    /// <summary>
    /// The Telegram and WhatsApp clients against the services the stand-in
    /// plays.
    /// </summary>
    public class TelegramWhatsAppTests
    {
        /// <summary>
        /// Builds a phone-login client whose code handler records that it was asked and answers
        /// with the given code, and whose status and exception handlers write into the shared list;
        /// an empty code leaves the login unfinished.
        /// </summary>
        private static TsgcTDLib_Telegram NewTelegram(List<string> log, string code)
        {
            TsgcTDLib_Telegram telegram = new TsgcTDLib_Telegram();
            telegram.Telegram.PhoneNumber = "34600000001";
            // The handler takes the code by ref, and C# requires a lambda with a ref parameter to
            // spell out its parameter types.
            telegram.OnAuthenticationCode += (TsgcTDLib_Telegram s, ref string c) => { log.Add("code asked"); c = code; };
            telegram.OnAuthorizationStatus += (s, status) => log.Add(status);
            telegram.OnException += (s, e) => log.Add("exception " + e.Message);
            return telegram;
        }

        [Fact]
        public void Telegram_PhoneLoginThenMessagesAndChats()
        {
            List<string> log = new List<string>();
            TsgcTDLib_Telegram telegram = NewTelegram(log, "12345");
            telegram.OnMessageText += (s, m) => log.Add("text " + m.ChatId + " " + m.MessageId + " " + m.Text);
            telegram.OnMessageDocument += (s, m) => log.Add("document " + m.FileName + " " + m.Size);
            telegram.OnNewChat += (s, c) => log.Add("chat " + c.ChatId + " " + c.Title);
            // New-message and new-chat updates already reach their typed handlers, so OnEvent logs
            // only the other named events, here the chats list.
            telegram.OnEvent += (s, name, text) => { if (name != "updateNewMessage" && name != "updateNewChat") log.Add(name + " " + text); };
            telegram.Active = true;
            // The file holds 8 characters, which the document handler reports as its size next to
            // the bare file name.
            string file = Path.Combine(Path.GetTempPath(), "tg-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "12345678");
            telegram.SendTextMessage("42", "hi");
            telegram.SendDocumentMessage("42", file);
            // A private chat with user 7 is reported as a new chat with id 7 and title User 7.
            telegram.CreatePrivateChat(7);
            telegram.GetChats();
            // Active is read before deactivation so it can be compared with the value afterwards.
            bool active = telegram.Active;
            telegram.Active = false;

            // The code is asked for between the code-wait and ready states; the first sent text
            // gets message id 1 in chat 42, and deactivation adds the logging-out and closed
            // states.
            Assert.Equal(new[] { "authorizationStateWaitTdlibParameters", "authorizationStateWaitPhoneNumber", "authorizationStateWaitCode",
                "code asked", "authorizationStateReady", "text 42 1 hi", "document " + Path.GetFileName(file) + " 8", "chat 7 User 7",
                "chats {\"@type\":\"chats\",\"total_count\":1,\"chat_ids\":[\"7\"]}", "authorizationStateLoggingOut",
                "authorizationStateClosed" }, log);
            Assert.Equal(new[] { true, false }, new[] { active, telegram.Active });
        }

        [Fact]
        public void Telegram_WithoutACodeStaysLoggedOutAndRefusesSends()
        {
            List<string> log = new List<string>();
            // An empty code makes login fail with PHONE_CODE_EMPTY and leaves the client
            // unauthorized, so the later send is refused through OnException rather than by a
            // thrown exception.
            TsgcTDLib_Telegram telegram = NewTelegram(log, "");
            telegram.Active = true;
            telegram.SendTextMessage("42", "hi");
            Assert.Equal(new[] { "authorizationStateWaitTdlibParameters", "authorizationStateWaitPhoneNumber", "authorizationStateWaitCode",
                "code asked", "exception PHONE_CODE_EMPTY", "exception Unauthorized: the client is not logged in" }, log);

            // An exception handler that throws on the calling thread is called once, not again for its own failure.
            log.Clear();
            telegram.NotifyEvents = TwsNotifyEvent.neNoSync;
            // The logging handler was added first, so the multicast delegate runs it before this
            // throwing one, and the log still ends up with exactly one entry.
            telegram.OnException += (s, e) => throw new InvalidOperationException("handler failed");
            telegram.SendTextMessage("42", "hi");
            Assert.Equal(new[] { "exception Unauthorized: the client is not logged in" }, log);
        }

        [Fact]
        public void Telegram_UpdatesCarryKeyboardsAndInvoiceAndBeforeReadEventCanStopThem()
        {
            List<string> log = new List<string>();
            TsgcTDLib_Telegram telegram = new TsgcTDLib_Telegram();
            // This login uses a bot token, so no code handler is attached.
            telegram.Telegram.BotToken = "123456:token";
            telegram.OnEvent += (s, name, text) => log.Add(text);
            telegram.OnMessageText += (s, m) => log.Add("text " + m.Text);
            // Marking an event handled stops it before OnEvent and the typed handlers, so the
            // secret text reaches neither of them.
            telegram.OnBeforeReadEvent += (TsgcTDLib_Telegram s, string text, ref bool handled) => handled = text.Contains("secret");
            telegram.Active = true;
            TsgcTelegramReplyMarkupInlineKeyboard inline = new TsgcTelegramReplyMarkupInlineKeyboard();
            // A callback button keeps its text, colon included, and its data, and is echoed under
            // inline_keyboard with type tikbCallback.
            inline.AddButtonTypeCallback("Yes: ok", "y");
            TsgcTelegramSendInvoice invoice = new TsgcTelegramSendInvoice { Title = "Book", Description = "A book" };
            invoice.Invoice.Currency = "EUR";
            // The total goes out unchanged as total_amount, the integer 1500 beside the EUR
            // currency.
            invoice.Invoice.Total = 1500;
            telegram.SendTextMessage("9", "pick", inline);
            telegram.SendInvoiceMessage("9", invoice);
            telegram.SendTextMessage("9", "secret");

            // Three entries: the OnEvent text of the pick message, its text handler, then the
            // invoice event, which raises no text handler; the secret send adds nothing.
            Assert.Equal(3, log.Count);
            Assert.EndsWith("\"content\":{\"@type\":\"messageText\",\"text\":\"pick\"},\"inline_keyboard\":[{\"type\":\"tikbCallback\",\"text\":\"Yes: ok\",\"data\":\"y\"}]}}", log[0]);
            Assert.Equal("text pick", log[1]);
            Assert.EndsWith("\"content\":{\"@type\":\"messageInvoice\",\"title\":\"Book\",\"description\":\"A book\",\"currency\":\"EUR\",\"total_amount\":1500}}}", log[2]);
        }

        [Fact]
        public void WhatsApp_SendsAreAnsweredAndTheWebhookReportsStatusesAndOwnMessages()
        {
            List<string> log = new List<string>();
            TsgcWhatsApp_Client whatsapp = new TsgcWhatsApp_Client();
            whatsapp.WhatsAppOptions.PhoneNumberId = "1001";
            // Accepting here opens the webhook; the request reaching this handler uses GET.
            whatsapp.OnWhatsAppBeforeSubscribe += (TsgcWhatsApp_Client s, TsgcWSHTTPRequestInfo r, ref bool accept) => { log.Add("subscribe " + r.Method); accept = true; };
            whatsapp.OnWhatsAppMessageSent += (s, m, status) => log.Add("sent " + m.To + " " + status);
            // Explicit parameter types are needed again because read is passed by ref.
            whatsapp.OnWhatsAppMessageReceived += (TsgcWhatsApp_Client s, TsgcWhatsApp_Receive_Message m, ref bool read) => log.Add("received " + m.From + " " + m.Text);

            // Sent before StartServer, this call still returns the reply body, but no webhook
            // event for it is logged.
            string reply = whatsapp.SendMessageText("34600", "before the webhook");
            whatsapp.StartServer();
            whatsapp.SendMessageText("34600", "hello");
            // Sending to the account's own PhoneNumberId produces the same three statuses plus a
            // received message from that number.
            whatsapp.SendMessageText("1001", "to myself");

            Assert.Equal("{\"messaging_product\":\"whatsapp\",\"contacts\":[{\"input\":\"34600\",\"wa_id\":\"34600\"}],\"messages\":[{\"id\":\"wamid.1001.1\"}]}", reply);
            // The message id taken from the first reply is accepted by MarkMessageRead.
            Assert.True(whatsapp.MarkMessageRead("wamid.1001.1"));
            // Each send after StartServer reports sent, delivered and read, in that order.
            Assert.Equal(new[] { "subscribe GET", "sent 34600 wapsmstSent", "sent 34600 wapsmstDelivered", "sent 34600 wapsmstRead",
                "sent 1001 wapsmstSent", "sent 1001 wapsmstDelivered", "sent 1001 wapsmstRead", "received 1001 to myself" }, log);
        }

        [Fact]
        public void WhatsApp_ASubscriptionNotAcceptedGetsNoWebhookEvents()
        {
            List<string> log = new List<string>();
            TsgcWhatsApp_Client whatsapp = new TsgcWhatsApp_Client { NotifyEvents = TwsNotifyEvent.neNoSync };
            // This handler leaves accept false, so the subscription is refused.
            whatsapp.OnWhatsAppBeforeSubscribe += (TsgcWhatsApp_Client s, TsgcWSHTTPRequestInfo r, ref bool accept) => log.Add("subscribe");
            // The second subscribe handler throws, and its message reaches OnWhatsAppException
            // instead of escaping StartServer.
            whatsapp.OnWhatsAppBeforeSubscribe += (TsgcWhatsApp_Client s, TsgcWSHTTPRequestInfo r, ref bool accept) => throw new InvalidOperationException("handler failed");
            // The exception handler throws as well; that failure is not reported again and does
            // not escape the call.
            whatsapp.OnWhatsAppException += (s, e) => { log.Add("exception " + e.Message); throw new InvalidOperationException("exception handler failed"); };
            whatsapp.OnWhatsAppMessageSent += (s, m, status) => log.Add("sent");
            whatsapp.StartServer();
            whatsapp.SendMessageText("34600", "hello");
            // The log holds the subscribe call and the one reported failure, and it has no sent
            // entries because the webhook was not accepted.
            Assert.Equal(new[] { "subscribe", "exception handler failed" }, log);
        }
    }
}
