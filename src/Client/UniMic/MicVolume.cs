/*
 * Animates a row of volume bars while ChivoxEngine reports recording. Mic.Update passes the peak
 * sample each frame to SetVolumeValue, which on every mUpdateFrameCount-th frame picks new random
 * target heights between mMin and the scaled, clamped peak. On the other frames Update eases each
 * bar's height toward its target.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Client.UniMic
{
    [RequireComponent(typeof(Mic))]
    public class MicVolume : MonoBehaviour
    {
        [SerializeField] RectTransform[] mVolumeImage;

        /// <summary>
        /// Holds one target height per bar, so it must be at least as long as mVolumeImage.
        /// </summary>
        [SerializeField] float[] mLastUpdateData = new float[8];
        long mCurrentFrame;

        [SerializeField] float mMin = 30;
        [SerializeField] float mMax = 128;

        [SerializeField] float mPerVolume = 2500;

        [SerializeField] int mUpdateFrameCount = 5;
        private float lastTime;

        void Update()
        {
            if (!Client.NativePlugin.ChivoxEngine.Singleton.IsRecording())
                return;

            if (mCurrentFrame++ % mUpdateFrameCount != 0)
                for (int i = 0; i < mVolumeImage.Length; i++)
                {
                    // Blend factor rises with the frame: with 5 frames per step and mCurrentFrame
                    // at 7, it is 7 % 5 / 5 = 0.4.
                    float lastHeight = Mathf.Lerp(mVolumeImage[i].rect.height, mLastUpdateData[i], (mCurrentFrame % mUpdateFrameCount) / ((float)mUpdateFrameCount));
                    mVolumeImage[i].SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, lastHeight);
                }
        }

        public void SetVolumeValue(float fMax)
        {
            // A peak of 0.02 times 2500 gives 50, already inside 30 to 128; 0.1 gives 250, clamped
            // to 128.
            float value = fMax * mPerVolume;
            if (mCurrentFrame % mUpdateFrameCount == 0)
            {
                if (value < mMin)
                    value = mMin;
                if (value > mMax)
                    value = mMax;
                for (int i = 0; i < mVolumeImage.Length; i++)
                    mLastUpdateData[i] = Tools.GetRandom(mMin, value);
            }
        }
        public void Reset()
        {
            for (int i = 0; i < mVolumeImage.Length; i++)
                mVolumeImage[i].SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 20);
        }
    }
}
