using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class Tools
{
    public static float GetRandom(float min, float max)
    {
        return UnityEngine.Random.Range(min, max);
    }

    public static string GetStringMd5(string str)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }

    public static string GetPlatformDefines()
    {
        string defines = string.Empty;
#if UNITY_EDITOR
        defines += "UNITY_EDITOR;";
#endif
#if UNITY_STANDALONE_WIN
        defines += "UNITY_STANDALONE_WIN;";
#endif
#if UNITY_STANDALONE_OSX
        defines += "UNITY_STANDALONE_OSX;";
#endif
#if UNITY_ANDROID
        defines += "UNITY_ANDROID;";
#endif
#if UNITY_IOS
        defines += "UNITY_IOS;";
#endif
        return defines;
    }

    public static Color32 HexToColor(string hex)
    {
        hex = hex.TrimStart('#');
        byte r = Convert.ToByte(hex.Substring(0, 2), 16);
        byte g = Convert.ToByte(hex.Substring(2, 2), 16);
        byte b = Convert.ToByte(hex.Substring(4, 2), 16);
        byte a = hex.Length >= 8 ? Convert.ToByte(hex.Substring(6, 2), 16) : (byte)255;
        return new Color32(r, g, b, a);
    }

    public static ulong GetGuidUI64()
    {
        return BitConverter.ToUInt64(Guid.NewGuid().ToByteArray(), 0);
    }

    public static float GetTimeScale()
    {
        return Time.timeScale;
    }

    public static bool IsPhoneNumberValid(string phoneNumber)
    {
        return phoneNumber != null && Regex.IsMatch(phoneNumber, @"^1[3-9]\d{9}$");
    }
}
