/*
 * Wraps Unity's Microphone API for one shared recorder that captures into a looping AudioClip and
 * returns the take as a WAV stream. StartRecording starts capture and sizes the Sample buffer;
 * while recording, Update reads the newest window of samples and gives its peak to a MicVolume on
 * the same object. StopRecording keeps only the samples written so far, ends capture and converts
 * them with WavUtility. Device names are read once in Awake, and every call uses the device at
 * CurrentDeviceIndex.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Client.UniMic
{
    [RequireComponent(typeof(AudioSource))]
    public class Mic : MonoBehaviour
    {
        public bool IsRecording { get; private set; }
        public int Frequency { get; private set; }
        public float[] Sample { get; private set; }
        public int SampleDurationMS { get; private set; }
        /// <summary>
        /// Integer division truncates: 22050 Hz over 10 ms gives 220 rather than 220.5 samples.
        /// </summary>
        public int SampleLen { get { return Frequency * SampleDurationMS / 1000; } }//数据量
        public AudioClip CurrentClip { get; private set; }
        public List<string> Devices { get; private set; }
        public int CurrentDeviceIndex { get; private set; }
        /// <summary>
        /// Throws if no microphone was found, because Devices is then empty and index 0 is out of
        /// range.
        /// </summary>
        public string CurrentDeviceName { get { return Devices[CurrentDeviceIndex]; } }
        public enum AudioRecordResultState  //录音状态
        {
            Success = 0, //录音成功
            NoMicrophone = 1,//无麦
            TooShort = 2, //录音时间过短
            TooMax = 3, //录音时间过长
        }
        private int m_SampleCount = 0;
        private static Mic m_Instance;
        private int VOLUME_DATA_LENGTH = 128;
        /// <summary>
        /// Reuses a Mic already in the scene, or creates one that survives scene loads;
        /// AddComponent also adds the required AudioSource.
        /// </summary>
        public static Mic Singleton
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType<Mic>();
                }
                if (m_Instance == null)
                {
                    m_Instance = new GameObject("Mic").AddComponent<Mic>();
                    DontDestroyOnLoad(m_Instance.gameObject);
                }
                return m_Instance;
            }
        }

        void Awake()
        {
            // Device list is a snapshot; microphones plugged in later are not seen until a new Mic
            // awakes.
            Devices = new List<string>();//麦克冯克
            foreach (string device in Microphone.devices)//遍历麦克冯克
            {
                Devices.Add(device);
            }
            CurrentDeviceIndex = 0;
        }

        void Update()
        {
            // Volume is only sampled while recording and when a MicVolume sits on the same
            // GameObject.
            MicVolume volume = GetComponent<MicVolume>();
            if (!IsRecording || volume == null)
                return;
            // Offset of the window that ends at the write position, wrapped by the clip length: at
            // position 100 with 160 samples in a 960000-sample clip, (100 - 160 + 960000) % 960000
            // = 959940.
            CurrentClip.GetData(Sample, (Microphone.GetPosition(CurrentDeviceName) - SampleLen + CurrentClip.samples) % CurrentClip.samples);
            // Peak absolute amplitude of the latest window drives the bar display.
            volume.SetVolumeValue(Sample.Max(s => System.Math.Abs(s)));
        }

        //切换设备
        public void ChangeDevice(int index)
        {
            // Starts capture on the new device with a 60-second looping clip at the current
            // Frequency, whether or not IsRecording is set.
            Microphone.End(CurrentDeviceName);
            CurrentDeviceIndex = index;
            CurrentClip = Microphone.Start(CurrentDeviceName, true, 60, Frequency);
        }

        //开始录音
        public void StartRecording(int frequency = 16000, int sampleLen = 10, int maxClipLength = 60)
        {
            // Ends any capture still running on the device before starting a new one.
            Microphone.End(CurrentDeviceName);
            IsRecording = true;
            Frequency = frequency;
            SampleDurationMS = sampleLen;
            // The clip loops, so a take longer than maxClipLength seconds overwrites its start.
            CurrentClip = Microphone.Start(CurrentDeviceName, true, maxClipLength, Frequency);
            // SampleLen per channel (16000 * 10 / 1000 = 160), times the channel count.
            Sample = new float[SampleLen * CurrentClip.channels];
        }

        //结束录音
        public MemoryStream StopRecording()
        {
            // Cleared first so Update stops reading the clip even when null is returned below.
            IsRecording = false;

            if (!Microphone.IsRecording(CurrentDeviceName))
            {
                return null;
            }

            var microphonePosition = Microphone.GetPosition(CurrentDeviceName);

            // Position 0 means nothing was captured, so capture is ended and no stream is made.
            if (microphonePosition <= 0)
            {
                Microphone.End(CurrentDeviceName);
                return null;
            }

            var rawData = new float[CurrentClip.samples * CurrentClip.channels];
            CurrentClip.GetData(rawData, 0);
            // Keeps only samples up to the write position: 2.5 s at 16000 Hz mono gives 40000
            // floats.
            var trimData = new float[microphonePosition * CurrentClip.channels];
            for (int i = 0; i < trimData.Length; i++)
            {
                trimData[i] = rawData[i];
            }

            // test: lots of '0' data in clip. so we cut it off.
            try
            {
                // A new clip of exactly the captured length replaces the full-size one before WAV
                // conversion.
                CurrentClip = AudioClip.Create(CurrentClip.name, microphonePosition, CurrentClip.channels, CurrentClip.frequency, false);
                CurrentClip.SetData(trimData, 0);
            }
            catch (System.Exception e)
            {
                CurrentClip = null;
                LogUtils.LogException(e);
            }
            finally
            {
                // Capture is ended whether or not building the trimmed clip failed.
                Microphone.End(CurrentDeviceName);
            }

            if (CurrentClip == null)
            {
                return null;
            }

            MemoryStream stream = UniMic.WavUtility.FromAudioClip(CurrentClip);
            // The clip is released once converted, so each take produces one stream.
            CurrentClip = null;
            return stream;
        }
    }
}
