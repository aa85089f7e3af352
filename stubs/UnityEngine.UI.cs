// Stand-in for Unity's UI (UnityEngine.UI): the components the scripts under src/ use, holding their
// values. Nothing is drawn and no layout is computed; a tap is Button.onClick.Invoke().
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public Color color = Color.white;

        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;

        /// <summary>
        /// One line of fontSize for each line of the text.
        /// </summary>
        public float preferredHeight => text.Split('\n').Length * fontSize;
    }

    public struct SpriteState
    {
        public Sprite pressedSprite;
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
        public SpriteState spriteState;

        public Image image { get; set; }
    }

    public class Scrollbar : Component
    {
    }

    public class ScrollRect : Component
    {
        public bool horizontal = true;
        public bool vertical = true;
        public UnityEvent<Vector2> onValueChanged = new UnityEvent<Vector2>();
    }

    public class GridLayoutGroup : Component
    {
        public enum Constraint
        {
            Flexible,
            FixedColumnCount,
            FixedRowCount,
        }

        public Vector2 spacing;
        public Vector2 cellSize;
        public Constraint constraint;
        public int constraintCount;
        public RectOffset padding = new RectOffset();
    }
}
