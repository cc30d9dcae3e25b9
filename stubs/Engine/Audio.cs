// Stand-in for Unity's Microphone, AudioClip and AudioSource: one device that "hears" the 16-bit PCM WAV named by MIC_WAV.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        internal float[] data;

        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            if (lengthSamples <= 0 || channels <= 0 || frequency <= 0)
                throw new ArgumentException("Length of created clip must be larger than 0");
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
        }

        // Both wrap around the end of the clip, as Unity does for looping clips.
        public bool GetData(float[] data, int offsetSamples)
        {
            Microphone.Fill();
            lock (this.data)
                for (int i = 0; i < data.Length; i++)
                    data[i] = this.data[(offsetSamples * channels + i) % this.data.Length];
            return true;
        }

        // The interleaved samples of a 16-bit PCM WAV, with its channel count and rate.
        internal static float[] ReadWav(byte[] wav, string name, out int channels, out int frequency)
        {
            if (wav.Length < 12 || Encoding.ASCII.GetString(wav, 0, 4) != "RIFF" || Encoding.ASCII.GetString(wav, 8, 4) != "WAVE")
                throw new InvalidDataException(name + " is not a WAV file");
            channels = 1;
            frequency = 44100;
            for (int pos = 12; pos + 8 <= wav.Length; )
            {
                string id = Encoding.ASCII.GetString(wav, pos, 4);
                int size = BitConverter.ToInt32(wav, pos + 4);
                if (id == "fmt ")
                {
                    channels = BitConverter.ToInt16(wav, pos + 10);
                    frequency = BitConverter.ToInt32(wav, pos + 12);
                    if (BitConverter.ToInt16(wav, pos + 8) != 1 || BitConverter.ToInt16(wav, pos + 22) != 16)
                        throw new InvalidDataException(name + " is not 16-bit PCM");
                }
                else if (id == "data")
                {
                    float[] samples = new float[Math.Min(size, wav.Length - pos - 8) / (2 * channels) * channels];
                    for (int i = 0; i < samples.Length; i++)
                        samples[i] = BitConverter.ToInt16(wav, pos + 8 + i * 2) / 32768f;
                    return samples;
                }
                pos += 8 + size + (size & 1);
            }
            throw new InvalidDataException(name + " has no data chunk");
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            lock (this.data)
                for (int i = 0; i < data.Length; i++)
                    this.data[(offsetSamples * channels + i) % this.data.Length] = data[i];
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
    }

    // The clip fills by wall clock since Start: first with the WAV (converted to mono at the asked rate), then silence.
    public sealed class Microphone
    {
        const string Device = "Stand-in microphone (MIC_WAV)";
        static readonly object gate = new object();
        static AudioClip clip;
        static float[] source;
        static Stopwatch clock;
        static long written;

        /// <summary>
        /// One fixed name, unlike Unity, which lists the system's input devices.
        /// </summary>
        public static string[] devices
        {
            get { return new[] { Device }; }
        }

        /// <summary>
        /// deviceName and loop are ignored, and the clip is always mono. Recording wraps around the
        /// clip until End, whereas Unity stops a non-looping recording once the clip is full.
        /// </summary>
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            lock (gate)
            {
                clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
                source = ReadWav(Environment.GetEnvironmentVariable("MIC_WAV"), frequency);
                written = 0;
                clock = Stopwatch.StartNew();
                return clip;
            }
        }

        public static void End(string deviceName)
        {
            lock (gate)
            {
                Fill();
                clip = null;
            }
        }

        public static bool IsRecording(string deviceName)
        {
            lock (gate)
            {
                Fill();
                return clip != null;
            }
        }

        public static int GetPosition(string deviceName)
        {
            lock (gate)
            {
                Fill();
                return clip == null ? 0 : (int)(written % clip.samples);
            }
        }

        internal static void Fill()
        {
            lock (gate)
            {
                if (clip == null)
                    return;
                long due = (long)(clock.Elapsed.TotalSeconds * clip.frequency);
                lock (clip.data)
                    for (; written < due; written++)
                        clip.data[written % clip.samples] = written < source.Length ? source[written] : 0f;
            }
        }

        // Reads a 16-bit PCM WAV, averages its channels and resamples it linearly to the given rate.
        static float[] ReadWav(string path, int frequency)
        {
            if (string.IsNullOrEmpty(path))
                return new float[0];
            int channels, rate;
            float[] samples = AudioClip.ReadWav(File.ReadAllBytes(path), path, out channels, out rate);
            int frames = samples.Length / channels;
            float[] mono = new float[frames];
            for (int i = 0; i < frames; i++)
            {
                for (int c = 0; c < channels; c++)
                    mono[i] += samples[i * channels + c];
                mono[i] /= channels;
            }
            float[] result = new float[(int)((long)frames * frequency / rate)];
            for (int i = 0; i < result.Length; i++)
            {
                double t = (double)i * rate / frequency;
                int j = (int)t;
                float next = j + 1 < frames ? mono[j + 1] : mono[j];
                result[i] = (float)(mono[j] + (next - mono[j]) * (t - j));
            }
            return result;
        }
    }
}
