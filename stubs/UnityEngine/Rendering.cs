// Stand-in for the Unity engine: cameras, lights, renderers and mesh holders. A camera projects
// points as a real one would; nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                return GameObject.all.Where(g => g.activeInHierarchy && g.tag == "MainCamera")
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }
        /// <summary>The camera rendering now; none renders, so it is the main one.</summary>
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return FindObjectsOfType<Camera>().Where(c => c.enabled).ToArray(); } }
        public static int allCamerasCount { get { return allCameras.Length; } }

        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public float[] layerCullDistances { get; set; } = new float[32];
        public bool layerCullSpherical { get; set; }
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public RenderTexture targetTexture { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }
        public bool allowHDR { get; set; }
        public bool allowMSAA { get; set; }
        public bool useOcclusionCulling { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width, h = targetTexture != null ? targetTexture.height : Screen.height;
                return new Rect(rect.x * w, rect.y * h, rect.width * w, rect.height * h);
            }
        }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        float? aspectValue;
        public float aspect { get { return aspectValue ?? (pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight); } set { aspectValue = value; } }
        public void ResetAspect() { aspectValue = null; }
        public Matrix4x4 worldToCameraMatrix { get { return Matrix4x4.TRS(transform.position, transform.rotation, new Vector3(1, 1, -1)).Inverse3x4(); } }
        /// <summary>
        /// Left at identity, unlike Unity, which builds it from the field of view and clip planes
        /// until it is set.
        /// </summary>
        public Matrix4x4 projectionMatrix { get; set; } = Matrix4x4.identity;

        float HalfHeight(float depthZ) { return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * depthZ; }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(local.z);
            if (h == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / (h * aspect) * 0.5f + 0.5f, local.y / h * 0.5f + 0.5f, local.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            var local = new Vector3((position.x - 0.5f) * 2f * h * aspect, (position.y - 0.5f) * 2f * h, position.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
        public Vector3 ViewportToScreenPoint(Vector3 p) { Rect r = pixelRect; return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z); }
        public Vector3 ScreenToViewportPoint(Vector3 p) { Rect r = pixelRect; return new Vector3(r.width == 0 ? 0 : (p.x - r.x) / r.width, r.height == 0 ? 0 : (p.y - r.y) / r.height, p.z); }
        public Ray ViewportPointToRay(Vector3 p)
        {
            if (orthographic) return new Ray(ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.forward);
            return new Ray(transform.position, ViewportToWorldPoint(new Vector3(p.x, p.y, 1f)) - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(ScreenToViewportPoint(p)); }

        public void Render() { }
        public void RenderWithShader(Shader shader, string replacementTag) { }
        public bool RenderToCubemap(Cubemap cubemap) { return true; }
        public void SetReplacementShader(Shader shader, string replacementTag) { }
        public void ResetReplacementShader() { }
        public void CopyFrom(Camera other)
        {
            fieldOfView = other.fieldOfView; orthographic = other.orthographic; orthographicSize = other.orthographicSize;
            nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane; depth = other.depth; cullingMask = other.cullingMask;
            backgroundColor = other.backgroundColor; clearFlags = other.clearFlags; rect = other.rect; targetTexture = other.targetTexture;
            transform.position = other.transform.position; transform.rotation = other.transform.rotation;
        }
    }

    static class MatrixExtensions
    {
        /// <summary>Inverse of a rotation-translation-axis-scale matrix.</summary>
        internal static Matrix4x4 Inverse3x4(this Matrix4x4 m)
        {
            var r = Matrix4x4.identity;
            for (int i = 0; i < 3; i++)
            {
                Vector4 c = m.GetColumn(i);
                float s = c.x * c.x + c.y * c.y + c.z * c.z;
                r.SetRow(i, s == 0 ? Vector4.zero : new Vector4(c.x / s, c.y / s, c.z / s, 0f));
            }
            Vector3 t = m.GetColumn(3);
            for (int i = 0; i < 3; i++) r[i, 3] = -Vector3.Dot(r.GetRow(i), t);
            return r;
        }
    }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Directional;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public LightShadows shadows { get; set; }
        public float shadowStrength { get; set; } = 1f;
        public int cullingMask { get; set; } = -1;
    }

    /// <summary>Holds the materials an object is drawn with; drawing itself does nothing.</summary>
    public class Renderer : Component
    {
        Material[] materials_ = new Material[0];
        bool enabledValue = true;

        public bool enabled { get { return enabledValue; } set { enabledValue = value; } }
        /// <summary>
        /// True for any enabled renderer on an active object, unlike Unity, where some camera must
        /// see it.
        /// </summary>
        public bool isVisible { get { return enabledValue && gameObject.activeInHierarchy; } }
        /// <summary>
        /// A zero-size box at the transform position, unlike Unity, whose bounds enclose the drawn
        /// mesh.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Material[] sharedMaterials { get { return (Material[])materials_.Clone(); } set { materials_ = (Material[])value.Clone(); } }
        public Material sharedMaterial
        {
            get { return materials_.Length > 0 ? materials_[0] : null; }
            set { if (materials_.Length == 0) materials_ = new Material[1]; materials_[0] = value; }
        }
        /// <summary>The renderer's own copies of its materials, made on first use as Unity does.</summary>
        public Material[] materials
        {
            get { for (int i = 0; i < materials_.Length; i++) if (materials_[i] != null && !owned.Contains(materials_[i])) { materials_[i] = new Material(materials_[i]); owned.Add(materials_[i]); } return sharedMaterials; }
            set { sharedMaterials = value; }
        }
        readonly HashSet<Material> owned = new HashSet<Material>();
        public Material material { get { var m = materials; return m.Length > 0 ? m[0] : null; } set { sharedMaterial = value; } }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int lightmapIndex { get; set; } = -1;
        public Transform probeAnchor { get; set; }
        public bool receiveShadows { get; set; } = true;
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
        MaterialPropertyBlock block;
        public void SetPropertyBlock(MaterialPropertyBlock properties) { block = properties; }
        /// <summary>
        /// Leaves dest as it was, unlike Unity, which copies the block set earlier into it.
        /// </summary>
        public void GetPropertyBlock(MaterialPropertyBlock dest) { }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        /// <summary>
        /// Copies the shared mesh without posing it by its bones, unlike Unity, which bakes the
        /// current skinned pose.
        /// </summary>
        public void BakeMesh(Mesh mesh) { if (sharedMesh != null) { mesh.vertices = sharedMesh.vertices; mesh.triangles = sharedMesh.triangles; } }
    }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
    public class LineRenderer : Renderer
    {
        readonly List<Vector3> points = new List<Vector3>();
        public int positionCount { get { return points.Count; } set { while (points.Count < value) points.Add(Vector3.zero); if (value < points.Count) points.RemoveRange(value, points.Count - value); } }
        public bool useWorldSpace { get; set; } = true;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public void SetPosition(int index, Vector3 position) { points[index] = position; }
        public Vector3 GetPosition(int index) { return points[index]; }
        public void SetPositions(Vector3[] positions) { points.Clear(); points.AddRange(positions); }
    }
    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public void Clear() { }
    }

    public class MeshFilter : Component
    {
        Mesh own;
        public Mesh sharedMesh { get; set; }
        /// <summary>The filter's own copy of its mesh, made on first use as Unity does.</summary>
        public Mesh mesh
        {
            get
            {
                if (own == null || own != sharedMesh)
                {
                    own = new Mesh { name = sharedMesh != null ? sharedMesh.name + " Instance" : "" };
                    if (sharedMesh != null) own.CombineMeshes(new[] { new CombineInstance { mesh = sharedMesh, transform = Matrix4x4.identity } }, true, false);
                    sharedMesh = own;
                }
                return own;
            }
            set { own = value; sharedMesh = value; }
        }
    }

    /// <summary>Particles are drawn effects: the system keeps its state and shows nothing.</summary>
    public class ParticleSystem : Component
    {
        bool playing;
        public bool isPlaying { get { return playing; } }
        public bool isStopped { get { return !playing; } }
        public float time { get; set; }
        public int particleCount { get { return 0; } }
        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }
        internal bool emitting = true;
        internal float duration = 5f;
        internal bool loop = true;
        internal Color startColor = Color.white;

        public void Play() { Play(true); }
        public void Play(bool withChildren) { playing = true; if (withChildren) foreach (var c in Children()) c.Play(false); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { playing = false; if (withChildren) foreach (var c in Children()) c.Stop(false); }
        /// <summary>
        /// Pausing sets isStopped true here, unlike Unity, where a paused system is not stopped.
        /// </summary>
        public void Pause() { playing = false; }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Emit(int count) { }
        public void Simulate(float t) { time += t; }
        IEnumerable<ParticleSystem> Children() { return GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this); }

        public struct MainModule
        {
            readonly ParticleSystem owner;
            internal MainModule(ParticleSystem owner) { this.owner = owner; }
            public float duration { get { return owner.duration; } set { owner.duration = value; } }
            public bool loop { get { return owner.loop; } set { owner.loop = value; } }
            public MinMaxGradient startColor { get { return new MinMaxGradient(owner.startColor); } set { owner.startColor = value.color; } }
        }
        public struct EmissionModule
        {
            readonly ParticleSystem owner;
            internal EmissionModule(ParticleSystem owner) { this.owner = owner; }
            public bool enabled { get { return owner.emitting; } set { owner.emitting = value; } }
        }
        public struct MinMaxGradient
        {
            public Color color { get; set; }
            public MinMaxGradient(Color color) { this.color = color; }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
    public enum BlendMode { Zero, One, DstColor, SrcColor, OneMinusDstColor, SrcAlpha, OneMinusSrcColor, DstAlpha, OneMinusDstAlpha, SrcAlphaSaturate, OneMinusSrcAlpha }
    public enum CompareFunction { Disabled, Never, Less, Equal, LessEqual, Greater, NotEqual, GreaterEqual, Always }
}
