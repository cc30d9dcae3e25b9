// Speech scoring: WAV encoding, Mic trimming, and ChivoxEngine over the microphone and libaiengine.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Client.NativePlugin;
using Client.UniMic;
using LitJson;
using UnityEngine;
using Xunit;

public class SpeechTests : IDisposable
{
    /// <summary>
    /// Describes 16 kHz mono 16-bit WAV audio, matching the file the constructor writes.
    /// </summary>
    const string Param = "{\"audio\":{\"audioType\":\"wav\",\"sampleRate\":16000,\"channel\":1,\"sampleBytes\":2}}";
    /// <summary>
    /// Each test instance gets its own temp file, deleted in Dispose.
    /// </summary>
    readonly string wav = Path.GetTempFileName();

    public SpeechTests()
    {
        // 2 s of a 440 Hz sine at half scale, 16 kHz mono.
        using (BinaryWriter w = new BinaryWriter(File.Create(wav)))
        {
            w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
            // RIFF size is 36 header bytes after this field plus 64000 data bytes (32000 samples ×
            // 2 bytes).
            w.Write(36 + 64000);
            w.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
            // fmt chunk: size 16, PCM format 1, 1 channel, 16000 Hz, byte rate 32000 (16000 × 2),
            // block align 2, 16 bits per sample.
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(16000); w.Write(32000); w.Write((short)2); w.Write((short)16);
            w.Write(System.Text.Encoding.ASCII.GetBytes("data"));
            w.Write(64000);
            for (int i = 0; i < 32000; i++)
                w.Write(Sine(i));
        }
        // MIC_WAV names this file; the recording test compares captured samples with Sine(i), so
        // the microphone input comes from it.
        Environment.SetEnvironmentVariable("MIC_WAV", wav);
    }

    static short Sine(int i)
    {
        // A 440 Hz sine at amplitude 16384 (half of full scale), e.g. i = 10: 16384 × sin(2π × 440
        // × 10 / 16000) ≈ 16384 × 0.9877 ≈ 16182.
        return (short)(16384 * Math.Sin(2 * Math.PI * 440 * i / 16000));
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("MIC_WAV", null);
        File.Delete(wav);
    }

    [Fact]
    public void WavHasCanonicalHeaderAndClampedSamples()
    {
        // Three frames of two channels give six interleaved samples, 12 data bytes.
        AudioClip clip = AudioClip.Create("t", 3, 2, 22050, false);
        clip.SetData(new[] { 0f, 0.5f, -0.5f, 1f, -1f, 2f }, 0);
        BinaryReader r = new BinaryReader(WavUtility.FromAudioClip(clip));
        Assert.Equal("RIFF", new string(r.ReadChars(4)));
        Assert.Equal(36 + 12, r.ReadInt32());
        Assert.Equal("WAVEfmt ", new string(r.ReadChars(8)));
        // Pairs of 16-bit fields are read as one little-endian int: channels << 16 | format gives
        // (2, 1), bits << 16 | block align gives (16, 4), and the byte rate is 22050 × 4.
        Assert.Equal(new[] { 16, 2 << 16 | 1, 22050, 22050 * 4, 16 << 16 | 4 }, new[] { r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32() });
        Assert.Equal("data", new string(r.ReadChars(4)));
        Assert.Equal(12, r.ReadInt32());
        Assert.Equal(44, r.BaseStream.Position);
        // Samples are scaled by 32767 and cut toward zero: 0.5 gives 16383, -1 gives -32767, and
        // the out-of-range 2 is clamped to 32767.
        Assert.Equal(new short[] { 0, 16383, -16383, 32767, -32767, 32767 }, new[] { r.ReadInt16(), r.ReadInt16(), r.ReadInt16(), r.ReadInt16(), r.ReadInt16(), r.ReadInt16() });
        Assert.Equal(r.BaseStream.Length, r.BaseStream.Position);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void StopRecordingKeepsOnlyTheCapturedSamples(bool changeDevice)
    {
        GameObject go = new GameObject("SpeechTests");
        try
        {
            Mic mic = go.AddComponent<Mic>();
            Stopwatch outer = Stopwatch.StartNew();
            mic.StartRecording();
            if (changeDevice)
                mic.ChangeDevice(0);
            Stopwatch inner = Stopwatch.StartNew();
            Thread.Sleep(300);
            // least counts samples from after the start (and device change), most over the whole
            // span, at 16 samples per ms; a 300 ms sleep alone gives least ≥ 4800.
            long least = (long)(inner.Elapsed.TotalSeconds * 16000);
            MemoryStream stream = mic.StopRecording();
            long most = (long)(outer.Elapsed.TotalSeconds * 16000);
            Assert.False(Microphone.IsRecording(mic.CurrentDeviceName));
            // The size is taken after the 44-byte header at 2 bytes per sample.
            int count = (int)(stream.Length - 44) / 2;
            Assert.InRange(count, least, most);
            BinaryReader r = new BinaryReader(stream);
            stream.Position = 44;
            for (int i = 0; i < count; i++)
                Assert.InRange(r.ReadInt16() - Sine(i), -2, 2);
        }
        finally
        {
            UnityEngine.Object.Destroy(go);
        }
    }

    [Fact]
    public void ChivoxScoresTheRecordingOnTheMainThread()
    {
        Loom.Initialize();
        ChivoxEngine engine = ChivoxEngine.Singleton;
        string result = null;
        int resultThread = 0;
        engine.ChivoxNew("{}");
        Assert.Equal(0, engine.ChivoxStart(Param, json => { result = json; resultThread = Thread.CurrentThread.ManagedThreadId; }));
        Stopwatch sw = Stopwatch.StartNew();
        // 500 ms of frames keeps the engine recording before stop is called.
        while (sw.ElapsedMilliseconds < 500)
        {
            EngineHost.Frame();
            Thread.Sleep(10);
        }
        Assert.True(engine.IsRecording());
        Assert.Equal(0, engine.ChivoxStop());
        double seconds = sw.Elapsed.TotalSeconds;
        Assert.False(engine.IsRecording());
        for (int i = 0; i < 100 && result == null; i++)
        {
            EngineHost.Frame();
            Thread.Sleep(10);
        }
        Assert.Equal(Thread.CurrentThread.ManagedThreadId, resultThread);
        JsonData score = JsonMapper.ToObject(result)["result"];
        // Duration lies between 0.5 s and the elapsed time; the rms of a half-scale sine is 0.5 /
        // √2 ≈ 0.354, inside 0.35–0.36.
        Assert.InRange((double)score["duration"], 0.5, seconds);
        Assert.InRange((double)score["rms"], 0.35, 0.36);
        Assert.Equal(85, (int)score["overall"]);
    }

    [Fact]
    public void ChivoxStopWithoutCapturedAudioReturnsMinusOne()
    {
        Loom.Initialize();
        ChivoxEngine engine = ChivoxEngine.Singleton;
        string result = null;
        engine.ChivoxNew("{}");
        engine.ChivoxStart(Param, json => result = json);
        // Ending the microphone outside the engine leaves stop with no captured audio, so it
        // returns -1, yet the result callback must still fire.
        Microphone.End(Mic.Singleton.CurrentDeviceName);
        Assert.Equal(-1, engine.ChivoxStop());
        Assert.False(engine.IsRecording());
        for (int i = 0; i < 100 && result == null; i++)
            EngineHost.Frame();
        Assert.NotNull(result);
    }

    [Fact]
    public void ChivoxStopEndsTheRecordingWhenTheSessionFailsToStart()
    {
        // No ChivoxNew: the native start refuses a null engine.
        ChivoxEngineNative native = new ChivoxEngineNative();
        // A null callback is passed because the start is expected to be refused.
        native.ChivoxStart(Param, null);
        Assert.Equal(-1, native.ChivoxStop());
        Assert.False(native.IsRecording());
        // The failed session must also leave the microphone stopped.
        Assert.False(Microphone.IsRecording(Mic.Singleton.CurrentDeviceName));
    }
}
