// ILRuntime CLR bindings: CLRBindings.Initialize and the redirected calls a hot-fix script makes through the interpreter stand-in.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using agora_gaming_rtc;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Generated;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

/// <summary>
/// xUnit builds a new instance for each test, so every test starts from its own AppDomain, on which
/// CLRBindings.Initialize has just run.
/// </summary>
public class BindingTests
{
    /// <summary>
    /// With DeclaredOnly a member is found only on the type that declares it, which is why
    /// inherited getters are looked up on Texture or Graphic rather than on the derived type.
    /// </summary>
    const BindingFlags Declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
    readonly AppDomain app = new AppDomain();

    public BindingTests()
    {
        CLRBindings.Initialize(app);
    }

    /// <summary>
    /// Takes a constructor when name is ".ctor", else the method with exactly these parameter
    /// types; the MethodBase is also the key into app.Redirections, and a signature that matches
    /// nothing gives null.
    /// </summary>
    static MethodBase M(Type type, string name, params Type[] args)
    {
        return name == ".ctor" ? (MethodBase)type.GetConstructor(Declared, null, args, null) : type.GetMethod(name, Declared, null, args, null);
    }

    /// <summary>
    /// Several tests pass enums and bools as plain ints, the stack form that the closing theory
    /// shows CheckCLRTypes turning into the declared type.
    /// </summary>
    object Call(Type type, string name, Type[] args, object instance, params object[] values)
    {
        return app.Invoke(M(type, name, args), instance, values);
    }

    [Fact]
    public void InitializeRegistersEveryBindingWithNoMemberMissing()
    {
        // These counts pin the exact number of generated bindings, so adding or removing one means
        // changing them.
        Assert.Equal(110, app.Redirections.Count);
        Assert.Equal(10, app.FieldGetters.Count);
        Assert.Equal(8, app.FieldSetters.Count);
        Assert.Single(app.ArrayCreators);
        Assert.Equal(3, app.CreateArray(typeof(UnityEngine.UI.CircleImage), 3).Length);
    }

    [Fact]
    public void ToolsRedirectionsGiveTheToolsResults()
    {
        Type[] str = { typeof(string) };
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Call(typeof(Tools), "GetStringMd5", str, null, "abc"));
        Assert.Equal(true, Call(typeof(Tools), "IsPhoneNumberValid", str, null, "13800138000"));
        Assert.Equal(false, Call(typeof(Tools), "IsPhoneNumberValid", str, null, "12345"));
        // "#112233" splits into 0x11 red, 0x22 green and 0x33 blue, with alpha 255.
        Assert.Equal(new Color32(0x11, 0x22, 0x33, 255), Call(typeof(Tools), "HexToColor", str, null, "#112233"));
        Assert.Equal(Time.timeScale, Call(typeof(Tools), "GetTimeScale", Type.EmptyTypes, null));
        Assert.IsType<ulong>(Call(typeof(Tools), "GetGuidUI64", Type.EmptyTypes, null));
    }

    [Fact]
    public void SystemRedirectionsParseFormatAndResolve()
    {
        Assert.Equal(42u, Call(typeof(uint), "Parse", new[] { typeof(string) }, null, "42"));
        // ToString is called on the boxed instance; ulong.MaxValue printing all 20 digits shows
        // that the full 64 bits reach the call.
        Assert.Equal("18446744073709551615", Call(typeof(ulong), "ToString", Type.EmptyTypes, ulong.MaxValue));
        Assert.Equal("12", Call(typeof(ulong), "ToString", Type.EmptyTypes, 12UL));
        object uri = Call(typeof(Uri), ".ctor", new[] { typeof(string) }, null, "http://example.com:8080/a/b?q=1");
        Assert.Equal("http", Call(typeof(Uri), "get_Scheme", Type.EmptyTypes, uri));
        // UriComponents goes in as an int and UriFormat as the enum itself, and the call has to
        // accept both forms.
        Assert.Equal("example.com:8080", Call(typeof(Uri), "GetComponents", new[] { typeof(UriComponents), typeof(UriFormat) }, uri, (int)UriComponents.HostAndPort, UriFormat.UriEscaped));
        Assert.Equal("http", app.GetFieldValue(typeof(Uri).GetField("UriSchemeHttp"), null));
        Assert.Equal(typeof(int), Call(typeof(Type), "GetType", new[] { typeof(string) }, null, "System.Int32"));
    }

    [Fact]
    public void TimerRedirectionsReturnATimeLineThatAnswers()
    {
        TimerManager.Initialize();
        object clockwise = Call(typeof(TimerManager), "Register", new[] { typeof(long), typeof(Action<TimeLine>), typeof(bool) }, null, 5L, (Action<TimeLine>)(t => { }), true);
        Assert.IsType<TimeLine>(clockwise);
        Assert.Equal(true, Call(typeof(TimeLine), "get_Clockwise", Type.EmptyTypes, clockwise));
        Assert.Equal(false, Call(typeof(TimeLine), "IsEnd", Type.EmptyTypes, clockwise));
        Assert.InRange((float)Call(typeof(TimeLine), "get_Countdown", Type.EmptyTypes, clockwise), 0f, 1f);
        Call(typeof(TimeLine), "Destroy", Type.EmptyTypes, clockwise);

        int calls = 0;
        object timeLine = Call(typeof(TimerManager), "RegisterMsec", new[] { typeof(long), typeof(Action<TimeLine>) }, null, 300L, (Action<TimeLine>)(t => calls++));
        Call(typeof(TimeLine), "set_CallbackInterval", new[] { typeof(int) }, timeLine, 100);
        Assert.Equal(false, Call(typeof(TimeLine), "get_Clockwise", Type.EmptyTypes, timeLine));
        // A Countdown between 0.2 and 0.3 reads the 300 ms back in seconds, less the time already
        // run.
        Assert.InRange((float)Call(typeof(TimeLine), "get_Countdown", Type.EmptyTypes, timeLine), 0.2f, 0.3f);
        // The assertion needs TestHost.Pump to see IsEnd turn true within its limit of 5; once the
        // timeline has ended, Countdown reads exactly 0.
        Assert.True(TestHost.Pump(() => (bool)Call(typeof(TimeLine), "IsEnd", Type.EmptyTypes, timeLine), 5));
        Assert.Equal(0f, Call(typeof(TimeLine), "get_Countdown", Type.EmptyTypes, timeLine));
        // 300 ms at a 100 ms interval gives about three callbacks; the range 2 to 4 leaves room
        // for timing.
        Assert.InRange(calls, 2, 4);
    }

    [Fact]
    public void TextureRedirectionsConstructAndKeepPixels()
    {
        object tex = Call(typeof(Texture2D), ".ctor", new[] { typeof(int), typeof(int) }, null, 2, 3);
        // get_width and get_height are declared on Texture, so they are looked up there and called
        // on the Texture2D.
        Assert.Equal(2, Call(typeof(Texture), "get_width", Type.EmptyTypes, tex));
        Assert.Equal(3, Call(typeof(Texture), "get_height", Type.EmptyTypes, tex));
        Color[] pixels = new Color[6];
        for (int i = 0; i < pixels.Length; i++)
            pixels[i] = new Color(i / 10f, 0f, 0f, 1f);
        Call(typeof(Texture2D), "SetPixels", new[] { typeof(Color[]) }, tex, (object)pixels);
        Call(typeof(Texture2D), "Apply", Type.EmptyTypes, tex);
        Type[] four = { typeof(int), typeof(int), typeof(int), typeof(int) };
        // GetPixels(x 0, y 1, width 1, height 2) takes column 0 of rows 1 and 2; with rows of
        // width 2 laid out one after another, those are indices 1*2+0 = 2 and 2*2+0 = 4.
        Color[] block = (Color[])Call(typeof(Texture2D), "GetPixels", four, tex, 0, 1, 1, 2);
        Assert.Equal(new[] { pixels[2], pixels[4] }, block);

        // The format enum is passed as an int and the bool mipChain flag as 0 for false.
        object rgb = Call(typeof(Texture2D), ".ctor", new[] { typeof(int), typeof(int), typeof(TextureFormat), typeof(bool) }, null, 4, 1, (int)TextureFormat.RGB24, 0);
        Assert.Equal(TextureFormat.RGB24, ((Texture2D)rgb).format);
        Assert.Equal(4, ((Color[])Call(typeof(Texture2D), "GetPixels", four, rgb, 0, 0, 4, 1)).Length);
    }

    [Fact]
    public void UnityWebRequestGetReachesIsDoneWithTheServersData()
    {
        // Starts the game server with TCP on 9400 and HTTP on 9401; a GET on /echo/<text> answers
        // with the text after echo/, here "hot-fix".
        Process server = TestHost.StartGameServer(9400, 9401);
        try
        {
            Type web = typeof(UnityWebRequest);
            object request = Call(web, "Get", new[] { typeof(string) }, null, "http://127.0.0.1:9401/echo/hot-fix");
            Call(web, "set_timeout", new[] { typeof(int) }, request, 10);
            Call(web, "SendWebRequest", Type.EmptyTypes, request);
            Assert.True(TestHost.Pump(() => (bool)Call(web, "get_isDone", Type.EmptyTypes, request), 15));
            Assert.Equal(false, Call(web, "get_isNetworkError", Type.EmptyTypes, request));
            Assert.Equal(false, Call(web, "get_isHttpError", Type.EmptyTypes, request));
            Assert.Equal(1f, Call(web, "get_downloadProgress", Type.EmptyTypes, request));
            object handler = Call(web, "get_downloadHandler", Type.EmptyTypes, request);
            Assert.Equal("hot-fix", Encoding.UTF8.GetString((byte[])Call(typeof(DownloadHandler), "get_data", Type.EmptyTypes, handler)));
            Call(web, "Dispose", Type.EmptyTypes, request);
        }
        finally
        {
            TestHost.Stop(server);
        }
    }

    [Fact]
    public void RtcJoinRaisesTheHandlerSetThroughTheFieldSetter()
    {
        Type rtc = typeof(IRtcEngine);
        object engine = Call(rtc, "getEngine", new[] { typeof(string) }, null, "app-id");
        string channel = null;
        uint uid = 0;
        IRtcEngine.JoinChannelSuccessHandler onJoin = (c, u, e) => { channel = c; uid = u; };
        FieldInfo field = rtc.GetField("OnJoinChannelSuccess");
        // The handler goes in through the bound field setter and is read back through the getter,
        // which checks both bindings on the same object.
        app.SetFieldValue(field, ref engine, onJoin);
        Assert.Same(onJoin, app.GetFieldValue(field, engine));
        Assert.Equal(0, Call(rtc, "SetClientRole", new[] { typeof(CLIENT_ROLE) }, engine, (int)CLIENT_ROLE.BROADCASTER));
        Assert.Equal(0, Call(rtc, "MuteLocalAudioStream", new[] { typeof(bool) }, engine, 1));
        // channel and uid are checked right after JoinChannelByKey returns, so the join handler
        // must have run during the call, with room-1 and uid 7 as passed.
        Assert.Equal(0, Call(rtc, "JoinChannelByKey", new[] { typeof(string), typeof(string), typeof(string), typeof(uint) }, engine, null, "room-1", "", 7));
        Assert.Equal("room-1", channel);
        Assert.Equal(7u, uid);
        Assert.Equal(0, Call(rtc, "LeaveChannel", Type.EmptyTypes, engine));
        Call(rtc, "Destroy", Type.EmptyTypes, null);
    }

    [Fact]
    public void UiAndTextRedirectionsSetAndReadTheObject()
    {
        RectOffset offset = new RectOffset(1, 2, 3, 4);
        Call(typeof(RectOffset), "set_top", new[] { typeof(int) }, offset, 9);
        // RectOffset(1,2,3,4) is left, right, top, bottom, so once top is set to 9 the getters
        // read 9, 4, 1, 2.
        Assert.Equal(new object[] { 9, 4, 1, 2 }, Array.ConvertAll(new[] { "get_top", "get_bottom", "get_left", "get_right" }, n => Call(typeof(RectOffset), n, Type.EmptyTypes, offset)));
        TEXDraw tex = new GameObject("tex").AddComponent<TEXDraw>();
        Call(typeof(TEXDraw), "set_text", new[] { typeof(string) }, tex, "ab\nabcd");
        Assert.Equal(tex.preferredWidth, Call(typeof(TEXDraw), "get_preferredWidth", Type.EmptyTypes, tex));
        Assert.Equal(tex.preferredHeight, Call(typeof(TEXDraw), "get_preferredHeight", Type.EmptyTypes, tex));
        // raycastTarget is declared on Graphic, whose default is true, so TEXDraw reads true
        // without it being set.
        Assert.Equal(true, Call(typeof(UnityEngine.UI.Graphic), "get_raycastTarget", Type.EmptyTypes, tex));
        var group = new GameObject("group").AddComponent<UnityEngine.UI.HorizontalOrVerticalLayoutGroup>();
        Call(group.GetType(), "set_spacing", new[] { typeof(float) }, group, 2.5f);
        Assert.Equal(2.5f, Call(group.GetType(), "get_spacing", Type.EmptyTypes, group));
        TextMesh mesh = new GameObject("mesh").AddComponent<TextMesh>();
        Call(typeof(TextMesh), "set_fontSize", new[] { typeof(int) }, mesh, 24);
        Assert.Equal(24, mesh.fontSize);
        Assert.Equal(0, Call(typeof(TextGenerator), "get_lineCount", Type.EmptyTypes, new TextGenerator()));
        Assert.Equal(Time.time, Call(typeof(Time), "get_time", Type.EmptyTypes, null));
        foreach (Component c in new Component[] { tex, group, mesh })
            UnityEngine.Object.Destroy(c.gameObject);
    }

    [Fact]
    public unsafe void StackKeepsArgumentOrderValueAndObjectSlots()
    {
        // The redirections work on the raw stack: value slots in stackalloc memory, plus
        // ManagedStack for the objects those slots refer to.
        ILIntepreter intp = new ILIntepreter(app);
        IList<object> mStack = intp.ManagedStack;
        StackObject* stack = stackalloc StackObject[4];
        StackObject* esp = ILIntepreter.PushObject(stack, mStack, new Uri("http://h:81/p"));
        esp = ILIntepreter.PushObject(esp, mStack, (int)UriComponents.Port);
        // With the extra true argument the UriFormat goes in as an Object slot, while the plain
        // int goes in as Integer, as the check below confirms.
        esp = ILIntepreter.PushObject(esp, mStack, UriFormat.UriEscaped, true);
        Assert.Equal(new[] { ObjectTypes.Object, ObjectTypes.Integer, ObjectTypes.Object }, new[] { stack[0].ObjectType, stack[1].ObjectType, stack[2].ObjectType });
        // The GetComponents redirection pops the instance and its two arguments and leaves one
        // result in the first slot, so the new top is stack + 1.
        StackObject* top = app.Redirections[M(typeof(Uri), "GetComponents", typeof(UriComponents), typeof(UriFormat))](intp, esp, mStack, null, false);
        Assert.True(top == stack + 1);
        Assert.Equal(ObjectTypes.Object, stack[0].ObjectType);
        // Only the result string "81" is left on ManagedStack, so the call cleared the Uri and the
        // enum it consumed.
        Assert.Equal(new object[] { "81" }, mStack);
        intp.Free(stack);
        Assert.Empty(mStack);

        esp = ILIntepreter.PushObject(stack, mStack, "4000000000");
        top = app.Redirections[M(typeof(uint), "Parse", typeof(string))](intp, esp, mStack, null, false);
        Assert.True(top == stack + 1);
        Assert.Equal(ObjectTypes.Integer, stack[0].ObjectType);
        Assert.Empty(mStack);
        // 4000000000 is above int.MaxValue (2147483647), so it reads back only through
        // CheckCLRTypes, as the case of -1 to uint.MaxValue below does.
        Assert.Equal(4000000000u, typeof(uint).CheckCLRTypes(StackObject.ToObject(stack, app, mStack)));
    }

    /// <summary>
    /// Each row gives a stack-form value and the CLR value expected: 1 to true, 65 to 'A', -1 to
    /// the all-ones uint and ulong, 70000 to a short keeping the low 16 bits (70000 - 65536 =
    /// 4464), and 2 to the CLIENT_ROLE member with that value.
    /// </summary>
    [Theory]
    [InlineData(typeof(bool), 1, true)]
    [InlineData(typeof(char), 65, 'A')]
    [InlineData(typeof(uint), -1, uint.MaxValue)]
    [InlineData(typeof(ulong), -1L, ulong.MaxValue)]
    [InlineData(typeof(short), 70000, (short)4464)]
    [InlineData(typeof(CLIENT_ROLE), 2, CLIENT_ROLE.AUDIENCE)]
    [InlineData(typeof(string), "x", "x")]
    public void CheckCLRTypesConvertsStackValues(Type type, object value, object expected)
    {
        Assert.Equal(expected, type.CheckCLRTypes(value));
    }
}
