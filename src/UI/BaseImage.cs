/*
 * Graphic that holds one sprite and marks itself fully dirty for a rebuild only when a different
 * sprite is assigned.
 */
namespace UnityEngine.UI
{
    public class BaseImage : Graphic
    {
        Sprite m_Sprite;

        public Sprite sprite
        {
            get
            {
                return m_Sprite;
            }
            set
            {
                if (m_Sprite == value)
                {
                    return;
                }
                m_Sprite = value;
                SetAllDirty();
            }
        }
    }
}
