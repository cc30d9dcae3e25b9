/*
 * Startup component. Awake sets up the main-thread dispatcher and the timers, creates the socket
 * client, an ILRuntime domain with its generated CLR bindings, and the device, IM and microphone
 * components. It then reads the host and port from settings.json and connects on a background
 * thread. Update pumps the socket client each frame, and quitting the application destroys it.
 */
using System.IO;
using System.Threading;
using Client.NativePlugin;
using Client.UniMic;
using LitJson;
using UnityEngine;

public class GameLauncher : MonoBehaviour
{
    ILRuntime.Runtime.Enviorment.AppDomain mAppDomain;

    void Awake()
    {
        // Both managers create their driver objects here, before anything can queue work or
        // timers.
        Loom.Initialize();
        TimerManager.Initialize();
        SingleManager.Singleton.GetSocketClient();

        mAppDomain = new ILRuntime.Runtime.Enviorment.AppDomain();
        ILRuntime.Runtime.Generated.CLRBindings.Initialize(mAppDomain);

        gameObject.AddComponent<DeviceWindows>();
        gameObject.AddComponent<IMSDK>();
        gameObject.AddComponent<MicVolume>();

        JsonData settings = JsonMapper.ToObject(File.ReadAllText(PathUtils.CombinePath(PathUtils.StreamingAssetsWWWPath, "settings.json")));
        string host = (string)settings["host"];
        // The casts need host to be a JSON string and port a JSON integer.
        int port = (int)settings["port"];
        LogUtils.Log(StringUtils.LinkText(MethodManager.Singleton.GetMethodName(), " connecting to ", host, ":", port.ToString()));

        // Connecting off the main thread lets Awake return at once. Because the thread is a
        // background thread, it does not keep the process alive at exit.
        Thread thread = new Thread(() => SocketClient.Singleton.Connect(host, port, OnConnectSuccess, OnConnectFailed, OnTcpMessage));
        thread.IsBackground = true;
        thread.Start();
    }

    void OnConnectSuccess()
    {
        LogUtils.Log("Connected to the game server");
    }

    void OnConnectFailed()
    {
        LogUtils.LogError("Connecting to the game server failed");
    }

    void OnTcpMessage(TcpMessage message)
    {
        LogUtils.Log("Dispatched " + message);
    }

    void Update()
    {
        SocketClient.Singleton.Update();
    }

    void OnApplicationQuit()
    {
        SocketClient.Singleton.Destroy();
    }
}
