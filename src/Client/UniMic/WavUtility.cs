/*
 * Encodes an AudioClip as an in-memory 16-bit PCM WAV. It copies every interleaved sample out of
 * the clip, writes headers sized from that count, then writes each sample as a signed 16-bit
 * value.
 */
using System.IO;
using System.Text;
using UnityEngine;

namespace Client.UniMic
{
    public static class WavUtility
    {
        /// <summary>
        /// 16-bit PCM WAV with the canonical 44-byte header, positioned at its start.
        /// </summary>
        public static MemoryStream FromAudioClip(AudioClip clip)
        {
            float[] samples = new float[clip.samples * clip.channels];
            clip.GetData(samples, 0);
            MemoryStream stream = new MemoryStream(44 + samples.Length * 2);
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            // The RIFF size counts everything after its own 8 bytes, so 1000 samples give 36 +
            // 2000 = 2036.
            writer.Write(36 + samples.Length * 2);
            writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)clip.channels);
            writer.Write(clip.frequency);
            // Byte rate and block align assume 2 bytes per channel: mono at 16000 Hz gives 32000
            // bytes a second.
            writer.Write(clip.frequency * clip.channels * 2);
            writer.Write((short)(clip.channels * 2));
            writer.Write((short)16);
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write(samples.Length * 2);
            foreach (float sample in samples)
            {
                // Out-of-range samples are clamped first, so 1.5 becomes 32767 and -1 becomes
                // -32767.
                writer.Write((short)(System.Math.Max(-1f, System.Math.Min(1f, sample)) * short.MaxValue));
            }
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
    }
}
