/*
 * Configures an AppRTC server protocol. Nested option classes hold the ICE server, room-link and
 * WebSocket URL strings, plus audio and video constraints. LoadOptions writes these, with the
 * attached Server's ID and the Guid, as bracketed section headers and Key=Value lines, and appends
 * them to the base class's text. Each DoRegisterOn override first runs the base registration, then
 * passes the matching callback and this protocol's ID to obriRel.Instance. The
 * ExpandableObjectConverter and the Category and Description attributes let a property grid expand
 * and label the nested options.
 */
using System;
using System.ComponentModel;

namespace ixveno.obriRel
{
	//---------------------------------------------------------------------------
	public class TsgcWSProtocol_AppRTC_Server : TsgcWSProtocol_Server_Base
	{
		/// <summary>
		/// Created in the constructor, so AppRTC and its nested MediaConstraints are non-null by
		/// default; the AppRTC setter can still replace it with any value, including null.
		/// </summary>
		private TsgcWSAppRTC_Options appRTC;

		public TsgcWSProtocol_AppRTC_Server()
		{
			appRTC = new TsgcWSAppRTC_Options();
		}

		protected internal override String LoadOptions()
		{
			// Every section header starts with ID, so with ID "P1" the first lines are
			// "[P1.AppRTCServer]" and "Server=" followed by Server.ID; Server must be assigned
			// before this runs, because its ID is read here.
			TsgcArrayList options = new TsgcArrayList()
			{
				"[" + ID + ".AppRTCServer]",
				"Server=" + Server.ID,
				"Guid=" + Guid,
				"[" + ID + ".AppRTCServer.AppRTC]",
				"IceServers=" + AppRTC.IceServers,
				"RoomLink=" + AppRTC.RoomLink,
				"WebSocketURL=" + AppRTC.WebSocketURL,
				"[" + ID + ".AppRTCServer.AppRTC.MediaConstraints.Audio]",
				"Enabled=" + (AppRTC.MediaConstraints.Audio.Enabled ? "1" : "0"),
				"[" + ID + ".AppRTCServer.AppRTC.MediaConstraints.Video]",
				"Enabled=" + (AppRTC.MediaConstraints.Video.Enabled ? "1" : "0"),
				"MinHeight=" + AppRTC.MediaConstraints.Video.MinHeight.ToString(),
				"MinWidth=" + AppRTC.MediaConstraints.Video.MinWidth.ToString()
			};

			// The base options come first and this protocol's sections follow them; the same
			// combined string is passed on with ID and then returned.
			String result = base.LoadOptions() + options.Text();
			obriRel.Instance.Protocol_AppRTC_Server_LoadOptions(result, ID);

			return result;
		}

		protected override void DoRegisterOnConnect()
		{
			// The base registration runs before this protocol's own handler is registered.
			base.DoRegisterOnConnect();
			obriRel.Instance.Protocol_AppRTC_Server_OnConnect(OnConnectCallback, ID);
		}

		protected override void DoRegisterOnMessage()
		{
			base.DoRegisterOnMessage();
			obriRel.Instance.Protocol_AppRTC_Server_OnMessage(OnMessageCallback, ID);
		}

		protected override void DoRegisterOnDisconnect()
		{
			base.DoRegisterOnDisconnect();
			obriRel.Instance.Protocol_AppRTC_Server_OnDisconnect(OnDisconnectCallback, ID);
		}

		protected override void DoRegisterOnError()
		{
			base.DoRegisterOnError();
			obriRel.Instance.Protocol_AppRTC_Server_OnError(OnErrorCallback, ID);
		}

		protected override void DoRegisterOnException()
		{
			base.DoRegisterOnException();
			obriRel.Instance.Protocol_AppRTC_Server_OnException(OnExceptionCallback, ID);
		}

		[Description("AppRTC Options")]
		[Category("AppRTC")]
		[Browsable(true)]
		public TsgcWSAppRTC_Options AppRTC
		{
			get { return appRTC; }
			set { appRTC = value; }
		}

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public class TsgcWSAppRTC_Options
		{
			/// <summary>
			/// The string options default to empty and go into the options text exactly as set,
			/// with no check or escaping.
			/// </summary>
			private String iceServers = "";
			private String roomLink = "";
			private String webSocketURL = "";
			private TsgcWSAppRTCMediaConstraints mediaConstraints = null;

			public TsgcWSAppRTC_Options()
			{
				mediaConstraints = new TsgcWSAppRTCMediaConstraints();
			}

			[Category("IceServers")]
			[Description("Configure turn/stun servers for WebRTC connections")]
			public String IceServers
			{
				get { return iceServers; }
				set { iceServers = value; }
			}

			[Category("RoomLink")]
			[Description("URL base to access room. Example: https://demo.example/r/")]
			public String RoomLink
			{
				get { return roomLink; }
				set { roomLink = value; }
			}

			[Category("WebSocketURL")]
			[Description("URL to WebSocket server. Example: wss://demo.example")]
			public String WebSocketURL
			{
				get { return webSocketURL; }
				set { webSocketURL = value; }
			}

			[Category("MediaConstraints")]
			[Description("Audio/Video constraints")]
			public TsgcWSAppRTCMediaConstraints MediaConstraints
			{
				get { return mediaConstraints; }
				set { mediaConstraints = value; }
			}

			[TypeConverter(typeof(ExpandableObjectConverter))]
			public class TsgcWSAppRTCMediaConstraints
			{
				private TsgcWSAppRTCAudio audio = null;
				private TsgcWSAppRTCVideo video = null;

				public TsgcWSAppRTCMediaConstraints()
				{
					audio = new TsgcWSAppRTCAudio();
					video = new TsgcWSAppRTCVideo();
				}

				[Category("Audio")]
				[Description("Configure WebRTC Audio")]
				public TsgcWSAppRTCAudio Audio
				{
					get { return audio; }
					set { audio = value; }
				}

				[Category("Video")]
				[Description("Configure WebRTC Video")]
				public TsgcWSAppRTCVideo Video
				{
					get { return video; }
					set { video = value; }
				}

				public class TsgcWSAppRTCAudio
				{
					private bool enabled = true;

					[Category("Enabled")]
					[Description("Enable WebRTC Audio.")]
					public bool Enabled
					{
						get { return enabled; }
						set { enabled = value; }
					}
				}

				public class TsgcWSAppRTCVideo
				{
					private bool enabled = true;
					/// <summary>
					/// The defaults give a minimum video size of 1280x720; neither value is
					/// range-checked before it is written out.
					/// </summary>
					private int minHeight = 720;
					private int minWidth = 1280;

					[Category("Enabled")]
					[Description("Enable WebRTC Video.")]
					public bool Enabled
					{
						get { return enabled; }
						set { enabled = value; }
					}

					[Category("MinHeight")]
					[Description("Min Height Video")]
					public int MinHeight
					{
						get { return minHeight; }
						set { minHeight = value; }
					}

					[Category("MinWidth")]
					[Description("Min Width Video")]
					public int MinWidth
					{
						get { return minWidth; }
						set { minWidth = value; }
					}
				}
			}
		}
	}
	//---------------------------------------------------------------------------
}
