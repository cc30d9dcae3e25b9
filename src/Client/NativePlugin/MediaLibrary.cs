/*
 * Base class for platform media pickers and uploads. Subclasses report camera support and image
 * editing, and PickImage stores the caller's callback, which subclasses later fire through
 * PickImageFinished. UploadImage reads uploadUrl from settings.json in streaming assets, posts the
 * bytes with key and token as a multipart form, and hands either the response text or the error to
 * the callback.
 */
using System.IO;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;

namespace Client.NativePlugin
{
    public enum eImageSource
    {
        ALBUM,
        CAMERA
    }

    public enum ePickImageFinishReason
    {
        SELECTED,
        FAILED
    }

    public delegate void PickImageCompletion(ePickImageFinishReason reason, string path);

    /// <summary>
    /// result is the server's answer, or null when error tells what went wrong.
    /// </summary>
    public delegate void UpLoadImageCompletion(string result, string error);

    public abstract class MediaLibrary
    {
        /// <summary>
        /// Only the latest PickImage callback is kept, so a second pick that starts before the
        /// first finishes replaces the earlier callback.
        /// </summary>
        PickImageCompletion pickImageCompletion;

        public abstract bool IsCameraSupported();

        public abstract void SetAllowsImageEditing(bool value);

        /// <summary>
        /// The base only stores the callback and starts no pick, so overrides call it before
        /// showing their picker.
        /// </summary>
        public virtual void PickImage(eImageSource source, float scaleFactor, PickImageCompletion onCompletion)
        {
            pickImageCompletion = onCompletion;
        }

        /// <summary>
        /// Takes path before reason, the reverse of the delegate's order, and does nothing when no
        /// pick has stored a callback.
        /// </summary>
        protected void PickImageFinished(string path, ePickImageFinishReason reason)
        {
            if (pickImageCompletion != null)
            {
                pickImageCompletion(reason, path);
            }
        }

        public virtual void UploadImage(byte[] data, string key, string token, UpLoadImageCompletion onCompletion)
        {
            // Settings are read again on every upload, so a missing settings file throws here
            // before any request is sent.
            JsonData settings = JsonMapper.ToObject(File.ReadAllText(PathUtils.CombinePath(PathUtils.StreamingAssetsWWWPath, "settings.json")));
            WWWForm form = new WWWForm();
            form.AddField("key", key);
            form.AddField("token", token);
            // The key also serves as the uploaded file name.
            form.AddBinaryData("file", data, key);
            UnityWebRequest request = UnityWebRequest.Post((string)settings["uploadUrl"], form);
            // Runs once the request finishes. Both branches dispose the request afterwards, and a
            // null onCompletion is skipped.
            request.SendWebRequest().completed += operation =>
            {
                if (request.isNetworkError || request.isHttpError)
                {
                    LogUtils.LogError($"[MediaLibrary] UploadImage {key}: {request.error}");
                    onCompletion?.Invoke(null, request.error);
                }
                else
                {
                    onCompletion?.Invoke(request.downloadHandler.text, null);
                }
                request.Dispose();
            };
        }
    }
}
