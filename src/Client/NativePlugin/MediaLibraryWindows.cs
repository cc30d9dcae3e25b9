/*
 * Windows version of the desktop MediaLibrary, with the same behaviour as the macOS one. The
 * camera is always reported as supported, and image editing is a logged no-op. Picking an image
 * opens a native jpg/png file dialog and passes the first selected path to PickImageFinished.
 */
using System.IO.Compression;
using MethodInvoker = UnityEngine.MonoBehaviour;

namespace Client.NativePlugin
{
    public class MediaLibraryWindows : MediaLibrary
    {
        public MediaLibraryWindows() : base()
        {

        }

        public override bool IsCameraSupported()
        {
            bool r = true;
            LogUtils.Log($"[MediaLibrary] IsCameraSupported={r}");
            return r;
        }

        public override void SetAllowsImageEditing(bool _value)
        {
            LogUtils.Log("iOS only!");
        }

        public override void PickImage(eImageSource _source, float _scaleFactor, PickImageCompletion _onCompletion)
        {
            base.PickImage(_source, _scaleFactor, _onCompletion);

            string[] paths = SFB.StandaloneFileBrowser.OpenFilePanel("Open Project", string.Empty, new SFB.ExtensionFilter[] { new SFB.ExtensionFilter("Image Files", "jpg", "png") }, false);

            // Multi-select is off, so only paths[0] can hold a choice; when nothing is chosen,
            // FAILED is reported with an empty path.
            if (null != paths && paths.Length > 0)
            {
                PickImageFinished(paths[0], ePickImageFinishReason.SELECTED);
            }
            else
            {
                PickImageFinished(string.Empty, ePickImageFinishReason.FAILED);
            }
        }

        public override void UploadImage(byte[] data, string key, string token, UpLoadImageCompletion _onCompletion)
        {
            // There is no Windows-specific upload handling; the call only delegates to
            // MediaLibrary.
            base.UploadImage(data, key, token, _onCompletion);
        }
    }
}
