// Stand-in for Unity's uGUI: the drawn elements (text, images) and their mesh. They keep what they
// are given; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector2 uv0, uv1;
        public static UIVertex simpleVert { get { return new UIVertex { color = Color.white, normal = Vector3.back, tangent = new Vector4(1, 0, 0, -1) }; } }
    }

    /// <summary>The vertices and triangles a graphic is drawn with, for mesh effects to change.</summary>
    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> verts = new List<UIVertex>();
        readonly List<int> indices = new List<int>();
        public int currentVertCount { get { return verts.Count; } }
        public int currentIndexCount { get { return indices.Count; } }
        public void Clear() { verts.Clear(); indices.Clear(); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { verts[i] = vertex; }
        public void AddVert(UIVertex v) { verts.Add(v); }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { verts.Add(new UIVertex { position = position, color = color, uv0 = uv0 }); }
        public void AddTriangle(int idx0, int idx1, int idx2) { indices.Add(idx0); indices.Add(idx1); indices.Add(idx2); }
        public void AddUIVertexQuad(UIVertex[] verts) { int start = currentVertCount; foreach (var v in verts) AddVert(v); AddTriangle(start, start + 1, start + 2); AddTriangle(start + 2, start + 3, start); }
        /// <summary>The triangles as a flat list of vertices, three a triangle.</summary>
        public void GetUIVertexStream(List<UIVertex> stream) { stream.Clear(); foreach (int i in indices) stream.Add(verts[i]); }
        public void AddUIVertexTriangleStream(List<UIVertex> stream)
        {
            int start = verts.Count;
            verts.AddRange(stream);
            for (int i = 0; i < stream.Count; i++) indices.Add(start + i);
        }
        /// <summary>
        /// Copies only positions, first UVs and triangles; Unity also writes colours, normals,
        /// tangents and the other UV sets.
        /// </summary>
        public void FillMesh(Mesh mesh)
        {
            mesh.Clear();
            mesh.vertices = verts.ConvertAll(v => v.position).ToArray();
            mesh.uv = verts.ConvertAll(v => v.uv0).ToArray();
            mesh.triangles = indices.ToArray();
        }
        public void Dispose() { }
    }

    public interface IMeshModifier { void ModifyMesh(VertexHelper verts); }

    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        public static Material defaultGraphicMaterial { get; } = new Material(Shader.Find("UI/Default"));
        [SerializeField] Material materialValue;
        [field: SerializeField] public virtual Color color { get; set; } = Color.white;
        [field: SerializeField] public bool raycastTarget { get; set; } = true;
        public virtual Material material { get { return materialValue ?? defaultGraphicMaterial; } set { materialValue = value; } }
        public virtual Texture mainTexture { get { return null; } }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); } }
        /// <summary>
        /// Only the sibling index here; Unity gives the draw order within the canvas.
        /// </summary>
        public int depth { get { return transform.GetSiblingIndex(); } }

        public virtual void SetAllDirty() { SetVerticesDirty(); SetMaterialDirty(); }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual void SetNativeSize() { }
        /// <summary>
        /// Applies the colour at once, ignoring duration and useAlpha; Unity tweens over the
        /// duration.
        /// </summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { canvasRenderer.SetColor(targetColor); }
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha(alpha); }

        /// <summary>Builds this graphic's mesh (a quad over its rectangle) and lets the mesh effects on it change it.</summary>
        public void Rebuild(VertexHelper vh)
        {
            OnPopulateMesh(vh);
            foreach (var m in GetComponents<IMeshModifier>()) if (!(m is Behaviour b) || b.enabled) m.ModifyMesh(vh);
        }
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = rectTransform.rect;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), color, new Vector2(0, 0));
            vh.AddVert(new Vector3(r.xMin, r.yMax), color, new Vector2(0, 1));
            vh.AddVert(new Vector3(r.xMax, r.yMax), color, new Vector2(1, 1));
            vh.AddVert(new Vector3(r.xMax, r.yMin), color, new Vector2(1, 0));
            vh.AddTriangle(0, 1, 2); vh.AddTriangle(2, 3, 0);
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
        [field: SerializeField] public bool maskable { get; set; } = true;
    }

    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }

    public class Text : MaskableGraphic
    {
        [SerializeField] string textValue = "";
        public virtual string text { get { return textValue; } set { textValue = value ?? ""; SetVerticesDirty(); } }
        [field: SerializeField] public Font font { get; set; }
        [field: SerializeField] public int fontSize { get; set; } = 14;
        [field: SerializeField] public FontStyle fontStyle { get; set; }
        [field: SerializeField] public TextAnchor alignment { get; set; }
        [field: SerializeField] public bool supportRichText { get; set; } = true;
        [field: SerializeField] public bool resizeTextForBestFit { get; set; }
        [field: SerializeField] public int resizeTextMinSize { get; set; } = 10;
        [field: SerializeField] public int resizeTextMaxSize { get; set; } = 40;
        [field: SerializeField] public float lineSpacing { get; set; } = 1f;
        [field: SerializeField] public bool alignByGeometry { get; set; }
        [field: SerializeField] public HorizontalWrapMode horizontalOverflow { get; set; }
        [field: SerializeField] public VerticalWrapMode verticalOverflow { get; set; }
        public float pixelsPerUnit { get { return 1f; } }
        /// <summary>The width the text asks for, measured as an even-width font would set it.</summary>
        public float preferredWidth
        {
            get { float w = 0; foreach (var line in textValue.Split('\n')) w = Mathf.Max(w, line.Length * fontSize * 0.5f); return w; }
        }
        public float preferredHeight { get { return textValue.Split('\n').Length * fontSize * lineSpacing * 1.15f; } }
        public override Texture mainTexture { get { return font != null && font.material != null ? font.material.mainTexture : null; } }
        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            Rect r = rectTransform.rect;
            float w = fontSize * 0.5f, x = r.xMin;
            foreach (char ch in textValue)
            {
                if (char.IsWhiteSpace(ch)) { x += w; continue; }
                int i = vh.currentVertCount;
                vh.AddVert(new Vector3(x, r.yMin), color, Vector2.zero);
                vh.AddVert(new Vector3(x, r.yMin + fontSize), color, Vector2.up);
                vh.AddVert(new Vector3(x + w, r.yMin + fontSize), color, Vector2.one);
                vh.AddVert(new Vector3(x + w, r.yMin), color, Vector2.right);
                vh.AddTriangle(i, i + 1, i + 2); vh.AddTriangle(i + 2, i + 3, i);
                x += w;
            }
        }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }

        [SerializeField] float fill = 1f;
        [field: SerializeField] public Sprite sprite { get; set; }
        public Sprite overrideSprite { get { return overrideValue ?? sprite; } set { overrideValue = value; } }
        Sprite overrideValue;
        [field: SerializeField] public Type type { get; set; }
        [field: SerializeField] public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        [field: SerializeField] public int fillOrigin { get; set; }
        [field: SerializeField] public bool fillClockwise { get; set; } = true;
        [field: SerializeField] public bool fillCenter { get; set; } = true;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
        [field: SerializeField] public bool preserveAspect { get; set; }
        [field: SerializeField] public float alphaHitTestMinimumThreshold { get; set; }
        public override Texture mainTexture { get { return overrideSprite != null ? overrideSprite.texture : null; } }
        public override void SetNativeSize()
        {
            if (overrideSprite == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = overrideSprite.rect.size;
        }
    }

    public class RawImage : MaskableGraphic
    {
        [field: SerializeField] public Texture texture { get; set; }
        [field: SerializeField] public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
        public override Texture mainTexture { get { return texture; } }
        public override void SetNativeSize()
        {
            if (texture == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(texture.width * uvRect.width, texture.height * uvRect.height);
        }
    }

    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class Shadow : BaseMeshEffect
    {
        [field: SerializeField] public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
        [field: SerializeField] public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
        /// <summary>
        /// Adds nothing here; Unity adds a copy of the mesh offset by effectDistance in
        /// effectColor.
        /// </summary>
        public override void ModifyMesh(VertexHelper vh) { }
    }
    public class Outline : Shadow { }

    public class Mask : UIBehaviour
    {
        [field: SerializeField] public bool showMaskGraphic { get; set; } = true;
    }
    public class RectMask2D : UIBehaviour { }
}
