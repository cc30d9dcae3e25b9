// Stand-in for Unity's UI package (UnityEngine.UI): the Graphic, canvas scaler and layout group members the bindings call.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : MonoBehaviour
    {
        Color m_Color = new Color(1f, 1f, 1f, 1f);

        public Color color
        {
            get { return m_Color; }
            set
            {
                m_Color = value;
                SetAllDirty();
            }
        }

        public bool raycastTarget { get; set; } = true;

        public RectTransform rectTransform
        {
            get { return GetComponent<RectTransform>(); }
        }

        public Canvas canvas
        {
            // Only a Canvas on this same object is found here; Unity's Graphic looks for the
            // nearest Canvas on itself or its parents.
            get { return GetComponent<Canvas>(); }
        }

        void Awake()
        {
            if (canvas != null)
                GraphicRegistry.RegisterGraphicForCanvas(canvas, this);
        }

        public virtual Texture mainTexture
        {
            get { return null; }
        }

        /// <summary>
        /// Empty in this stub, so setting color marks nothing for rebuild as Unity's Graphic does.
        /// </summary>
        public virtual void SetAllDirty()
        {
        }
    }

    public class GraphicRegistry
    {
        static readonly Dictionary<Canvas, List<Graphic>> graphics = new Dictionary<Canvas, List<Graphic>>();

        internal static void RegisterGraphicForCanvas(Canvas c, Graphic graphic)
        {
            List<Graphic> list;
            if (!graphics.TryGetValue(c, out list))
                graphics[c] = list = new List<Graphic>();
            if (!list.Contains(graphic))
                list.Add(graphic);
        }

        public static void UnregisterGraphicForCanvas(Canvas c, Graphic graphic)
        {
            List<Graphic> list;
            if (c != null && graphics.TryGetValue(c, out list))
                list.Remove(graphic);
        }
    }

    public class CanvasScaler : MonoBehaviour
    {
        public enum ScreenMatchMode { MatchWidthOrHeight, Expand, Shrink }

        public ScreenMatchMode screenMatchMode { get; set; }
    }

    public class GridLayoutGroup : MonoBehaviour
    {
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);

        public Vector2 spacing { get; set; }
    }

    public class HorizontalOrVerticalLayoutGroup : MonoBehaviour
    {
        public float spacing { get; set; }
    }
}
