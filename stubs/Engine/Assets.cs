// Stand-in for Unity assets (textures, text, RectOffset) and the TEXDraw, Agora RTC and Aliyun OSS types the bindings call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public enum AudioType { UNKNOWN = 0, MPEG = 13, OGGVORBIS = 14, WAV = 20 }

    public class Texture : Object
    {
        protected int m_Width;
        protected int m_Height;

        public int width
        {
            get { return m_Width; }
        }

        public int height
        {
            get { return m_Height; }
        }
    }

    public class Texture2D : Texture
    {
        readonly Color[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// mipChain is ignored here. In Unity, true gives the texture a full set of mip levels.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = width;
            m_Height = height;
            format = textureFormat;
            pixels = new Color[width * height];
        }

        public TextureFormat format { get; private set; }

        public void SetPixels(Color[] colors)
        {
            if (colors == null || colors.Length != pixels.Length)
                throw new ArgumentException("SetPixels needs " + pixels.Length + " colors");
            Array.Copy(colors, pixels, pixels.Length);
        }

        // Rows run bottom to top, as in Unity.
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            if (x < 0 || y < 0 || blockWidth < 0 || blockHeight < 0 || x + blockWidth > m_Width || y + blockHeight > m_Height)
                throw new ArgumentException("GetPixels block is outside the texture");
            Color[] block = new Color[blockWidth * blockHeight];
            for (int row = 0; row < blockHeight; row++)
                Array.Copy(pixels, (y + row) * m_Width + x, block, row * blockWidth, blockWidth);
            return block;
        }

        // Uploads to the GPU in Unity; the stand-in keeps the pixels on the CPU only.
        public void Apply()
        {
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public class TextMesh : Component
    {
        /// <summary>
        /// Untyped here, whereas Unity's TextMesh.font is a Font.
        /// </summary>
        public object font { get; set; }

        public string text { get; set; }

        public Color color { get; set; }

        public int fontSize { get; set; }
    }

    public struct UILineInfo
    {
        public int startCharIdx;
    }

    public struct UICharInfo
    {
        public float charWidth;
    }

    /// <summary>
    /// Nothing fills these lists, so lines and characters stay empty and both counts stay 0.
    /// Unity's TextGenerator fills them when it generates text.
    /// </summary>
    public class TextGenerator
    {
        readonly List<UILineInfo> m_Lines = new List<UILineInfo>();
        readonly List<UICharInfo> m_Characters = new List<UICharInfo>();

        public IList<UILineInfo> lines
        {
            get { return m_Lines; }
        }

        public IList<UICharInfo> characters
        {
            get { return m_Characters; }
        }

        public int lineCount
        {
            get { return m_Lines.Count; }
        }

        public int characterCountVisible
        {
            get { return m_Characters.Count; }
        }
    }

    public class RectOffset
    {
        public RectOffset()
        {
        }

        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public int left { get; set; }

        public int right { get; set; }

        public int top { get; set; }

        public int bottom { get; set; }
    }
}

// Math text component; its preferred size follows the text's longest line and line count.
public class TEXDraw : UnityEngine.UI.Graphic
{
    public float size = 50f;

    public string text { get; set; } = "";

    string[] Lines
    {
        get { return (text ?? "").Split('\n'); }
    }

    /// <summary>
    /// An estimate rather than a glyph layout: half of size per character of the longest line. For
    /// example, "ab\ncde" at size 50 gives 3 × 50 × 0.5 = 75 wide and 2 × 50 = 100 high.
    /// </summary>
    public float preferredWidth
    {
        get
        {
            int longest = 0;
            foreach (string line in Lines)
                longest = Math.Max(longest, line.Length);
            return longest * size * 0.5f;
        }
    }

    public float preferredHeight
    {
        get { return Lines.Length * size; }
    }
}

namespace agora_gaming_rtc
{
    public enum CHANNEL_PROFILE { CHANNEL_PROFILE_COMMUNICATION = 0, CHANNEL_PROFILE_LIVE_BROADCASTING = 1, CHANNEL_PROFILE_GAME = 2 }

    public enum CLIENT_ROLE { BROADCASTER = 1, AUDIENCE = 2 }

    public enum LOG_FILTER { OFF = 0, DEBUG = 0x080f, INFO = 0x000f, WARNING = 0x000e, ERROR = 0x000c, CRITICAL = 0x0008 }

    // Keeps the session state a real engine would; joining succeeds at once and raises OnJoinChannelSuccess.
    public class IRtcEngine
    {
        public delegate void JoinChannelSuccessHandler(string channelName, uint uid, int elapsed);
        public delegate void UserJoinedHandler(uint uid, int elapsed);
        public delegate void UserOfflineHandler(uint uid, int reason);
        public delegate void UserMutedHandler(uint uid, bool muted);
        public delegate void OnUserMuteVideoHandler(uint uid, bool muted);
        public delegate void ConnectionInterruptedHandler();
        public delegate void ConnectionLostHandler();
        public delegate void ReJoinChannelSuccessHandler(string channelName, uint uid, int elapsed);

        static IRtcEngine instance;
        static uint nextUid;

        public JoinChannelSuccessHandler OnJoinChannelSuccess;
        public UserJoinedHandler OnUserJoined;
        public UserOfflineHandler OnUserOffline;
        public UserMutedHandler OnUserMuted;
        public OnUserMuteVideoHandler OnUserMuteVideo;
        public ConnectionInterruptedHandler OnConnectionInterrupted;
        public ConnectionLostHandler OnConnectionLost;
        public ReJoinChannelSuccessHandler OnReJoinChannelSuccess;

        readonly HashSet<uint> mutedVideo = new HashSet<uint>();
        readonly HashSet<uint> mutedAudio = new HashSet<uint>();
        readonly Dictionary<uint, int> streamTypes = new Dictionary<uint, int>();

        string appId, logFile, channelName;
        int videoProfile;
        CHANNEL_PROFILE channelProfile;
        CLIENT_ROLE clientRole;
        LOG_FILTER logFilter;
        bool videoEnabled, videoObserverEnabled, localVideoMuted, localAudioMuted;
        uint uid;

        IRtcEngine(string appId)
        {
            this.appId = appId;
        }

        public static IRtcEngine getEngine(string appId)
        {
            if (instance == null)
                instance = new IRtcEngine(appId);
            return instance;
        }

        /// <summary>
        /// Reports this assembly's version, not an Agora SDK version.
        /// </summary>
        public static string GetSdkVersion()
        {
            return typeof(IRtcEngine).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// Only drops the cached instance, so the next getEngine builds one with fresh state.
        /// nextUid keeps counting across engines.
        /// </summary>
        public static void Destroy()
        {
            instance = null;
        }

        public int SetVideoProfile(int profile, bool swapWidthAndHeight)
        {
            videoProfile = profile;
            return 0;
        }

        public int SetChannelProfile(CHANNEL_PROFILE profile)
        {
            channelProfile = profile;
            return 0;
        }

        public int SetClientRole(CLIENT_ROLE role)
        {
            clientRole = role;
            return 0;
        }

        public int SetLogFilter(LOG_FILTER filter)
        {
            logFilter = filter;
            return 0;
        }

        public int SetLogFile(string filePath)
        {
            logFile = filePath;
            return 0;
        }

        public int EnableVideo()
        {
            videoEnabled = true;
            return 0;
        }

        public int EnableVideoObserver()
        {
            videoObserverEnabled = true;
            return 0;
        }

        public int DisableVideoObserver()
        {
            videoObserverEnabled = false;
            return 0;
        }

        // A uid of 0 asks the engine to assign one.
        public int JoinChannelByKey(string channelKey, string channelName, string info, uint uid)
        {
            if (string.IsNullOrEmpty(channelName))
                return -2;
            this.channelName = channelName;
            this.uid = uid != 0 ? uid : ++nextUid;
            JoinChannelSuccessHandler handler = OnJoinChannelSuccess;
            if (handler != null)
                handler(channelName, this.uid, 0);
            return 0;
        }

        public int LeaveChannel()
        {
            channelName = null;
            uid = 0;
            return 0;
        }

        public int MuteRemoteVideoStream(uint uid, bool mute)
        {
            if (mute)
                mutedVideo.Add(uid);
            else
                mutedVideo.Remove(uid);
            return 0;
        }

        public int MuteRemoteAudioStream(uint uid, bool mute)
        {
            if (mute)
                mutedAudio.Add(uid);
            else
                mutedAudio.Remove(uid);
            return 0;
        }

        public int MuteLocalVideoStream(bool mute)
        {
            localVideoMuted = mute;
            return 0;
        }

        public int MuteLocalAudioStream(bool mute)
        {
            localAudioMuted = mute;
            return 0;
        }

        public int SetRemoteVideoStreamType(uint uid, int streamType)
        {
            streamTypes[uid] = streamType;
            return 0;
        }
    }
}

namespace Aliyun.OSS.Common
{
    public class ServiceException : Exception
    {
        public ServiceException(string message, string errorCode, string requestId, string hostId) : base(message)
        {
            ErrorCode = errorCode;
            RequestId = requestId;
            HostId = hostId;
        }

        public string ErrorCode { get; private set; }

        public string RequestId { get; private set; }

        public string HostId { get; private set; }
    }
}

namespace Aliyun.OSS.Model
{
    public class StreamResult
    {
        public StreamResult(Stream responseStream)
        {
            ResponseStream = responseStream;
        }

        public Stream ResponseStream { get; private set; }
    }
}
