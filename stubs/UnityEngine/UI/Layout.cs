// Stand-in for Unity's uGUI: layout. Groups place their children's rectangles when rebuilt.
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        float minWidth { get; }
        float preferredWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
    }

    public class LayoutElement : UIBehaviour
    {
        [field: SerializeField] public bool ignoreLayout { get; set; }
        [field: SerializeField] public float minWidth { get; set; } = -1;
        [field: SerializeField] public float minHeight { get; set; } = -1;
        [field: SerializeField] public float preferredWidth { get; set; } = -1;
        [field: SerializeField] public float preferredHeight { get; set; } = -1;
        [field: SerializeField] public float flexibleWidth { get; set; } = -1;
        [field: SerializeField] public float flexibleHeight { get; set; } = -1;
        [field: SerializeField] public int layoutPriority { get; set; } = 1;
    }

    public abstract class LayoutGroup : UIBehaviour
    {
        [field: SerializeField] public RectOffset padding { get; set; } = new RectOffset();
        [field: SerializeField] public TextAnchor childAlignment { get; set; }
        protected RectTransform rectTransform { get { return (RectTransform)transform; } }
        protected RectTransform[] Children
        {
            get
            {
                return rectTransform.Cast<Transform>().OfType<RectTransform>()
                    .Where(c => c.gameObject.activeInHierarchy && !(c.GetComponent<LayoutElement>()?.ignoreLayout ?? false)).ToArray();
            }
        }
        /// <summary>Places the children; called by LayoutRebuilder.</summary>
        public abstract void SetLayout();
        protected static void Place(RectTransform child, float x, float y, Vector2 size)
        {
            child.anchorMin = child.anchorMax = new Vector2(0f, 1f);
            child.sizeDelta = size;
            child.anchoredPosition = new Vector2(x + size.x * child.pivot.x, -y - size.y * (1f - child.pivot.y));
        }
        protected static Vector2 Preferred(RectTransform c)
        {
            var le = c.GetComponent<LayoutElement>();
            Vector2 s = c.rect.size;
            return new Vector2(le != null && le.preferredWidth >= 0 ? le.preferredWidth : s.x, le != null && le.preferredHeight >= 0 ? le.preferredHeight : s.y);
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [field: SerializeField] public float spacing { get; set; }
        [field: SerializeField] public bool childForceExpandWidth { get; set; } = true;
        [field: SerializeField] public bool childForceExpandHeight { get; set; } = true;
        [field: SerializeField] public bool childControlWidth { get; set; }
        [field: SerializeField] public bool childControlHeight { get; set; }
        /// <summary>
        /// Places children one after another along the axis at their preferred sizes. It ignores
        /// childAlignment, childForceExpand and childControl, which Unity's group applies.
        /// </summary>
        protected void Line(int axis)
        {
            float pos = axis == 0 ? padding.left : padding.top;
            foreach (var c in Children)
            {
                Vector2 s = Preferred(c);
                if (axis == 0) Place(c, pos, padding.top, s); else Place(c, padding.left, pos, s);
                pos += s[axis] + spacing;
            }
        }
    }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { public override void SetLayout() { Line(0); } }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { public override void SetLayout() { Line(1); } }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft, UpperRight, LowerLeft, LowerRight }
        public enum Axis { Horizontal, Vertical }
        public enum Constraint { Flexible, FixedColumnCount, FixedRowCount }
        [field: SerializeField] public Vector2 cellSize { get; set; } = new Vector2(100, 100);
        [field: SerializeField] public Vector2 spacing { get; set; }
        [field: SerializeField] public Corner startCorner { get; set; }
        [field: SerializeField] public Axis startAxis { get; set; }
        [field: SerializeField] public Constraint constraint { get; set; }
        [field: SerializeField] public int constraintCount { get; set; } = 2;

        /// <summary>
        /// Ignores startCorner and childAlignment, so cells always fill from the upper left.
        /// Unity's grid honors both.
        /// </summary>
        public override void SetLayout()
        {
            var children = Children;
            float width = rectTransform.rect.width - padding.horizontal;
            int columns = constraint == Constraint.FixedColumnCount ? constraintCount
                : constraint == Constraint.FixedRowCount ? Mathf.CeilToInt(children.Length / (float)Mathf.Max(constraintCount, 1))
                : Mathf.Max(1, Mathf.FloorToInt((width + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
            for (int i = 0; i < children.Length; i++)
            {
                int col = startAxis == Axis.Horizontal ? i % columns : i / Mathf.Max(1, Mathf.CeilToInt(children.Length / (float)columns));
                int row = startAxis == Axis.Horizontal ? i / columns : i % Mathf.Max(1, Mathf.CeilToInt(children.Length / (float)columns));
                Place(children[i], padding.left + col * (cellSize.x + spacing.x), padding.top + row * (cellSize.y + spacing.y), cellSize);
            }
        }
    }

    /// <summary>
    /// Has no behavior here, so nothing is resized, unlike Unity, which sizes the rectangle to its
    /// content.
    /// </summary>
    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }
        [field: SerializeField] public FitMode horizontalFit { get; set; }
        [field: SerializeField] public FitMode verticalFit { get; set; }
    }

    public class AspectRatioFitter : UIBehaviour
    {
        public enum AspectMode { None, WidthControlsHeight, HeightControlsWidth, FitInParent, EnvelopeParent }
        [field: SerializeField] public AspectMode aspectMode { get; set; }
        [field: SerializeField] public float aspectRatio { get; set; } = 1f;
    }

    public static class LayoutRebuilder
    {
        /// <summary>Lays out the rectangle's groups, the inner ones first.</summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            foreach (var g in layoutRoot.GetComponentsInChildren<LayoutGroup>().Reverse()) if (g.enabled) g.SetLayout();
        }
        /// <summary>
        /// Lays out immediately, unlike Unity, which defers the rebuild to the next canvas update.
        /// </summary>
        public static void MarkLayoutForRebuild(RectTransform rect) { ForceRebuildLayoutImmediate(rect); }
    }

    /// <summary>
    /// Only holds its settings: the canvas is never scaled, unlike Unity.
    /// </summary>
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight, Expand, Shrink }
        [field: SerializeField] public ScaleMode uiScaleMode { get; set; }
        [field: SerializeField] public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
        [field: SerializeField] public ScreenMatchMode screenMatchMode { get; set; }
        [field: SerializeField] public float matchWidthOrHeight { get; set; }
        [field: SerializeField] public float scaleFactor { get; set; } = 1f;
    }

    public class GraphicRaycaster : BaseRaycaster
    {
        [field: SerializeField] public bool ignoreReversedGraphics { get; set; } = true;
    }
}
