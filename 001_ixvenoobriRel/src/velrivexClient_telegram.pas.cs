/*
 * Exposes a Telegram client component whose work is carried out through obriRel.Instance, with
 * every call keyed by this component's ID. Setting Active to true runs DoInitialize, which stores
 * one callback delegate per incoming notification, registers only those whose public event already
 * has a handler, and then sends the option text built by LoadOptions. Each callback hands its raw
 * strings to a Do method, which either raises the public event on the calling thread or routes a
 * TsgcWSTelegramSync carrier through MainThreadContext. Message, chat and callback-query payloads
 * are parsed into the nested classes by their ReadText methods. Answers returned through ref
 * parameters go back to obriRel.Instance, and the public methods at the end forward requests with
 * the same ID.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ixveno.obriRel
{
    /// <summary>
    /// Every place that raises an event casts this to TsgcTDLib_Telegram, so instances are expected
    /// to be of that type. On any other instance the cast throws InvalidCastException, which the
    /// surrounding try block in each Do method catches and passes on as an exception report.
    /// </summary>
    public class TsgcTDLib_Telegram_Client : TsgcComponentSync_Base
    {
        /// <summary>
        /// Holds the fields shared by text, document, photo and video messages. Each subclass calls
        /// base.ReadText first, so these four fields are filled from the same serialized text
        /// before the subclass reads its own keys.
        /// </summary>
        public class TsgcTelegramMessageBase
        {
            /// <summary>
            /// Fields start as empty strings and zeros, and they keep those values whenever
            /// ReadText receives null or empty text.
            /// </summary>
            private string captionText = "";
            private string chatId = "";
            private long messageId = 0;
            private long senderUserId = 0;

            /// <summary>
            /// Helpers.GetDictionary turns Text into a key/value map whose keys carry the
            /// MessageTelegram prefix. String values pass through Helpers.Base64Decode, while
            /// numeric values go through long.Parse. long.Parse throws FormatException for
            /// non-numeric text and OverflowException beyond the long range. All four keys are read
            /// unconditionally.
            /// </summary>
            protected internal virtual void ReadText(string Text)
            {
                // Null or empty input leaves every field at its default instead of throwing. The
                // dispatchers below never pass null here, because they hand null to the handler
                // instead. An empty string does reach this method and yields a default-filled
                // object.
                if (string.IsNullOrEmpty(Text)) return;

                var oDictionary = Helpers.GetDictionary(Text);

                // Assignments run in order, so if a later parse throws, the fields assigned before
                // it already hold new values.
                this.captionText = Helpers.Base64Decode(oDictionary["MessageTelegram.CaptionText"]);
                this.chatId = Helpers.Base64Decode(oDictionary["MessageTelegram.ChatId"]);
                this.messageId = long.Parse(oDictionary["MessageTelegram.MessageId"]);
                this.senderUserId = long.Parse(oDictionary["MessageTelegram.SenderUserId"]);
            }

            public string CaptionText
            {
                get { return captionText; }
            }

            public string ChatId
            {
                get { return chatId; }
            }

            public long MessageId
            {
                get { return messageId; }
            }

            public long SenderUserId
            {
                get { return senderUserId; }
            }
        }

        /// <summary>
        /// Adds the message body to the shared fields. It reads the same serialized text as the
        /// base class, plus the MessageTelegram.Text key.
        /// </summary>
        public class TsgcTelegramMessageText : TsgcTelegramMessageBase
        {
            private string text = "";

            protected internal override void ReadText(string Text)
            {
                base.ReadText(Text);
                // The return in base.ReadText only leaves the base method, so this subclass needs
                // its own empty check before building a dictionary.
                if (string.IsNullOrEmpty(Text)) return;

                // The payload is parsed a second time here, separately from the dictionary the
                // base class built and discarded.
                var oDictionary = Helpers.GetDictionary(Text);

                this.text = Helpers.Base64Decode(oDictionary["MessageTelegram.Text"]);
            }

            public string Text
            {
                get { return text; }
            }
        }

        /// <summary>
        /// Stands apart from TsgcTelegramMessageBase, so it has no caption, chat or sender fields.
        /// Its MessageId is a Base64-decoded string, whereas the base class parses the same
        /// MessageTelegram.MessageId key as a long.
        /// </summary>
        public class TsgcTelegramMessageSponsored
        {
            private string messageId = "";
            private string text = "";
            private string sponsorChartId = "";

            protected internal virtual void ReadText(string Text)
            {
                // As with the other readers, empty input leaves all three strings empty.
                if (string.IsNullOrEmpty(Text)) return;

                var oDictionary = Helpers.GetDictionary(Text);

                this.messageId = Helpers.Base64Decode(oDictionary["MessageTelegram.MessageId"]);
                this.text = Helpers.Base64Decode(oDictionary["MessageTelegram.Text"]);
                // The sponsorChartId field is filled from the MessageTelegram.SponsorChatId key
                // and exposed as SponsorChartId.
                this.sponsorChartId = Helpers.Base64Decode(oDictionary["MessageTelegram.SponsorChatId"]);
            }

            public string MessageId
            {
                get { return messageId; }
            }
            
            public string Text
            {
                get { return text; }
            }

            public string SponsorChartId
            {
                get { return sponsorChartId; }
            }
        }

        /// <summary>
        /// Adds file details to the shared fields. Every added field except Size is a
        /// Base64-decoded string.
        /// </summary>
        public class TsgcTelegramMessageDocument : TsgcTelegramMessageBase
        {
            private string fileName = "";
            private string documentId = "";
            private string localPath = "";
            private string mimeType = "";
            private string remoteDocumentId = "";
            private long size = 0;

            protected internal override void ReadText(string Text)
            {
                // The base fields are filled first. A failure there, such as a non-numeric
                // MessageId, stops before any file field is read.
                base.ReadText(Text);
                if (string.IsNullOrEmpty(Text)) return;

                var oDictionary = Helpers.GetDictionary(Text);

                this.fileName = Helpers.Base64Decode(oDictionary["MessageTelegram.FileName"]);
                this.documentId = Helpers.Base64Decode(oDictionary["MessageTelegram.DocumentId"]);
                this.localPath = Helpers.Base64Decode(oDictionary["MessageTelegram.LocalPath"]);
                this.mimeType = Helpers.Base64Decode(oDictionary["MessageTelegram.MimeType"]);
                this.remoteDocumentId = Helpers.Base64Decode(oDictionary["MessageTelegram.RemoteDocumentId"]);
                // Size is parsed as a long, so a value such as 3000000000 is accepted here even
                // though it exceeds the int range.
                this.size = long.Parse(oDictionary["MessageTelegram.Size"]);
            }

            public string FileName
            {
                get { return fileName; }
            }

            public string DocumentId
            {
                get { return documentId; }
            }

            public string LocalPath
            {
                get { return localPath; }
            }

            public string MimeType
            {
                get { return mimeType; }
            }

            public string RemoteDocumentId
            {
                get { return remoteDocumentId; }
            }

            public long Size
            {
                get { return size; }
            }
        }

        /// <summary>
        /// Adds photo location and identifier fields to the shared message fields.
        /// </summary>
        public class TsgcTelegramMessagePhoto : TsgcTelegramMessageBase
        {
            private string localPath = "";
            private string photoId = "";
            private string remotePhotoId = "";
            private long size = 0;

            protected internal override void ReadText(string Text)
            {
                base.ReadText(Text);
                if (string.IsNullOrEmpty(Text)) return;

                var oDictionary = Helpers.GetDictionary(Text);

                this.localPath = Helpers.Base64Decode(oDictionary["MessageTelegram.LocalPath"]);
                this.photoId = Helpers.Base64Decode(oDictionary["MessageTelegram.PhotoId"]);
                this.remotePhotoId = Helpers.Base64Decode(oDictionary["MessageTelegram.RemotePhotoId"]);
                // Size is parsed the same way as for documents, and all other photo fields are
                // Base64-decoded strings.
                this.size = long.Parse(oDictionary["MessageTelegram.Size"]);
            }

            public string LocalPath
            {
                get { return localPath; }
            }

            public string PhotoId
            {
                get { return photoId; }
            }

            public string RemotePhotoId
            {
                get { return remotePhotoId; }
            }

            public long Size
            {
                get { return size; }
            }
        }

        /// <summary>
        /// Duration and Size are longs, while Height and Width are ints, which matches the parse
        /// method used for each in ReadText.
        /// </summary>
        public class TsgcTelegramMessageVideo : TsgcTelegramMessageBase
        {
            private string localPath = "";
            private string remoteVideoId = "";
            private long duration = 0;
            private int height = 0;
            private long size = 0;
            private string videoId = "";
            private int width = 0;

            /// <summary>
            /// Fields are set in the order below. For example, if Height is not a number,
            /// localPath, remoteVideoId and duration already hold new values, but size, videoId and
            /// width keep their defaults and the exception propagates.
            /// </summary>
            protected internal override void ReadText(string Text)
            {
                base.ReadText(Text);
                if (string.IsNullOrEmpty(Text)) return;

                var oDictionary = Helpers.GetDictionary(Text);

                this.localPath = Helpers.Base64Decode(oDictionary["MessageTelegram.LocalPath"]);
                this.remoteVideoId = Helpers.Base64Decode(oDictionary["MessageTelegram.RemoteVideoId"]);
                this.duration = long.Parse(oDictionary["MessageTelegram.Duration"]);
                // int.Parse throws OverflowException for a value such as 2147483648, so width and
                // height must fit in 32 bits.
                this.height = int.Parse(oDictionary["MessageTelegram.Height"]);
                this.size = long.Parse(oDictionary["MessageTelegram.Size"]);
                this.videoId = Helpers.Base64Decode(oDictionary["MessageTelegram.VideoId"]);
                this.width = int.Parse(oDictionary["MessageTelegram.Width"]);
            }

            public string LocalPath
            {
                get { return localPath; }
            }

            public string RemoteVideoId
            {
                get { return remoteVideoId; }
            }

            public long Duration
            {
                get { return duration; }
            }

            /// <summary>
            /// Heigth exposes the value parsed from the MessageTelegram.Height key.
            /// </summary>
            public int Heigth
            {
                get { return height; }
            }

            public long Size
            {
                get { return size; }
            }

            public string VideoId
            {
                get { return videoId; }
            }

            public int Width
            {
                get { return width; }
            }
        }

        /// <summary>
        /// Describes a chat read from Chat-prefixed keys rather than the MessageTelegram keys used
        /// by the message classes.
        /// </summary>
        public class TsgcTelegramChat
        {
            private string chatId = "";
            private string chatType = "";
            private bool isChannel = false;
            private int superGroupId = 0;
            private string title = "";

            protected internal virtual void ReadText(string Text)
            {
                if (string.IsNullOrEmpty(Text)) return;

                var oDictionary = Helpers.GetDictionary(Text);

                this.chatId = Helpers.Base64Decode(oDictionary["Chat.ChatId"]);
                this.chatType = Helpers.Base64Decode(oDictionary["Chat.ChatType"]);
                
                // IsChannel is read without Base64 decoding and becomes true only for the exact,
                // case-sensitive text "true". Values such as "True" or "1" give false.
                if (oDictionary["Chat.IsChannel"] == "true")
                {
                    this.isChannel = true;
                }
                else
                {
                    this.isChannel = false;
                }

                // SuperGroupId uses int.Parse, so it must fit in 32 bits, whereas message and user
                // ids elsewhere in this file are longs.
                this.superGroupId = int.Parse(oDictionary["Chat.SuperGroupId"]);
                this.title = Helpers.Base64Decode(oDictionary["Chat.Title"]);
            }

            public string ChatId
            {
                get { return chatId; }
            }

            public string ChatType
            {
                get { return chatType; }
            }

            public bool IsChannel
            {
                get { return isChannel; }
            }

            public int SuperGroupId
            {
                get { return superGroupId; }
            }

            public string Title
            {
                get { return title; }
            }
        }

        /// <summary>
        /// Mutable holder for the callback payload. TsgcTelegramCallbackQuery.ReadText fills it in
        /// place through the Data setter.
        /// </summary>
        public class TsgcTelegramCallbackQueryPayloadData
        {
            private string data = "";

            public string Data
            {
                get { return data; }
                set { data = value; }
            }
        }

        /// <summary>
        /// Describes a callback query read from CallbackQuery-prefixed keys. Its nested payload
        /// lives in a separate object reached through PayloadData.
        /// </summary>
        public class TsgcTelegramCallbackQuery
        {
            private string chatId = "";
            private string chatInstance = "";
            private string id = "";
            private long messageId = 0;
            private long senderUserId = 0;
            private TsgcTelegramCallbackQueryPayloadData payloadData = null;

            /// <summary>
            /// The payload object is created here so that ReadText can assign Data without a null
            /// check, and so that PayloadData is non-null even when ReadText skipped empty input.
            /// </summary>
            public TsgcTelegramCallbackQuery()
            {
                this.payloadData = new TsgcTelegramCallbackQueryPayloadData();
            }

            protected internal virtual void ReadText(string Text)
            {
                if (string.IsNullOrEmpty(Text)) return;

                var oDictionary = Helpers.GetDictionary(Text);

                this.chatId = Helpers.Base64Decode(oDictionary["CallbackQuery.ChatId"]);
                this.chatInstance = Helpers.Base64Decode(oDictionary["CallbackQuery.ChatInstance"]);
                this.id = Helpers.Base64Decode(oDictionary["CallbackQuery.Id"]);
                this.messageId = long.Parse(oDictionary["CallbackQuery.MessageId"]);
                this.senderUserId = long.Parse(oDictionary["CallbackQuery.SenderUserId"]);
                // The payload key is CallbackQuery.PayLoadData.Data, with this exact
                // capitalisation. It is Base64-decoded like the other string fields.
                this.payloadData.Data = Helpers.Base64Decode(oDictionary["CallbackQuery.PayLoadData.Data"]);
            }

            public string ChatId
            {
                get { return chatId; }
            }

            public string ChatInstance
            {
                get { return chatInstance; }
            }

            public string Id
            {
                get { return id; }
            }

            public long MessageId
            {
                get { return messageId; }
            }

            public long SenderUserId
            {
                get { return senderUserId; }
            }

            public TsgcTelegramCallbackQueryPayloadData PayloadData
            {
                get { return payloadData; }
            }
        }

        /// <summary>
        /// LoadOptions sends ErrorsLevel as this enum's numeric value, from tvbFatalErrors at 0
        /// through tvbVerboseDebug at 5. Reordering or inserting members therefore changes the
        /// number that is sent.
        /// </summary>
        public enum TsgcTelegramErrorLevels
        {
            tvbFatalErrors,
            tvbErrors,
            tvbWarnings,
            tvbInformational,
            tvbDebug,
            tvbVerboseDebug
        }

        /// <summary>
        /// ExpandableObjectConverter lets a property grid show these settings as an expandable
        /// node. The Category and Description attributes only shape that designer display.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class TsgcTelegramParameters_Options
        {
            /// <summary>
            /// These defaults ("en", "Desktop", "1.0" and "Windows") are written into the
            /// Telegram.Parameters section by LoadOptions unless they are changed before
            /// activation.
            /// </summary>
            private string languageCode = "en";
            [Category("LanguageCode")]
            [Description("Indicates the Language Code.")]
            public string LanguageCode
            {
                get { return this.languageCode; }
                set { this.languageCode = value; }
            }

            private string deviceModel = "Desktop";
            [Category("DeviceModel")]
            [Description("Indicates the Device Model.")]
            public string DeviceModel
            {
                get { return this.deviceModel; }
                set { this.deviceModel = value; }
            }

            private string applicationVersion = "1.0";
            [Category("ApplicationVersion")]
            [Description("Indicates the Application Version.")]
            public string ApplicationVersion
            {
                get { return this.applicationVersion; }
                set { this.applicationVersion = value; }
            }

            private string systemVersion = "Windows";
            [Category("SystemVersion")]
            [Description("Indicates the System Version.")]
            public string SystemVersion
            {
                get { return this.systemVersion; }
                set { this.systemVersion = value; }
            }
        }

        /// <summary>
        /// Both values are kept as strings, are empty by default, and are written unchanged into
        /// the Telegram.API section by LoadOptions.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class TsgcTelegramAPI_Options
        {
            private string apiHash = "";
            [Category("ApiHash")]
            [Description("Indicates the API Hash.")]
            public string ApiHash
            {
                get { return this.apiHash; }
                set { this.apiHash = value; }
            }

            private string apiId = "";
            [Category("ApiId")]
            [Description("Indicates the API Id.")]
            public string ApiId
            {
                get { return this.apiId; }
                set { this.apiId = value; }
            }
        }

        /// <summary>
        /// Top-level Telegram settings that LoadOptions turns into the Telegram section, with API
        /// and Parameters as child sections.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class TsgcTelegram_Options
        {
            private TsgcTelegramAPI_Options api;
            [Category("API")]
            [Description("Telegram API Options.")]
            public TsgcTelegramAPI_Options API
            {
                get { return this.api; }
                set { this.api = value; }
            }

            private TsgcTelegramParameters_Options parameters;
            [Category("Parameters")]
            [Description("Telegram Parameters.")]
            public TsgcTelegramParameters_Options Parameters
            {
                get { return this.parameters; }
                set { this.parameters = value; }
            }

            private string botToken = "";
            [Category("BotToken")]
            [Description("Indicates the Bot Token.")]
            public string BotToken
            {
                get { return this.botToken; }
                set { this.botToken = value; }
            }

            private string dbEncryptionKey = "";
            [Category("DBEncryptionKey")]
            [Description("Indicates the Database Encryption Key.")]
            public string DBEncryptionKey
            {
                get { return this.dbEncryptionKey; }
                set { this.dbEncryptionKey = value; }
            }

            /// <summary>
            /// The default tvbErrors is sent as ErrorsLevel=1.
            /// </summary>
            private TsgcTelegramErrorLevels errorsLevel = TsgcTelegramErrorLevels.tvbErrors;
            [Category("ErrorsLevel")]
            [Description("Indicates the Error Level.")]
            public TsgcTelegramErrorLevels ErrorsLevel
            {
                get { return this.errorsLevel; }
                set { this.errorsLevel = value; }
            }

            private string phoneNumber = "";
            [Category("PhoneNumber")]
            [Description("Indicates the Phone Number.")]
            public string PhoneNumber
            {
                get { return this.phoneNumber; }
                set { this.phoneNumber = value; }
            }

            private string databaseDirectory = "";
            [Category("DatabaseDirectory")]
            [Description("Indicates the Database Folder.")]
            public string DatabaseDirectory
            {
                get { return this.databaseDirectory; }
                set { this.databaseDirectory = value; }
            }

            /// <summary>
            /// API and Parameters are created here because LoadOptions dereferences both without
            /// null checks. Assigning null to either property makes LoadOptions throw
            /// NullReferenceException.
            /// </summary>
            public TsgcTelegram_Options()
            {
                this.api = new TsgcTelegramAPI_Options();
                this.parameters = new TsgcTelegramParameters_Options();
            }
        }

        /// <summary>
        /// Carries one event's arguments through MainThreadContext as its single state object. A
        /// new instance is created per dispatch, and each Do method fills only the fields its event
        /// needs. For ref-style events the handler writes its answers back into the same instance,
        /// and the caller reads them after Send.
        /// </summary>
        protected class TsgcWSTelegramSync
        {
            #region Events variables

            private string code;
            public string Code
            {
                get { return this.code; }
                set { this.code = value; }
            }

            private string password;
            public string Password
            {
                get { return this.password; }
                set { this.password = value; }
            }

            private string status;
            public string Status
            {
                get { return this.status; }
                set { this.status = value; }
            }

            private string text;
            public string Text
            {
                get { return this.text; }
                set { this.text = value; }
            }

            private Boolean handled;
            public Boolean Handled
            {
                get { return this.handled; }
                set { this.handled = value; }
            }

            private string firstName;
            public string FirstName
            {
                get { return this.firstName; }
                set { this.firstName = value; }
            }

            private string lastName;
            public string LastName
            {
                get { return this.lastName; }
                set { this.lastName = value; }
            }

            private string exceptionMsg;
            public string ExceptionMsg
            {
                get { return this.exceptionMsg; }
                set { this.exceptionMsg = value; }
            }

            private string message;
            public string Message
            {
                get { return this.message; }
                set { this.message = value; }
            }

            private string eventType;
            public string Event
            {
                get { return this.eventType; }
                set { this.eventType = value; }
            }

            private string callbackQuery;
            public string CallbackQuery
            {
                get { return this.callbackQuery; }
                set { this.callbackQuery = value; }
            }

            #endregion
        }

        /// <summary>
        /// Created in the constructor. LoadOptions reads it on every activation, so it must stay
        /// non-null.
        /// </summary>
        private TsgcTelegram_Options telegram;
        [Category("Telegram")]
        [Description("Indicates the Telegram Options.")]
        public TsgcTelegram_Options Telegram
        {
            get { return telegram; }
            set { telegram = value; }
        }

        public TsgcTDLib_Telegram_Client()
            : base()
        {
            this.telegram = new TsgcTelegram_Options();
        }

        #region Events

        #region OnTelegramAuthenticationCode

        /// <summary>
        /// Code is passed by ref so that a handler can supply the value. Whatever it holds after
        /// the handler returns is sent to obriRel.Instance.
        /// </summary>
        public delegate void TsgcTelegramAuthenticationCodeEvent(TsgcTDLib_Telegram Sender, ref string Code);
        public event TsgcTelegramAuthenticationCodeEvent OnAuthenticationCode;
        /// <summary>
        /// Holds the delegate that DoInitialize passes to obriRel.Instance. Keeping it in a field
        /// keeps that delegate object referenced for as long as this component is.
        /// </summary>
        protected OnTelegramAuthenticationCode OnTelegramAuthenticationCodeCallback;

        /// <summary>
        /// Runs on MainThreadContext through Send. It checks the handler again because it runs
        /// after the check in DoTelegramAuthenticationCode. The possibly changed code is copied
        /// back into the carrier, and with no handler the incoming code is written back unchanged.
        /// </summary>
        private void DoTelegramAuthenticationCodeEvent(Object state)
        {
            string wParamCode = (state as TsgcWSTelegramSync).Code;
            if (this.OnAuthenticationCode != null)
                this.OnAuthenticationCode((TsgcTDLib_Telegram)this, ref wParamCode);
            (state as TsgcWSTelegramSync).Code = wParamCode;
        }

        /// <summary>
        /// Returns before contacting obriRel.Instance when no handler is attached, so no code is
        /// sent back in that case. Unlike the notify-only events, this method uses Send even when
        /// NotifyEvents is neAsynchronous, because the answer is read from oParams as soon as the
        /// call returns.
        /// </summary>
        protected virtual void DoTelegramAuthenticationCode(string Code)
        {
            if (this.OnAuthenticationCode == null) return;

            try
            {
                string wParamCode = Code;

                // With neNoSync, or when there is no MainThreadContext, the handler runs directly
                // on the thread that delivered the callback.
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnAuthenticationCode((TsgcTDLib_Telegram)this, ref wParamCode);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Code = Code;
                    this.MainThreadContext.Send(DoTelegramAuthenticationCodeEvent, oParams);
                    wParamCode = oParams.Code;
                }
                // For example, a handler that sets Code to "12345" makes wParamCode "12345", which
                // is then sent with this ID. A handler that leaves Code alone sends back the value
                // that arrived.
                obriRel.Instance.Client_Telegram_SetAuthenticationCode(wParamCode, ID);
            }
            catch (Exception E)
            {
                // Exceptions from the handler, from Send or from the call to obriRel.Instance are
                // all reported as an OnException event built from their message.
                this.DoExceptionEvent(E);
            }
        }

        /// <summary>
        /// Target of OnTelegramAuthenticationCodeCallback. The LPWStr attribute means a caller from
        /// unmanaged code passes the string as a pointer to a null-terminated UTF-16 string.
        /// </summary>
        protected virtual void OnTelegramAuthenticationCodeEvent([MarshalAs(UnmanagedType.LPWStr)] string Code)
        {
            this.DoTelegramAuthenticationCode(Code);
        }

        #endregion

        #region OnTelegramAuthenticationPassword

        public delegate void TsgcTelegramAuthenticationPasswordEvent(TsgcTDLib_Telegram Sender, ref string Password);
        public event TsgcTelegramAuthenticationPasswordEvent OnAuthenticationPassword;
        protected OnTelegramAuthenticationPassword OnTelegramAuthenticationPasswordCallback;

        /// <summary>
        /// Same pattern as the code request: it runs through Send, checks the handler again and
        /// stores the possibly changed password back in the carrier.
        /// </summary>
        private void DoTelegramAuthenticationPasswordEvent(Object state)
        {
            string wParamPassword = (state as TsgcWSTelegramSync).Password;
            if (this.OnAuthenticationPassword != null)
                this.OnAuthenticationPassword((TsgcTDLib_Telegram)this, ref wParamPassword);
            (state as TsgcWSTelegramSync).Password = wParamPassword;
        }

        /// <summary>
        /// No handler means no reply. Otherwise the password the handler leaves, including an empty
        /// string, is passed to Client_Telegram_SetAuthenticationPassword without any check.
        /// </summary>
        protected virtual void DoTelegramAuthenticationPassword(string Password)
        {
            if (this.OnAuthenticationPassword == null) return;

            try
            {
                string wParamPassword = Password;

                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnAuthenticationPassword((TsgcTDLib_Telegram)this, ref wParamPassword);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Password = Password;
                    this.MainThreadContext.Send(DoTelegramAuthenticationPasswordEvent, oParams);
                    wParamPassword = oParams.Password;
                }
                obriRel.Instance.Client_Telegram_SetAuthenticationPassword(wParamPassword, ID);
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        /// <summary>
        /// Target of OnTelegramAuthenticationPasswordCallback, registered in DoInitialize only when
        /// OnAuthenticationPassword has a handler.
        /// </summary>
        protected virtual void OnTelegramAuthenticationPasswordEvent([MarshalAs(UnmanagedType.LPWStr)] string Password)
        {
            this.DoTelegramAuthenticationPassword(Password);
        }

        #endregion

        #region OnTelegramAuthorizationStatus

        public delegate void TsgcTelegramAuthorizationStatusEvent(TsgcTDLib_Telegram Sender, string Status);
        public event TsgcTelegramAuthorizationStatusEvent OnAuthorizationStatus;
        protected OnTelegramAuthorizationStatus OnTelegramAuthorizationStatusCallback;

        /// <summary>
        /// Notify-only: nothing is read back from the carrier, so this method can be queued with
        /// Post as well as run with Send.
        /// </summary>
        private void DoTelegramAuthorizationStatusEvent(Object state)
        {
            if (this.OnAuthorizationStatus != null)
                this.OnAuthorizationStatus((TsgcTDLib_Telegram)this, (state as TsgcWSTelegramSync).Status);
        }

        /// <summary>
        /// When a context is used, Post is chosen for neAsynchronous and Send for neSynchronous.
        /// With a context present and any other NotifyEvents value, neither branch matches and the
        /// status is not delivered.
        /// </summary>
        protected virtual void DoTelegramAuthorizationStatus(string Status)
        {
            if (this.OnAuthorizationStatus == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnAuthorizationStatus((TsgcTDLib_Telegram)this, Status);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Status = Status;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramAuthorizationStatusEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramAuthorizationStatusEvent, oParams);
                }
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramAuthorizationStatusEvent([MarshalAs(UnmanagedType.LPWStr)] string Status)
        {
            this.DoTelegramAuthorizationStatus(Status);
        }

        #endregion
        
        #region OnTelegramBeforeReadEvent

        /// <summary>
        /// Handled starts with the value that arrived with the callback. Its final value is
        /// reported back through Client_Telegram_SetBeforeReadEvent.
        /// </summary>
        public delegate void TsgcTelegramBeforeReadEvent(TsgcTDLib_Telegram Sender, string Text, ref Boolean Handled);
        public event TsgcTelegramBeforeReadEvent OnBeforeReadEvent;
        protected OnTelegramBeforeReadEvent OnTelegramBeforeReadEventCallback;

        /// <summary>
        /// Text is passed to the handler as it arrived, and only Handled is written back into the
        /// carrier.
        /// </summary>
        private void DoTelegramBeforeReadEventEvent(Object state)
        {
            Boolean wParamHandled = (state as TsgcWSTelegramSync).Handled;
            if (this.OnBeforeReadEvent != null)
                this.OnBeforeReadEvent((TsgcTDLib_Telegram)this, (state as TsgcWSTelegramSync).Text, ref wParamHandled);
            (state as TsgcWSTelegramSync).Handled = wParamHandled;
        }

        /// <summary>
        /// For example, if the callback brings Handled false and the handler sets it to true, then
        /// true is sent with this ID. With no handler attached the method returns and nothing is
        /// sent.
        /// </summary>
        protected virtual void DoTelegramBeforeReadEvent(string Text, Boolean Handled)
        {
            if (this.OnBeforeReadEvent == null) return;

            try
            {
                Boolean wParamHandled = Handled;

                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnBeforeReadEvent((TsgcTDLib_Telegram)this, Text, ref wParamHandled);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Text = Text;
                    // The carrier takes both values: Text so the handler can see it, and Handled
                    // so the handler's change can be read back after Send.
                    oParams.Handled = Handled;
                    this.MainThreadContext.Send(DoTelegramBeforeReadEventEvent, oParams);
                    wParamHandled = oParams.Handled;
                }
                obriRel.Instance.Client_Telegram_SetBeforeReadEvent(wParamHandled, ID);
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramBeforeReadEventEvent([MarshalAs(UnmanagedType.LPWStr)] string Text, Boolean Handled)
        {
            this.DoTelegramBeforeReadEvent(Text, Handled);
        }

        #endregion

        #region OnTelegramRegisterUser

        /// <summary>
        /// Both names are passed by ref, so a handler can fill or replace either of them.
        /// </summary>
        public delegate void TsgcTelegramRegisterUserEvent(TsgcTDLib_Telegram Sender, ref string FirstName, ref string LastName);
        public event TsgcTelegramRegisterUserEvent OnRegisterUser;
        protected OnTelegramRegisterUser OnTelegramRegisterUserCallback;

        /// <summary>
        /// Both names are copied back even if the handler changed only one, and the unchanged one
        /// keeps its incoming value.
        /// </summary>
        private void DoTelegramRegisterUserEvent(Object state)
        {
            string wParamFirstName = (state as TsgcWSTelegramSync).FirstName;
            string wParamLastName = (state as TsgcWSTelegramSync).LastName;
            if (this.OnRegisterUser != null)
                this.OnRegisterUser((TsgcTDLib_Telegram)this, ref wParamFirstName, ref wParamLastName);
            (state as TsgcWSTelegramSync).FirstName = wParamFirstName;
            (state as TsgcWSTelegramSync).LastName = wParamLastName;
        }

        /// <summary>
        /// After the handler runs, both names go to obriRel.Instance together in a single
        /// Client_Telegram_SetRegisterUser call.
        /// </summary>
        protected virtual void DoTelegramRegisterUser(string FirstName, string LastName)
        {
            if (this.OnRegisterUser == null) return;

            try
            {
                string wParamFirstName = FirstName;
                string wParamLastName = LastName;

                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnRegisterUser((TsgcTDLib_Telegram)this, ref wParamFirstName, ref wParamLastName);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.FirstName = FirstName;
                    oParams.LastName = LastName;
                    this.MainThreadContext.Send(DoTelegramRegisterUserEvent, oParams);
                    wParamFirstName = oParams.FirstName;
                    wParamLastName = oParams.LastName;
                }
                obriRel.Instance.Client_Telegram_SetRegisterUser(wParamFirstName, wParamLastName, ID);
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramRegisterUserEvent([MarshalAs(UnmanagedType.LPWStr)] string FirstName, [MarshalAs(UnmanagedType.LPWStr)] string LastName)
        {
            this.DoTelegramRegisterUser(FirstName, LastName);
        }

        #endregion

        #region OnTelegramException

        /// <summary>
        /// Handlers receive a new Exception built from a message string, not the exception object
        /// that was originally raised.
        /// </summary>
        public delegate void TsgcTelegramExceptionEvent(TsgcTDLib_Telegram Sender, Exception e);
        public event TsgcTelegramExceptionEvent OnException;
        protected OnTelegramException OnTelegramExceptionCallback;

        /// <summary>
        /// A new Exception is built on the context side from the carrier's ExceptionMsg.
        /// </summary>
        private void DoTelegramExceptionEvent(Object state)
        {
            if (this.OnException != null)
                this.OnException((TsgcTDLib_Telegram)this, new Exception((state as TsgcWSTelegramSync).ExceptionMsg));
        }

        /// <summary>
        /// Exceptions caught by every other Do method arrive here through DoExceptionEvent. Only
        /// the message survives, so handlers do not see the original type or stack trace.
        /// </summary>
        protected virtual void DoTelegramException(string ExceptionMsg)
        {
            if (this.OnException == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    // With neNoSync or no context, the handler runs on the calling thread with the
                    // message wrapped in a new Exception.
                    this.OnException((TsgcTDLib_Telegram)this, new Exception(ExceptionMsg));
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.ExceptionMsg= ExceptionMsg;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramExceptionEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramExceptionEvent, oParams);
                }
            }
            catch (Exception)
            {
                // A failure inside the exception handler itself is not reported again, so the
                // handler is not re-entered.
            }
        }

        protected virtual void OnTelegramExceptionEvent([MarshalAs(UnmanagedType.LPWStr)] string ExceptionMsg)
        {
            this.DoTelegramException(ExceptionMsg);
        }

        #endregion

        #region OnTelegramEvent

        /// <summary>
        /// Generic notification that passes an event name and its text unparsed. The handler
        /// receives both strings exactly as they arrived.
        /// </summary>
        public delegate void TsgcTelegramEventEvent(TsgcTDLib_Telegram Sender, string Event, string Text);
        public event TsgcTelegramEventEvent OnEvent;
        protected OnTelegramEvent OnTelegramEventCallback;

        private void DoTelegramEventEvent(Object state)
        {
            if (this.OnEvent != null)
                this.OnEvent((TsgcTDLib_Telegram)this, (state as TsgcWSTelegramSync).Event, (state as TsgcWSTelegramSync).Text);
        }

        /// <summary>
        /// Uses the same Post-or-Send selection as the status events, carrying Event and Text in
        /// the carrier.
        /// </summary>
        protected virtual void DoTelegramEvent(string Event, string Text)
        {
            if (this.OnEvent == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnEvent((TsgcTDLib_Telegram)this, Event, Text);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Event = Event;
                    oParams.Text = Text;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramEventEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramEventEvent, oParams);
                }
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramEventEvent([MarshalAs(UnmanagedType.LPWStr)] string Event, [MarshalAs(UnmanagedType.LPWStr)] string Text)
        {
            this.DoTelegramEvent(Event, Text);
        }

        #endregion

        #region OnTelegramConnectionStatus

        /// <summary>
        /// Connection status is delivered as a plain string, with the same dispatch rules as the
        /// authorization status.
        /// </summary>
        public delegate void TsgcTelegramConnectionStatusEvent(TsgcTDLib_Telegram Sender, string Status);
        public event TsgcTelegramConnectionStatusEvent OnConnectionStatus;
        protected OnTelegramConnectionStatus OnTelegramConnectionStatusCallback;

        private void DoTelegramConnectionStatusEvent(Object state)
        {
            if (this.OnConnectionStatus != null)
                this.OnConnectionStatus((TsgcTDLib_Telegram)this, (state as TsgcWSTelegramSync).Status);
        }

        /// <summary>
        /// When no OnConnectionStatus handler is attached the method returns at once, and
        /// DoInitialize does not register this callback in that case either.
        /// </summary>
        protected virtual void DoTelegramConnectionStatus(string Status)
        {
            if (this.OnConnectionStatus == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnConnectionStatus((TsgcTDLib_Telegram)this, Status);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Status = Status;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramConnectionStatusEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramConnectionStatusEvent, oParams);
                }
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramConnectionStatusEvent([MarshalAs(UnmanagedType.LPWStr)] string Status)
        {
            this.DoTelegramConnectionStatus(Status);
        }

        #endregion

        #region OnTelegramMessageDocument

        /// <summary>
        /// The handler receives a TsgcTelegramMessageDocument built from the payload, or null if
        /// the payload string was null.
        /// </summary>
        public delegate void TsgcTelegramMessageDocumentEvent(TsgcTDLib_Telegram Sender, TsgcTelegramMessageDocument MessageDocument);
        public event TsgcTelegramMessageDocumentEvent OnMessageDocument;
        protected OnTelegramMessageDocument OnTelegramMessageDocumentCallback;

        /// <summary>
        /// When routed through the context, parsing happens here on the context side, not on the
        /// thread that delivered the callback.
        /// </summary>
        private void DoTelegramMessageDocumentEvent(Object state)
        {
            TsgcTelegramMessageDocument oMessage = null;
            if ((state as TsgcWSTelegramSync).Message != null)
            {
                oMessage = new TsgcTelegramMessageDocument();
                oMessage.ReadText((state as TsgcWSTelegramSync).Message);
            }
            if (this.OnMessageDocument != null)
                this.OnMessageDocument((TsgcTDLib_Telegram)this, oMessage);
        }

        /// <summary>
        /// In the direct path parsing runs inside the try block, so a malformed payload, such as a
        /// non-numeric Size, raises OnException and the document event does not fire.
        /// </summary>
        protected virtual void DoTelegramMessageDocument(string MessageDocument)
        {
            if (this.OnMessageDocument == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    TsgcTelegramMessageDocument oMessage = null;
                    // A null payload gives the handler null. An empty string makes ReadText return
                    // at once, so the handler gets an object with empty strings and a Size of 0.
                    if (MessageDocument != null)
                    {
                        oMessage = new TsgcTelegramMessageDocument();
                        oMessage.ReadText(MessageDocument);
                    }
                    this.OnMessageDocument((TsgcTDLib_Telegram)this, oMessage);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Message = MessageDocument;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramMessageDocumentEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramMessageDocumentEvent, oParams);
                }
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramMessageDocumentEvent([MarshalAs(UnmanagedType.LPWStr)] string MessageDocument)
        {
            this.DoTelegramMessageDocument(MessageDocument);
        }

        #endregion

        #region OnTelegramMessagePhoto

        /// <summary>
        /// The handler receives a parsed TsgcTelegramMessagePhoto, or null when the payload string
        /// was null.
        /// </summary>
        public delegate void TsgcTelegramMessagePhotoEvent(TsgcTDLib_Telegram Sender, TsgcTelegramMessagePhoto MessagePhoto);
        public event TsgcTelegramMessagePhotoEvent OnMessagePhoto;
        protected OnTelegramMessagePhoto OnTelegramMessagePhotoCallback;

        /// <summary>
        /// The payload travels in the carrier's Message field and is parsed only once it reaches
        /// the context.
        /// </summary>
        private void DoTelegramMessagePhotoEvent(Object state)
        {            
            TsgcTelegramMessagePhoto oMessage = null;
            if ((state as TsgcWSTelegramSync).Message != null)
            {
                oMessage = new TsgcTelegramMessagePhoto();
                oMessage.ReadText((state as TsgcWSTelegramSync).Message);
            }
            if (this.OnMessagePhoto != null)
                this.OnMessagePhoto((TsgcTDLib_Telegram)this, oMessage);
        }

        /// <summary>
        /// Uses the same dispatch and null handling as documents, but builds a
        /// TsgcTelegramMessagePhoto.
        /// </summary>
        protected virtual void DoTelegramMessagePhoto(string MessagePhoto)
        {
            if (this.OnMessagePhoto == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    TsgcTelegramMessagePhoto oMessage = null;
                    if (MessagePhoto != null)
                    {
                        oMessage = new TsgcTelegramMessagePhoto();
                        oMessage.ReadText(MessagePhoto);
                    }
                    this.OnMessagePhoto((TsgcTDLib_Telegram)this, oMessage);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Message = MessagePhoto;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramMessagePhotoEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramMessagePhotoEvent, oParams);
                }
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramMessagePhotoEvent([MarshalAs(UnmanagedType.LPWStr)] string MessagePhoto)
        {
            this.DoTelegramMessagePhoto(MessagePhoto);
        }

        #endregion

        #region OnTelegramMessageText

        /// <summary>
        /// The handler receives a TsgcTelegramMessageText whose ReadText fills both the shared
        /// fields and Text.
        /// </summary>
        public delegate void TsgcTelegramMessageTextEvent(TsgcTDLib_Telegram Sender, TsgcTelegramMessageText MessageText);
        public event TsgcTelegramMessageTextEvent OnMessageText;
        protected OnTelegramMessageText OnTelegramMessageTextCallback;

        private void DoTelegramMessageTextEvent(Object state)
        {
            TsgcTelegramMessageText oMessage = null;
            if ((state as TsgcWSTelegramSync).Message != null)
            {
                oMessage = new TsgcTelegramMessageText();
                oMessage.ReadText((state as TsgcWSTelegramSync).Message);
            }
            if (this.OnMessageText != null)
                this.OnMessageText((TsgcTDLib_Telegram)this, oMessage);
        }

        /// <summary>
        /// Uses the same dispatch as the other message events. A null MessageText passes null to
        /// the handler rather than an empty object.
        /// </summary>
        protected virtual void DoTelegramMessageText(string MessageText)
        {
            if (this.OnMessageText == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    TsgcTelegramMessageText oMessage = null;
                    if (MessageText != null)
                    {
                        oMessage = new TsgcTelegramMessageText();
                        oMessage.ReadText(MessageText);
                    }
                    this.OnMessageText((TsgcTDLib_Telegram)this, oMessage);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Message = MessageText;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramMessageTextEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramMessageTextEvent, oParams);
                }
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramMessageTextEvent([MarshalAs(UnmanagedType.LPWStr)] string MessageText)
        {
            this.DoTelegramMessageText(MessageText);
        }

        #endregion

        #region OnTelegramMessageSponsored

        /// <summary>
        /// The handler receives a TsgcTelegramMessageSponsored. That class is not a
        /// TsgcTelegramMessageBase, so it has no chat or sender fields.
        /// </summary>
        public delegate void TsgcTelegramMessageSponsoredEvent(TsgcTDLib_Telegram Sender, TsgcTelegramMessageSponsored MessageSponsored);
        public event TsgcTelegramMessageSponsoredEvent OnMessageSponsored;
        protected OnTelegramMessageSponsored OnTelegramMessageSponsoredCallback;

        private void DoTelegramMessageSponsoredEvent(Object state)
        {
            TsgcTelegramMessageSponsored oMessage = null;
            if ((state as TsgcWSTelegramSync).Message != null)
            {
                oMessage = new TsgcTelegramMessageSponsored();
                oMessage.ReadText((state as TsgcWSTelegramSync).Message);
            }
            if (this.OnMessageSponsored != null)
                this.OnMessageSponsored((TsgcTDLib_Telegram)this, oMessage);
        }

        /// <summary>
        /// Dispatch mirrors the other message events, and the payload travels in the carrier's
        /// Message field.
        /// </summary>
        protected virtual void DoTelegramMessageSponsored(string MessageSponsored)
        {
            if (this.OnMessageSponsored == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    TsgcTelegramMessageSponsored oMessage = null;
                    if (MessageSponsored != null)
                    {
                        oMessage = new TsgcTelegramMessageSponsored();
                        oMessage.ReadText(MessageSponsored);
                    }
                    this.OnMessageSponsored((TsgcTDLib_Telegram)this, oMessage);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Message = MessageSponsored;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramMessageSponsoredEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramMessageSponsoredEvent, oParams);
                }
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramMessageSponsoredEvent([MarshalAs(UnmanagedType.LPWStr)] string MessageSponsored)
        {
            this.DoTelegramMessageSponsored(MessageSponsored);
        }

        #endregion

        #region OnTelegramMessageVideo

        /// <summary>
        /// The handler receives a parsed TsgcTelegramMessageVideo, or null for a null payload.
        /// </summary>
        public delegate void TsgcTelegramMessageVideoEvent(TsgcTDLib_Telegram Sender, TsgcTelegramMessageVideo MessageVideo);
        public event TsgcTelegramMessageVideoEvent OnMessageVideo;
        protected OnTelegramMessageVideo OnTelegramMessageVideoCallback;

        private void DoTelegramMessageVideoEvent(Object state)
        {
            TsgcTelegramMessageVideo oMessage = null;
            if ((state as TsgcWSTelegramSync).Message != null)
            {
                oMessage = new TsgcTelegramMessageVideo();
                oMessage.ReadText((state as TsgcWSTelegramSync).Message);
            }
            if (this.OnMessageVideo != null)
                this.OnMessageVideo((TsgcTDLib_Telegram)this, oMessage);
        }

        /// <summary>
        /// In the direct path, an int overflow on Width or Height during parsing is caught below
        /// and reported through OnException.
        /// </summary>
        protected virtual void DoTelegramMessageVideo(string MessageVideo)
        {
            if (this.OnMessageVideo == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    TsgcTelegramMessageVideo oMessage = null;
                    if (MessageVideo != null)
                    {
                        oMessage = new TsgcTelegramMessageVideo();
                        oMessage.ReadText(MessageVideo);
                    }
                    this.OnMessageVideo((TsgcTDLib_Telegram)this, oMessage);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Message = MessageVideo;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramMessageVideoEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramMessageVideoEvent, oParams);
                }
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramMessageVideoEvent([MarshalAs(UnmanagedType.LPWStr)] string MessageVideo)
        {
            this.DoTelegramMessageVideo(MessageVideo);
        }

        #endregion

        #region OnTelegramNewChat

        /// <summary>
        /// The handler receives a TsgcTelegramChat parsed from Chat-prefixed keys, or null for a
        /// null payload.
        /// </summary>
        public delegate void TsgcTelegramNewChatEvent(TsgcTDLib_Telegram Sender, TsgcTelegramChat Chat);
        public event TsgcTelegramNewChatEvent OnNewChat;
        protected OnTelegramNewChat OnTelegramNewChatCallback;

        /// <summary>
        /// Chat payloads reuse the carrier's Message field, even though they are not messages.
        /// </summary>
        private void DoTelegramNewChatEvent(Object state)
        {
            TsgcTelegramChat oChat = null;
            if ((state as TsgcWSTelegramSync).Message != null)
            {
                oChat = new TsgcTelegramChat();
                oChat.ReadText((state as TsgcWSTelegramSync).Message);
            }
            if (this.OnNewChat != null)
                this.OnNewChat((TsgcTDLib_Telegram)this, oChat);
        }

        /// <summary>
        /// Same dispatch as the message events. A non-numeric or oversized SuperGroupId makes
        /// ReadText throw, which is caught below.
        /// </summary>
        protected virtual void DoTelegramNewChat(string Chat)
        {
            if (this.OnNewChat == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    TsgcTelegramChat newChat = null;
                    if (Chat != null)
                    {
                        newChat = new TsgcTelegramChat();
                        newChat.ReadText(Chat);
                    }
                    this.OnNewChat((TsgcTDLib_Telegram)this, newChat);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.Message = Chat;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramNewChatEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramNewChatEvent, oParams);
                }
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramNewChatEvent([MarshalAs(UnmanagedType.LPWStr)] string Chat)
        {
            this.DoTelegramNewChat(Chat);
        }

        #endregion

        #region OnTelegramCallbackQuery

        /// <summary>
        /// Unlike the other events, the delegate field here has the same name as its delegate type,
        /// and DoInitialize assigns and registers it under that name.
        /// </summary>
        public delegate void TsgcTelegramNewCallbackQueryEvent(TsgcTDLib_Telegram Sender, TsgcTelegramCallbackQuery CallbackQuery);
        public event TsgcTelegramNewCallbackQueryEvent OnNewCallbackQuery;
        protected OnTelegramNewCallbackQuery OnTelegramNewCallbackQuery;

        /// <summary>
        /// The payload travels in the carrier's CallbackQuery field rather than in Message.
        /// </summary>
        private void DoTelegramNewCallbackQueryEvent(Object state)
        {
            TsgcTelegramCallbackQuery oChat = null;
            if ((state as TsgcWSTelegramSync).CallbackQuery != null)
            {
                oChat = new TsgcTelegramCallbackQuery();
                oChat.ReadText((state as TsgcWSTelegramSync).CallbackQuery);
            }
            if (this.OnNewCallbackQuery != null)
                this.OnNewCallbackQuery((TsgcTDLib_Telegram)this, oChat);
        }

        /// <summary>
        /// The handler receives a TsgcTelegramCallbackQuery whose PayloadData is never null, or
        /// null itself when the payload string was null.
        /// </summary>
        protected virtual void DoTelegramNewCallbackQuery(string CallbackQuery)
        {
            if (this.OnNewCallbackQuery == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    TsgcTelegramCallbackQuery oChat = null;
                    if (CallbackQuery != null)
                    {
                        oChat = new TsgcTelegramCallbackQuery();
                        oChat.ReadText(CallbackQuery);
                    }
                    this.OnNewCallbackQuery((TsgcTDLib_Telegram)this, oChat);
                }
                else
                {
                    TsgcWSTelegramSync oParams = new TsgcWSTelegramSync();
                    oParams.CallbackQuery = CallbackQuery;
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        this.MainThreadContext.Post(DoTelegramNewCallbackQueryEvent, oParams);
                    else if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        this.MainThreadContext.Send(DoTelegramNewCallbackQueryEvent, oParams);
                }
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnTelegramNewCallbackQueryEvent([MarshalAs(UnmanagedType.LPWStr)] string CallbackQuery)
        {
            this.DoTelegramNewCallbackQuery(CallbackQuery);
        }

        #endregion

        #endregion

        /// <summary>
        /// Called by DoActive(true) before SetActive. The callback fields are assigned first so
        /// that the registration calls below receive non-null delegates.
        /// </summary>
        protected internal override void DoInitialize()
        {
            base.DoInitialize();

            this.OnTelegramAuthenticationCodeCallback = OnTelegramAuthenticationCodeEvent;
            this.OnTelegramAuthenticationPasswordCallback = OnTelegramAuthenticationPasswordEvent;
            this.OnTelegramAuthorizationStatusCallback = OnTelegramAuthorizationStatusEvent;
            this.OnTelegramBeforeReadEventCallback = OnTelegramBeforeReadEventEvent;
            this.OnTelegramRegisterUserCallback = OnTelegramRegisterUserEvent;
            this.OnTelegramExceptionCallback = OnTelegramExceptionEvent;
            this.OnTelegramEventCallback = OnTelegramEventEvent;
            this.OnTelegramConnectionStatusCallback = OnTelegramConnectionStatusEvent;
            this.OnTelegramMessageDocumentCallback = OnTelegramMessageDocumentEvent;
            this.OnTelegramMessagePhotoCallback = OnTelegramMessagePhotoEvent;
            this.OnTelegramMessageTextCallback = OnTelegramMessageTextEvent;
            this.OnTelegramMessageSponsoredCallback = OnTelegramMessageSponsoredEvent;
            this.OnTelegramMessageVideoCallback = OnTelegramMessageVideoEvent;
            this.OnTelegramNewChatCallback = OnTelegramNewChatEvent;
            this.OnTelegramNewCallbackQuery = OnTelegramNewCallbackQueryEvent;

            // Registration depends on which events have a handler at this moment. Handlers added
            // after activation are not registered until DoInitialize runs again, for example when
            // Active is set to true again.
            if (this.OnAuthenticationCode != null) obriRel.Instance.Client_Telegram_OnAuthenticationCode(this.OnTelegramAuthenticationCodeCallback, this.ID);
            if (this.OnAuthenticationPassword != null) obriRel.Instance.Client_Telegram_OnAuthenticationPassword(this.OnTelegramAuthenticationPasswordCallback, this.ID);
            if (this.OnAuthorizationStatus != null) obriRel.Instance.Client_Telegram_OnAuthorizationStatus(this.OnTelegramAuthorizationStatusCallback, this.ID);
            if (this.OnBeforeReadEvent != null) obriRel.Instance.Client_Telegram_OnBeforeReadEvent(this.OnTelegramBeforeReadEventCallback, this.ID);
            if (this.OnRegisterUser != null) obriRel.Instance.Client_Telegram_OnRegisterUser(this.OnTelegramRegisterUserCallback, this.ID);
            if (this.OnException != null) obriRel.Instance.Client_Telegram_OnException(this.OnTelegramExceptionCallback, this.ID);
            if (this.OnEvent != null) obriRel.Instance.Client_Telegram_OnEvent(this.OnTelegramEventCallback, this.ID);
            if (this.OnConnectionStatus != null) obriRel.Instance.Client_Telegram_OnConnectionStatus(this.OnTelegramConnectionStatusCallback, this.ID);
            if (this.OnMessageDocument != null) obriRel.Instance.Client_Telegram_OnMessageDocument(this.OnTelegramMessageDocumentCallback, this.ID);
            if (this.OnMessagePhoto != null) obriRel.Instance.Client_Telegram_OnMessagePhoto(this.OnTelegramMessagePhotoCallback, this.ID);
            if (this.OnMessageText != null) obriRel.Instance.Client_Telegram_OnMessageText(this.OnTelegramMessageTextCallback, this.ID);
            if (this.OnMessageSponsored != null) obriRel.Instance.Client_Telegram_OnMessageSponsored(this.OnTelegramMessageSponsoredCallback, this.ID);
            if (this.OnMessageVideo != null) obriRel.Instance.Client_Telegram_OnMessageVideo(this.OnTelegramMessageVideoCallback, this.ID);
            if (this.OnNewChat != null) obriRel.Instance.Client_Telegram_OnNewChat(this.OnTelegramNewChatCallback, this.ID);
            if (this.OnNewCallbackQuery != null) obriRel.Instance.Client_Telegram_OnNewCallbackQuery(this.OnTelegramNewCallbackQuery, this.ID);

            // Options are sent last, after the callbacks are registered. The string that
            // LoadOptions returns is not used here.
            this.LoadOptions();
        }

        /// <summary>
        /// Builds section headers named after ID, each followed by key=value lines. For example,
        /// with ID "7" and default options, the text contains [7.Telegram] with ErrorsLevel=1, then
        /// [7.Telegram.API] with empty ApiHash and ApiId, then [7.Telegram.Parameters] with
        /// LanguageCode=en and DeviceModel=Desktop. Values are concatenated as stored, with no
        /// escaping.
        /// </summary>
        protected internal override string LoadOptions()
        {
            TsgcArrayList arOptions = new TsgcArrayList()
            {
                "[" + this.ID + ".Telegram]",
                "BotToken=" + this.Telegram.BotToken,
                "DBEncryptionKey=" + this.Telegram.DBEncryptionKey,
                "ErrorsLevel=" + ((int)this.Telegram.ErrorsLevel).ToString(),
                "PhoneNumber=" + this.Telegram.PhoneNumber,
                "DatabaseDirectory=" + this.Telegram.DatabaseDirectory,
                "[" + this.ID + ".Telegram.API]",
                "ApiHash=" + this.Telegram.API.ApiHash,
                "ApiId=" + this.Telegram.API.ApiId,
                "[" + this.ID + ".Telegram.Parameters]",
                "ApplicationVersion=" + this.Telegram.Parameters.ApplicationVersion,
                "DeviceModel=" + this.Telegram.Parameters.DeviceModel,
                "LanguageCode=" + this.Telegram.Parameters.LanguageCode,
                "SystemVersion=" + this.Telegram.Parameters.SystemVersion
            };

            // The base class's option text comes first, followed by these lines as produced by
            // TsgcArrayList.Text(). The combined text is both sent to obriRel.Instance and
            // returned.
            string res = base.LoadOptions() + arOptions.Text();

            obriRel.Instance.Client_Telegram_LoadOptions(res, this.ID);

            return res;
        }

        /// <summary>
        /// Shared sink for caught exceptions. Only e.Message is passed on, and when OnException has
        /// no handler the exception is dropped.
        /// </summary>
        protected virtual void DoExceptionEvent(Exception e)
        {            
            this.DoTelegramException(e.Message);
        }

        /// <summary>
        /// Reflects only the last successful SetActive call made through DoActive. It is not read
        /// back from obriRel.Instance.
        /// </summary>
        private Boolean active = false;
        protected virtual void DoActive(Boolean Value)
        {
            // DoInitialize runs on every activation, so setting Active to true twice registers
            // callbacks and sends options twice.
            if (Value)
            {
                try
                {
                    DoInitialize();

                    // The flag changes only after SetActive succeeds. If DoInitialize or SetActive
                    // throws, active keeps its previous value and the error goes to OnException.
                    obriRel.Instance.Client_Telegram_SetActive(true, this.ID);
                    active = true;
                }
                catch (Exception E)
                {
                    this.DoExceptionEvent(E);
                }
            }
            else
            {
                try
                {
                    // Deactivation does not undo callback registration on this side. It only sends
                    // SetActive(false) and clears the flag.
                    obriRel.Instance.Client_Telegram_SetActive(false, this.ID);
                    active = false;
                }
                catch (Exception E)
                {
                    this.DoExceptionEvent(E);
                }
            }
        }
        /// <summary>
        /// The setter always calls DoActive, even when the value equals the current one.
        /// </summary>
        [Description("Indicates if connection is Active")]
        [Category("Connection")]
        public Boolean Active
        {
            get { return active; }
            set
            {
                this.DoActive(value);
            }
        }

        #region Methods

        /// <summary>
        /// Forwards the request text unchanged along with ID, and returns nothing.
        /// </summary>
        public void TDLibSend(string aRequest)
        {
            obriRel.Instance.Client_Telegram_TDLibSend(aRequest, this.ID);
        }

        /// <summary>
        /// Each optional keyboard is converted to text with GetText. A null keyboard becomes an
        /// empty string, so calling with neither keyboard sends two empty strings.
        /// </summary>
        public void SendTextMessage(string aChatId, string aText, TsgcTelegramReplyMarkupInlineKeyboard aInlineKeyboard = null, TsgcTelegramReplyMarkupShowKeyboard aShowKeyboard = null)
        {
            string wInlineKeyboard = "";
            if (aInlineKeyboard != null)
            {
                wInlineKeyboard = aInlineKeyboard.GetText();
            }

            string wShowKeyboard = "";
            if (aShowKeyboard != null)
            {
                wShowKeyboard = aShowKeyboard.GetText();
            }

            obriRel.Instance.Client_Telegram_SendTextMessage(aChatId, aText, wInlineKeyboard, wShowKeyboard, this.ID);
        }

        /// <summary>
        /// Keyboard handling matches SendTextMessage, and only the obriRel.Instance entry point
        /// differs.
        /// </summary>
        public void SendRichTextMessage(string aChatId, string aText, TsgcTelegramReplyMarkupInlineKeyboard aInlineKeyboard = null, TsgcTelegramReplyMarkupShowKeyboard aShowKeyboard = null)
        {
            string wInlineKeyboard = "";
            if (aInlineKeyboard != null)
            {
                wInlineKeyboard = aInlineKeyboard.GetText();
            }
            string wShowKeyboard = "";
            if (aShowKeyboard != null)
            {
                wShowKeyboard = aShowKeyboard.GetText();
            }

            obriRel.Instance.Client_Telegram_SendRichTextMessage(aChatId, aText, wInlineKeyboard, wShowKeyboard, this.ID);
        }

        /// <summary>
        /// aFilePath is passed on as given, with no check here that the file exists.
        /// </summary>
        public void SendDocumentMessage(string aChatId, string aFilePath, TsgcTelegramReplyMarkupInlineKeyboard aInlineKeyboard = null, TsgcTelegramReplyMarkupShowKeyboard aShowKeyboard = null)
        {
            string wInlineKeyboard = "";
            if (aInlineKeyboard != null)
            {
                wInlineKeyboard = aInlineKeyboard.GetText();
            }
            string wShowKeyboard = "";
            if (aShowKeyboard != null)
            {
                wShowKeyboard = aShowKeyboard.GetText();
            }

            obriRel.Instance.Client_Telegram_SendDocumentMessage(aChatId, aFilePath, wInlineKeyboard, wShowKeyboard, this.ID);
        }

        /// <summary>
        /// Width and height default to 0 and are forwarded as 0 when the caller omits them.
        /// </summary>
        public void SendPhotoMessage(string aChatId, string aFilePath, int aWidth = 0, int aHeight = 0, TsgcTelegramReplyMarkupInlineKeyboard aInlineKeyboard = null, TsgcTelegramReplyMarkupShowKeyboard aShowKeyboard = null)
        {
            string wInlineKeyboard = "";
            if (aInlineKeyboard != null)
            {
                wInlineKeyboard = aInlineKeyboard.GetText();
            }
            string wShowKeyboard = "";
            if (aShowKeyboard != null)
            {
                wShowKeyboard = aShowKeyboard.GetText();
            }

            obriRel.Instance.Client_Telegram_SendPhotoMessage(aChatId, aFilePath, aWidth, aHeight, wInlineKeyboard, wShowKeyboard, this.ID);
        }

        /// <summary>
        /// Width, height and duration each default to 0 and are forwarded unchanged, with keyboards
        /// converted as in the other send methods.
        /// </summary>
        public void SendVideoMessage(string aChatId, string aFilePath, int aWidth = 0, int aHeight = 0, long aDuration = 0, TsgcTelegramReplyMarkupInlineKeyboard aInlineKeyboard = null, TsgcTelegramReplyMarkupShowKeyboard aShowKeyboard = null)
        {
            string wInlineKeyboard = "";
            if (aInlineKeyboard != null)
            {
                wInlineKeyboard = aInlineKeyboard.GetText();
            }
            string wShowKeyboard = "";
            if (aShowKeyboard != null)
            {
                wShowKeyboard = aShowKeyboard.GetText();
            }

            obriRel.Instance.Client_Telegram_SendVideoMessage(aChatId, aFilePath, aWidth, aHeight, aDuration, wInlineKeyboard, wShowKeyboard, this.ID);
        }

        /// <summary>
        /// A null aInvoice becomes an empty string, in the same way as the keyboards.
        /// </summary>
        public void SendInvoiceMessage(string aChatId, TsgcTelegramSendInvoice aInvoice, TsgcTelegramReplyMarkupInlineKeyboard aInlineKeyboard = null, TsgcTelegramReplyMarkupShowKeyboard aShowKeyboard = null) 
        {
            string wInvoice = "";
            if (aInvoice != null)
            {
                wInvoice = aInvoice.GetText();
            }
            string wInlineKeyboard = "";
            if (aInlineKeyboard != null)
            {
                wInlineKeyboard = aInlineKeyboard.GetText();
            }
            string wShowKeyboard = "";
            if (aShowKeyboard != null)
            {
                wShowKeyboard = aShowKeyboard.GetText();
            }

            obriRel.Instance.Client_Telegram_SendInvoiceMessage(aChatId, wInvoice, wInlineKeyboard, wShowKeyboard, this.ID);
        }

        /// <summary>
        /// Takes the group id as a long and forwards it with ID.
        /// </summary>
        public void DeleteSupergroup(long aGroupId)
        {
            obriRel.Instance.Client_Telegram_DeleteSupergroup(aGroupId, this.ID);
        }

        /// <summary>
        /// When the caller omits aForwardLimit, 100 is sent.
        /// </summary>
        public void AddChatMember(string aChatId, long aUserId, int aForwardLimit = 100)
        {
            obriRel.Instance.Client_Telegram_AddChatMember(aChatId, aUserId, aForwardLimit, this.ID);
        }

        /// <summary>
        /// Unlike AddChatMember, the user ids arrive as one string and are forwarded unchanged.
        /// </summary>
        public void AddChatMembers(string aChatId, string aUserIds)
        {
            obriRel.Instance.Client_Telegram_AddChatMembers(aChatId, aUserIds, this.ID);
        }

        public void JoinChatByInviteLink(string aLink)
        {
            obriRel.Instance.Client_Telegram_JoinChatByInviteLink(aLink, this.ID);
        }

        public void GetBasicGroupFullInfo(long aGroupId)
        {
            obriRel.Instance.Client_Telegram_GetBasicGroupFullInfo(aGroupId, this.ID);
        }

        /// <summary>
        /// The filter enum is sent as its integer value. The defaults are tsgmFilterNone, an empty
        /// query, offset 0 and limit 200.
        /// </summary>
        public void GetSupergroupMembers(long aSuperGroupId, TsgcTelegramSuperGroupMembersFilter aSupergroupMembersFilter = TsgcTelegramSuperGroupMembersFilter.tsgmFilterNone, string aSupergroupMembersQuery = "", int aOffset = 0, int aLimit = 200)
        {
            obriRel.Instance.Client_Telegram_GetSupergroupMembers(aSuperGroupId, (int)aSupergroupMembersFilter, aSupergroupMembersQuery, aOffset, aLimit, this.ID);
        }

        public void GetChatMember(string aChatId, long aUserId) 
        {
            obriRel.Instance.Client_Telegram_GetChatMember(aChatId, aUserId, this.ID);
        }

        public void CreateNewSecretChat(long aUserId)
        {
            obriRel.Instance.Client_Telegram_CreateNewSecretChat(aUserId, this.ID);
        }

        public void CreateNewBasicGroupChat(string aUserIds, string aTitle)
        {
            obriRel.Instance.Client_Telegram_CreateNewBasicGroupChat(aUserIds, aTitle, this.ID);
        }

        public void CreateNewSupergroupChat(string aTitle, bool aIsChannel = false, string aDescription = "")
        {
            obriRel.Instance.Client_Telegram_CreateNewSupergroupChat(aTitle, aIsChannel, aDescription, this.ID);
        }

        public void CreatePrivateChat(long aUserId, bool aForce = false)
        {
            obriRel.Instance.Client_Telegram_CreatePrivateChat(aUserId, aForce, this.ID);
        }

        /// <summary>
        /// The defaults send int.MaxValue (2147483647) as the offset order, 0 as the offset chat
        /// id, and 50 as the limit.
        /// </summary>
        public void GetChats(int aOffsetOrder = int.MaxValue, int aOffsetChatId = 0, int aLimit = 50)
        {
            obriRel.Instance.Client_Telegram_GetChats(aOffsetOrder, aOffsetChatId, aLimit, this.ID);
        }


        public void GetChat(string aChatId)
        {
            obriRel.Instance.Client_Telegram_GetChat(aChatId, this.ID);
        }

        /// <summary>
        /// aFromMessageId is a string whose default is "0", and it is passed unchanged along with
        /// offset 0 and limit 10.
        /// </summary>
        public void GetChatHistory(string aChatId, string aFromMessageId = "0", int aOffset = 0, int aLimit = 10)
        {
            obriRel.Instance.Client_Telegram_GetChatHistory(aChatId, aFromMessageId, aOffset, aLimit, this.ID);
        }

        /// <summary>
        /// aUserId is an int here, whereas user ids elsewhere in this class are longs.
        /// </summary>
        public void GetUser(int aUserId)
        {
            obriRel.Instance.Client_Telegram_GetUser(aUserId, this.ID);
        }

        /// <summary>
        /// Configures a HTTP Proxy.
        /// </summary>
        public void AddProxyHTTP(string aServer, int aPort, string aUserName, string aPassword, bool aHTTPOnly)
        {
            // Credentials and the aHTTPOnly flag are forwarded unchanged with ID.
            obriRel.Instance.Client_Telegram_AddProxyHTTP(aServer, aPort, aUserName, aPassword, aHTTPOnly, this.ID);
        }

        /// <summary>
        /// Configures a MTProto Proxy.
        /// </summary>
        public void AddProxyMTProto(string aServer, int aPort, string aSecret)
        {
            // The secret is passed as a plain string alongside the server and port.
            obriRel.Instance.Client_Telegram_AddProxyMTProto(aServer, aPort, aSecret, this.ID);
        }

        /// <summary>
        /// Configures a SOCKS5 Proxy.
        /// </summary>
        public void AddProxySocks5(string aServer, int aPort, string aUserName, string aPassword)
        {
            obriRel.Instance.Client_Telegram_AddProxySocks5(aServer, aPort, aUserName, aPassword, this.ID);
        }

        /// <summary>
        /// EnableProxy and RemoveProxy both identify a proxy by the same int id.
        /// </summary>
        public void EnableProxy(int aId)
        {
            obriRel.Instance.Client_Telegram_EnableProxy(aId, this.ID);
        }

        public void DisableProxy()
        {
            // Takes no id and forwards only this component's ID.
            obriRel.Instance.Client_Telegram_DisableProxy(this.ID);
        }

        public void RemoveProxy(int aId)
        {
            obriRel.Instance.Client_Telegram_RemoveProxy(aId, this.ID);
        }

        public void GetProxies()
        {
            obriRel.Instance.Client_Telegram_GetProxies(this.ID);
        }

        /// <summary>
        /// Does not change Active, because the active flag is set only by DoActive.
        /// </summary>
        public void LogOut()
        {
            obriRel.Instance.Client_Telegram_LogOut(this.ID);
        }

        /// <summary>
        /// Asks TDLib for the next sponsored message.
        /// </summary>
        public void GetChatSponsoredMessage(string aChatId)
        {
            // Forwards the chat id unchanged, and the method returns nothing.
            obriRel.Instance.Client_Telegram_GetChatSponsoredMessage(aChatId, this.ID);
        }

        /// <summary>
        /// Marks a Message as read.
        /// </summary>
        public void ViewMessage(string aChatId, string aMessageId, bool aForceRead = true) 
        {
            // aForceRead defaults to true, and the message id is passed as a string.
            obriRel.Instance.Client_Telegram_ViewMessage(aChatId, aMessageId, aForceRead, this.ID);
        }

        #endregion
    }
}
