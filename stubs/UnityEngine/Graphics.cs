// Stand-in for the Unity engine: textures, materials, meshes, shaders, cameras, lights and renderers.
// They keep what they are given and draw nothing: there is no screen.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, ETC_RGB4 = 34, ETC2_RGBA8 = 47 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7, RGB565 = 4, ARGB4444 = 5, DefaultHDR = 9 }
    public enum RenderTextureReadWrite { Default, Linear, sRGB }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum CubemapFace { Unknown = -1, PositiveX, NegativeX, PositiveY, NegativeY, PositiveZ, NegativeZ }
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum LightType { Spot, Directional, Point, Area }
    public enum LightShadows { None, Hard, Soft }
    public enum SpriteMeshType { FullRect, Tight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
        public float mipMapBias { get; set; }
    }

    /// <summary>A picture held in memory as colours: pixels set and read back are real; drawing is not.</summary>
    public class Texture2D : Texture
    {
        Color[] pixels;
        public TextureFormat format { get; private set; }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; this.format = format;
            pixels = new Color[Math.Max(0, width * height)];
        }

        public static Texture2D whiteTexture { get { var t = new Texture2D(4, 4); t.SetPixels(Fill(16, Color.white)); return t; } }
        public static Texture2D blackTexture { get { var t = new Texture2D(4, 4); t.SetPixels(Fill(16, Color.black)); return t; } }
        static Color[] Fill(int n, Color c) { var a = new Color[n]; for (int i = 0; i < n; i++) a[i] = c; return a; }

        public Color GetPixel(int x, int y)
        {
            if (width == 0 || height == 0) return Color.clear;
            // Out-of-range coordinates always clamp here; Unity repeats them when wrapMode is
            // Repeat.
            return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
        }
        /// <summary>
        /// This takes the one pixel under u, v with no blending; Unity interpolates between the
        /// nearest pixels.
        /// </summary>
        public Color GetPixelBilinear(float u, float v) { return GetPixel((int)(u * width), (int)(v * height)); }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color; }
        public Color[] GetPixels() { return (Color[])pixels.Clone(); }
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var block = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) block[j * blockWidth + i] = GetPixel(x + i, y + j);
            return block;
        }
        public Color32[] GetPixels32() { return Array.ConvertAll(pixels, c => (Color32)c); }
        public void SetPixels(Color[] colors) { Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length)); }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
        }
        public void SetPixels32(Color32[] colors) { SetPixels(Array.ConvertAll(colors, c => (Color)c)); }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public bool Resize(int width, int height)
        {
            this.width = width; this.height = height; pixels = new Color[width * height];
            return true;
        }
        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap) { this.format = format; return Resize(width, height); }
        /// <summary>Reads back the active render target: blank, as nothing is drawn.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { ReadPixels(source, destX, destY, true); }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            for (int j = 0; j < (int)source.height; j++) for (int i = 0; i < (int)source.width; i++) SetPixel(destX + i, destY + j, Color.black);
        }

        /// <summary>The pixels as a file: a plain header (size) and RGBA bytes. LoadImage reads it back.</summary>
        public byte[] EncodeToPNG()
        {
            using (var s = new MemoryStream())
            using (var w = new BinaryWriter(s))
            {
                w.Write(width); w.Write(height);
                foreach (Color32 c in GetPixels32()) { w.Write(c.r); w.Write(c.g); w.Write(c.b); w.Write(c.a); }
                return s.ToArray();
            }
        }
        public byte[] EncodeToJPG() { return EncodeToPNG(); }
        public byte[] EncodeToJPG(int quality) { return EncodeToPNG(); }
        public bool LoadImage(byte[] data)
        {
            // Only bytes written by EncodeToPNG above load; Unity decodes real PNG and JPG data,
            // which this layout does not match.
            if (data == null || data.Length < 8) return false;
            using (var r = new BinaryReader(new MemoryStream(data)))
            {
                int w = r.ReadInt32(), h = r.ReadInt32();
                if (w < 0 || h < 0 || data.Length < 8 + w * h * 4) return false;
                Resize(w, h);
                for (int i = 0; i < w * h; i++) pixels[i] = new Color32(r.ReadByte(), r.ReadByte(), r.ReadByte(), r.ReadByte());
            }
            return true;
        }
        public bool LoadImage(byte[] data, bool markNonReadable) { return LoadImage(data); }
    }

    public class Cubemap : Texture
    {
        public TextureFormat format { get; }
        readonly Dictionary<CubemapFace, Color[]> faces = new Dictionary<CubemapFace, Color[]>();
        public Cubemap(int size, TextureFormat format, bool mipmap) { width = height = size; this.format = format; }
        public void SetPixels(Color[] colors, CubemapFace face) { faces[face] = (Color[])colors.Clone(); }
        public void SetPixels(Color[] colors, CubemapFace face, int miplevel) { if (miplevel == 0) SetPixels(colors, face); }
        public Color[] GetPixels(CubemapFace face) { return faces.TryGetValue(face, out var c) ? (Color[])c.Clone() : new Color[width * height]; }
        public void Apply() { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; }
        bool created;

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; this.depth = depth; this.format = format; }
        public bool Create() { created = true; return true; }
        public bool IsCreated() { return created; }
        public void Release() { created = false; }
        public void DiscardContents() { }
        public void DiscardContents(bool discardColor, bool discardDepth) { }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default, int antiAliasing = 1)
        {
            return new RenderTexture(width, height, depthBuffer, format) { antiAliasing = antiAliasing };
        }
        public static void ReleaseTemporary(RenderTexture temp) { temp?.Release(); }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public Vector4 border { get; private set; }
        /// <summary>
        /// The box is centred on the origin whatever the pivot; Unity shifts its centre by the
        /// pivot.
        /// </summary>
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f)); } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
        }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            var s = Create(texture, rect, pivot, pixelsPerUnit);
            s.border = border;
            return s;
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly HashSet<string> keywords = new HashSet<string>();
        internal static readonly Dictionary<string, object> globals = new Dictionary<string, object>();

        public int maximumLOD { get; set; }
        public static int globalMaximumLOD { get; set; }
        public bool isSupported { get { return true; } }

        /// <summary>Any shader name is found: the shaders are build assets, stood in by a named blank.</summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static int PropertyToID(string name) { if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1; return id; }
        public static void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
        public static void SetGlobalFloat(string name, float value) { globals[name] = value; }
        /// <summary>
        /// Kept under "#" and the number, apart from the name, so GetGlobalFloat(name) never sees
        /// it; in Unity the id and its name reach one property.
        /// </summary>
        public static void SetGlobalFloat(int nameID, float value) { globals["#" + nameID] = value; }
        public static void SetGlobalColor(string name, Color value) { globals[name] = value; }
        public static void SetGlobalVector(string name, Vector4 value) { globals[name] = value; }
        public static void SetGlobalTexture(string name, Texture value) { globals[name] = value; }
        public static void SetGlobalMatrix(string name, Matrix4x4 value) { globals[name] = value; }
        public static float GetGlobalFloat(string name) { return globals.TryGetValue(name, out var v) && v is float f ? f : 0f; }
    }

    /// <summary>A shader with its property values; the values set are the values read.</summary>
    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly HashSet<string> keywords = new HashSet<string>();

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;
        public int passCount { get { return 1; } }
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name; renderQueue = source.renderQueue;
            foreach (var kv in source.values) values[kv.Key] = kv.Value;
            keywords.UnionWith(source.keywords);
        }

        /// <summary>
        /// Values set by id live under "#" and the number, apart from those set by name, so
        /// SetFloat(id) is not seen by GetFloat(name); in Unity an id from Shader.PropertyToID and
        /// its name reach the same property.
        /// </summary>
        static string Key(int id) { return "#" + id; }
        T Get<T>(string name, T fallback) { return values.TryGetValue(name, out var v) && v is T t ? t : fallback; }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return Get("_MainTex_ST_offset", Vector2.zero); } set { values["_MainTex_ST_offset"] = value; } }
        public Vector2 mainTextureScale { get { return Get("_MainTex_ST_scale", Vector2.one); } set { values["_MainTex_ST_scale"] = value; } }
        public string[] shaderKeywords { get { return new List<string>(keywords).ToArray(); } set { keywords.Clear(); keywords.UnionWith(value); } }

        /// <summary>
        /// True only once a value has been set; Unity answers from the properties the shader
        /// declares.
        /// </summary>
        public bool HasProperty(string name) { return values.ContainsKey(name); }
        public bool HasProperty(int id) { return values.ContainsKey(Key(id)); }
        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetFloat(int id, float value) { values[Key(id)] = value; }
        public void SetInt(string name, int value) { values[name] = (float)value; }
        public void SetColor(string name, Color value) { values[name] = value; }
        public void SetColor(int id, Color value) { values[Key(id)] = value; }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
        public void SetVector(int id, Vector4 value) { values[Key(id)] = value; }
        public void SetTexture(string name, Texture value) { values[name] = value; }
        public void SetTexture(int id, Texture value) { values[Key(id)] = value; }
        public void SetMatrix(string name, Matrix4x4 value) { values[name] = value; }
        public float GetFloat(string name) { return Get(name, 0f); }
        public float GetFloat(int id) { return Get(Key(id), 0f); }
        public int GetInt(string name) { return (int)Get(name, 0f); }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public Color GetColor(int id) { return Get(Key(id), Color.white); }
        public Vector4 GetVector(string name) { return Get(name, Vector4.zero); }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public Texture GetTexture(int id) { return Get<Texture>(Key(id), null); }
        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
        public bool SetPass(int pass) { return true; }
        public void CopyPropertiesFromMaterial(Material mat) { foreach (var kv in mat.values) values[kv.Key] = kv.Value; }
    }

    public class MaterialPropertyBlock
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetColor(string name, Color value) { values[name] = value; }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
        public void SetTexture(string name, Texture value) { values[name] = value; }
        public float GetFloat(string name) { return values.TryGetValue(name, out var v) && v is float f ? f : 0f; }
        public void Clear() { values.Clear(); }
    }

    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }

    /// <summary>Geometry held as arrays, as the game builds and reads it.</summary>
    public class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        readonly List<int[]> subMeshes = new List<int[]> { new int[0] };

        public Vector3[] vertices { get { return (Vector3[])verts.Clone(); } set { verts = (Vector3[])value.Clone(); } }
        public int vertexCount { get { return verts.Length; } }
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector4[] tangents { get; set; } = new Vector4[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
        public Vector2[] uv3 { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public Bounds bounds { get; set; }
        public int subMeshCount
        {
            get { return subMeshes.Count; }
            set { while (subMeshes.Count < value) subMeshes.Add(new int[0]); if (value < subMeshes.Count) subMeshes.RemoveRange(value, subMeshes.Count - value); }
        }
        public int[] triangles
        {
            get { var all = new List<int>(); foreach (var s in subMeshes) all.AddRange(s); return all.ToArray(); }
            set { subMeshes.Clear(); subMeshes.Add((int[])value.Clone()); }
        }
        public int[] GetTriangles(int submesh) { return (int[])subMeshes[submesh].Clone(); }
        public int[] GetIndices(int submesh) { return GetTriangles(submesh); }
        public void SetTriangles(int[] triangles, int submesh) { subMeshCount = Math.Max(subMeshCount, submesh + 1); subMeshes[submesh] = (int[])triangles.Clone(); }
        public void SetTriangles(List<int> triangles, int submesh) { SetTriangles(triangles.ToArray(), submesh); }
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) { SetTriangles(indices, submesh); }
        public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }
        public void SetUVs(int channel, List<Vector2> uvs) { if (channel == 0) uv = uvs.ToArray(); else if (channel == 1) uv2 = uvs.ToArray(); else uv3 = uvs.ToArray(); }
        public void SetColors(List<Color> inColors) { colors = inColors.ToArray(); }
        public void Clear() { Clear(true); }
        public void Clear(bool keepVertexLayout)
        {
            verts = new Vector3[0]; normals = new Vector3[0]; tangents = new Vector4[0]; uv = uv2 = uv3 = new Vector2[0];
            colors = new Color[0]; colors32 = new Color32[0]; subMeshes.Clear(); subMeshes.Add(new int[0]);
        }
        public void RecalculateBounds()
        {
            if (verts.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(verts[0], Vector3.zero);
            foreach (var v in verts) b.Encapsulate(v);
            bounds = b;
        }
        public void RecalculateNormals()
        {
            var n = new Vector3[verts.Length];
            foreach (var tri in subMeshes)
                for (int i = 0; i + 2 < tri.Length; i += 3)
                {
                    Vector3 f = Vector3.Cross(verts[tri[i + 1]] - verts[tri[i]], verts[tri[i + 2]] - verts[tri[i]]);
                    n[tri[i]] += f; n[tri[i + 1]] += f; n[tri[i + 2]] += f;
                }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            normals = n;
        }
        /// <summary>
        /// Tangents stay as they were; Unity computes them from the normals and UVs.
        /// </summary>
        public void RecalculateTangents() { }
        public void MarkDynamic() { }
        public void Optimize() { }
        public void UploadMeshData(bool markNoLongerReadable) { }
        public void CombineMeshes(CombineInstance[] combine) { CombineMeshes(combine, true, true); }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var v = new List<Vector3>(); var uvs = new List<Vector2>(); var subs = new List<int[]>(); var merged = new List<int>();
            foreach (var ci in combine)
            {
                if (ci.mesh == null) continue;
                int offset = v.Count;
                foreach (var p in ci.mesh.verts) v.Add(useMatrices ? ci.transform.MultiplyPoint3x4(p) : p);
                var mu = ci.mesh.uv; for (int i = 0; i < ci.mesh.verts.Length; i++) uvs.Add(i < mu.Length ? mu[i] : Vector2.zero);
                var tris = Array.ConvertAll(ci.mesh.GetTriangles(ci.subMeshIndex), t => t + offset);
                if (mergeSubMeshes) merged.AddRange(tris); else subs.Add(tris);
            }
            // Only positions, the first UV set and triangles carry over; Clear empties normals,
            // colours and the other UV sets, which Unity would combine.
            Clear();
            verts = v.ToArray(); uv = uvs.ToArray();
            subMeshes.Clear();
            if (mergeSubMeshes) subMeshes.Add(merged.ToArray()); else subMeshes.AddRange(subs);
            if (subMeshes.Count == 0) subMeshes.Add(new int[0]);
            RecalculateBounds();
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public class Font : Object
    {
        public Material material { get; set; }
        public bool dynamic { get { return true; } }
        public int fontSize { get; set; }
        public Font() { }
        public Font(string name) { this.name = name; }
        public void RequestCharactersInTexture(string characters, int size = 0, FontStyle style = FontStyle.Normal) { }
    }

    public static class Graphics
    {
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { }
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix, int materialIndex) { }
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { }
        public static void DrawTexture(Rect screenRect, Texture texture) { }
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    /// <summary>The display: a phone-sized landscape screen by default; the host may set another size.</summary>
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 320f;
        public static bool fullScreen { get; set; } = true;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static int sleepTimeout { get; set; }
        public static Rect safeArea { get { return new Rect(0, 0, width, height); } }
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; fullScreen = fullscreen; }
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) { SetResolution(width, height, fullscreen); }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Gizmos
    {
        public static Color color { get; set; }
        public static Matrix4x4 matrix { get; set; }
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawIcon(Vector3 center, string name) { }
    }
}
