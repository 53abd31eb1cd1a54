// Unity engine stand-in: rendering, kept plain. Textures, materials (properties kept), shaders by name,
// cameras (real projection math), renderers, lights, meshes, particles. Nothing is drawn: Graphics.Blit and
// the image-effect pass of each frame (OnRenderImage on camera objects) are recorded in Graphics.Blits.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }
    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2 }
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum LightType { Spot = 0, Directional = 1, Point = 2 }
    public enum LightRenderMode { Auto = 0, ForcePixel = 1, ForceVertex = 2 }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 64;
        public virtual int height { get; set; } = 64;
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
        public float mipMapBias { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        Color[] pixels;
        public TextureFormat format { get; private set; } = TextureFormat.ARGB32;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { this.format = format; }
        Color[] Pixels => pixels ?? (pixels = Enumerable.Repeat(Color.white, System.Math.Max(0, width * height)).ToArray());
        public Color GetPixel(int x, int y) => Pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) Pixels[y * width + x] = color; }
        public Color[] GetPixels() => (Color[])Pixels.Clone();
        public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
        public Color[] GetPixels(int miplevel) => GetPixels();
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors, int miplevel)
        {
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
        }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public bool Resize(int w, int h) { width = w; height = h; pixels = null; return true; }
        /// <summary>
        /// This leaves the texture's pixels unchanged, unlike Unity, which copies them from the
        /// active render target.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
        /// <summary>
        /// This always gives an empty array, unlike Unity, which encodes the texture's pixels as
        /// PNG bytes.
        /// </summary>
        public byte[] EncodeToPNG() => new byte[0];
        // PNG/JPG header sizes are read; pixels stay blank.
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == 0x50) { width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19]; height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23]; pixels = null; return true; }
            return data[0] == 0xFF && data[1] == 0xD8;
        }
    }

    // A movie asset (the game only keeps them in arrays).
    public sealed class MovieTexture : Texture { }

    public sealed class RenderTexture : Texture
    {
        static readonly List<RenderTexture> pool = new List<RenderTexture>();
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public static RenderTexture active { get; set; }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
        public static RenderTexture GetTemporary(int width, int height) => GetTemporary(width, height, 0);
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) => GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default);
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            var rt = new RenderTexture(width, height, depthBuffer, format) { name = "TempBuffer " + width + "x" + height };
            pool.Add(rt);
            return rt;
        }
        public static void ReleaseTemporary(RenderTexture temp) { if (temp != null) { pool.Remove(temp); temp.destroyed = true; } }
        /// <summary>Temporary textures taken and not released.</summary>
        public static int TemporaryInUse => pool.Count;
        public bool Create() => true;
        public void Release() { }
        public bool IsCreated() => !destroyed;
        public void DiscardContents() { }
        public void MarkRestoreExpected() { }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        public bool isSupported => true;
        /// <summary>
        /// A name that is not found makes and caches a new shader here, unlike Unity, which returns
        /// null, so a null check after Find never fires in this stub.
        /// </summary>
        public static Shader Find(string name)
        {
            if (name == null) return null;
            if (!shaders.TryGetValue(name, out var s)) shaders[name] = s = new Shader { name = name };
            return s;
        }
        public static void SetGlobalFloat(string propertyName, float value) { }
        public static void SetGlobalColor(string propertyName, Color color) { }
        public static void SetGlobalTexture(string propertyName, Texture tex) { }
    }

    public class Material : Object
    {
        internal readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Shader shader { get; set; }
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : "Material"; }
        // A material from shader source: the shader is named as its source names it (Shader "Name" { ... }).
        public Material(string contents)
        {
            var m = System.Text.RegularExpressions.Regex.Match(contents ?? "", "Shader\\s*\"([^\"]*)\"");
            shader = new Shader { name = m.Success ? m.Groups[1].Value : contents };
            name = shader.name;
        }
        public Material(Material source) { shader = source.shader; name = source.name; foreach (var p in source.props) props[p.Key] = p.Value; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => props.TryGetValue("_MainTex_ST", out var v) ? (Vector2)v : Vector2.one; set => props["_MainTex_ST"] = value; }
        /// <summary>
        /// This is always 1, unlike Unity, which gives the number of passes in the material's
        /// shader.
        /// </summary>
        public int passCount => 1;
        public int renderQueue { get; set; } = 2000;
        public bool HasProperty(string propertyName) => props.ContainsKey(propertyName);
        public void SetFloat(string propertyName, float value) => props[propertyName] = value;
        public float GetFloat(string propertyName) => props.TryGetValue(propertyName, out var v) && v is float f ? f : 0f;
        public void SetColor(string propertyName, Color color) => props[propertyName] = color;
        public Color GetColor(string propertyName) => props.TryGetValue(propertyName, out var v) && v is Color c ? c : Color.white;
        public void SetVector(string propertyName, Vector4 vector) => props[propertyName] = vector;
        public Vector4 GetVector(string propertyName) => props.TryGetValue(propertyName, out var v) && v is Vector4 c ? c : Vector4.zero;
        public void SetTexture(string propertyName, Texture texture) => props[propertyName] = texture;
        public Texture GetTexture(string propertyName) => props.TryGetValue(propertyName, out var v) ? v as Texture : null;
        public void SetMatrix(string propertyName, Matrix4x4 matrix) => props[propertyName] = matrix;
        public void SetTextureOffset(string propertyName, Vector2 offset) => props[propertyName + "_Offset"] = offset;
        public Vector2 GetTextureOffset(string propertyName) => props.TryGetValue(propertyName + "_Offset", out var v) ? (Vector2)v : Vector2.zero;
        public void SetTextureScale(string propertyName, Vector2 scale) => props[propertyName + "_Scale"] = scale;
        public void CopyPropertiesFromMaterial(Material mat) { foreach (var p in mat.props) props[p.Key] = p.Value; }
        public bool SetPass(int pass) => true;
        internal string Describe() => (shader != null ? shader.name : "(no shader)") + " {" + string.Join(", ", props.OrderBy(p => p.Key).Select(p => p.Key + "=" + (p.Value is Object o ? o.name : p.Value))) + "}";
    }

    /// <summary>One recorded Graphics.Blit: source, destination, the material's shader and properties at the time, pass.</summary>
    public sealed class BlitRecord
    {
        public Texture Source; public RenderTexture Destination; public Material Material; public int Pass; public string State;
        public override string ToString() => $"Blit {(Source != null ? Source.name : "null")} -> {(Destination != null ? Destination.name : "screen")} pass {Pass} {State}";
    }

    public static class Graphics
    {
        /// <summary>Every Blit since the last Reset of the list (tests clear it).</summary>
        public static readonly List<BlitRecord> Blits = new List<BlitRecord>();
        public static void Blit(Texture source, RenderTexture dest) => Blit(source, dest, null, -1);
        public static void Blit(Texture source, RenderTexture dest, Material mat) => Blit(source, dest, mat, -1);
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
        {
            if (mat != null && source != null) mat.mainTexture = source;
            Blits.Add(new BlitRecord { Source = source, Destination = dest, Material = mat, Pass = pass, State = mat?.Describe() ?? "" });
            if (Blits.Count > 10000) Blits.RemoveRange(0, 5000);
        }
        public static void BlitMultiTap(Texture source, RenderTexture dest, Material mat, params Vector2[] offsets)
        {
            if (mat != null) mat.mainTexture = source;
            Blits.Add(new BlitRecord { Source = source, Destination = dest, Material = mat, Pass = -1, State = (mat?.Describe() ?? "") + " taps " + string.Join(" ", offsets.Select(o => o.ToString()).ToArray()) });
        }
        public static void DrawTexture(Rect screenRect, Texture texture) { }
        public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { }

        // The image-effect pass of a frame: each enabled camera's OnRenderImage behaviours, chained.
        internal static void RenderCameras()
        {
            foreach (var cam in Camera.allCameras)
            {
                var effects = cam.gameObject.components.OfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed && Engine.FindMethod(b.GetType(), "OnRenderImage", 2) != null).ToList();
                if (effects.Count == 0) continue;
                Camera.current = cam;
                var src = RenderTexture.GetTemporary(Screen.width, Screen.height, 24);
                src.name = cam.name + " image";
                foreach (var e in effects)
                {
                    var dst = RenderTexture.GetTemporary(Screen.width, Screen.height, 24);
                    var m = Engine.FindMethod(e.GetType(), "OnRenderImage", 2);
                    try { m.Invoke(e, new object[] { src, dst }); }
                    catch (System.Reflection.TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
                    RenderTexture.ReleaseTemporary(src);
                    src = dst;
                }
                RenderTexture.ReleaseTemporary(src);
                Camera.current = null;
            }
        }
    }

    public class Renderer : Component
    {
        Material[] mats = { new Material((Shader)null) };
        bool materialInstanced;
        public bool enabled { get; set; } = true;
        public bool castShadows { get; set; } = true;
        public bool receiveShadows { get; set; } = true;
        public bool isVisible => enabled && go != null && go.active;
        public Material sharedMaterial { get => mats.Length > 0 ? mats[0] : null; set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
        public Material[] sharedMaterials { get => mats; set => mats = value ?? new Material[0]; }
        // Reading material makes this renderer's own copy once, as Unity does.
        public Material material
        {
            get { if (!materialInstanced && mats.Length > 0 && mats[0] != null) { mats[0] = new Material(mats[0]); materialInstanced = true; } return mats.Length > 0 ? mats[0] : null; }
            set { sharedMaterial = value; materialInstanced = true; }
        }
        public Material[] materials
        {
            get { if (!materialInstanced) { mats = mats.Select(m => m == null ? null : new Material(m)).ToArray(); materialInstanced = true; } return mats; }
            set { mats = value ?? new Material[0]; materialInstanced = true; }
        }
        /// <summary>
        /// This is centred on the object with its world scale as size, unlike Unity, which takes
        /// the bounds from the rendered geometry.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
        internal override void ResetForClone() { mats = (Material[])mats.Clone(); materialInstanced = false; }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public bool updateWhenOffscreen { get; set; }
    }
    public class LineRenderer : Renderer
    {
        public void SetPosition(int index, Vector3 position) { }
        public void SetVertexCount(int count) { }
        public void SetWidth(float start, float end) { }
        public void SetColors(Color start, Color end) { }
        public bool useWorldSpace { get; set; } = true;
    }
    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
    }
    public class ParticleRenderer : Renderer { }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
        public Color[] colors { get; set; } = new Color[0];
        public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
        /// <summary>
        /// Vertex colors are kept here, unlike Unity, where Clear empties all vertex data, colors
        /// included.
        /// </summary>
        public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; }
        public void RecalculateNormals() { }
        public void RecalculateBounds() { if (vertices.Length > 0) { var b = new Bounds(vertices[0], Vector3.zero); foreach (var v in vertices) b.Encapsulate(v); bounds = b; } }
    }
    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; } = new Mesh();
        public Mesh sharedMesh { get => mesh; set => mesh = value; }
    }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public LightRenderMode renderMode { get; set; }
    }

    public class Camera : Behaviour
    {
        public static Camera main => allCameras.FirstOrDefault(c => c.CompareTag("MainCamera"));
        public static Camera current { get; internal set; }
        public static Camera[] allCameras => Engine.SceneObjects().Where(g => g.active).SelectMany(g => g.components.OfType<Camera>()).Where(c => c.enabled && !c.destroyed).ToArray();
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public DepthTextureMode depthTextureMode { get; set; }
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Rect pixelRect { get => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); set => rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        public float pixelWidth => pixelRect.width;
        public float pixelHeight => pixelRect.height;
        /// <summary>
        /// A set value is ignored here, unlike Unity, where it overrides the ratio taken from the
        /// pixel size.
        /// </summary>
        public float aspect { get => pixelHeight > 0 ? pixelWidth / pixelHeight : 1f; set { } }
        public void Render() { }

        // Camera space: x right, y up, z forward (distance in front).
        float Focal => 0.5f * pixelHeight / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            var pr = pixelRect;
            if (orthographic) { float s = 0.5f * pixelHeight / orthographicSize; return new Vector3(pr.x + pr.width / 2 + v.x * s, pr.y + pr.height / 2 + v.y * s, v.z); }
            float z = Mathf.Abs(v.z) < 1e-6f ? 1e-6f : v.z;
            return new Vector3(pr.x + pr.width / 2 + v.x * Focal / z, pr.y + pr.height / 2 + v.y * Focal / z, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var pr = pixelRect;
            float dx = position.x - pr.x - pr.width / 2, dy = position.y - pr.y - pr.height / 2;
            Vector3 v = orthographic ? new Vector3(dx * orthographicSize / (0.5f * pixelHeight), dy * orthographicSize / (0.5f * pixelHeight), position.z)
                : new Vector3(dx * position.z / Focal, dy * position.z / Focal, position.z);
            return transform.position + transform.rotation * v;
        }
        public Vector3 WorldToViewportPoint(Vector3 position) { var s = WorldToScreenPoint(position); var pr = pixelRect; return new Vector3((s.x - pr.x) / pr.width, (s.y - pr.y) / pr.height, s.z); }
        public Vector3 ViewportToWorldPoint(Vector3 p) { var pr = pixelRect; return ScreenToWorldPoint(new Vector3(pr.x + p.x * pr.width, pr.y + p.y * pr.height, p.z)); }
        public Vector3 ViewportToScreenPoint(Vector3 p) { var pr = pixelRect; return new Vector3(pr.x + p.x * pr.width, pr.y + p.y * pr.height, p.z); }
        public Vector3 ScreenToViewportPoint(Vector3 p) { var pr = pixelRect; return new Vector3((p.x - pr.x) / pr.width, (p.y - pr.y) / pr.height, p.z); }
        public Ray ScreenPointToRay(Vector3 position)
        {
            var far = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
            var origin = orthographic ? ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)) : transform.position;
            return new Ray(origin, orthographic ? transform.forward : far - origin);
        }
        public Ray ViewportPointToRay(Vector3 p) => ScreenPointToRay(ViewportToScreenPoint(p));
    }

    public class Skybox : Behaviour { public Material material { get; set; } }
    public class Projector : Behaviour { public Material material { get; set; } public float orthographicSize { get; set; } = 10f; }
    public class LensFlare : Behaviour { public float brightness { get; set; } = 1f; public Color color { get; set; } = Color.white; }
    public class GUITexture : Behaviour { public Texture texture { get; set; } public Color color { get; set; } = Color.white; public Rect pixelInset { get; set; } }
    public class GUIText : Behaviour { public string text { get; set; } = ""; public Material material { get; set; } public Font font { get; set; } }
    public class TextMesh : Component { public string text { get; set; } = ""; public Color color { get; set; } = Color.white; public float characterSize { get; set; } = 1f; public Font font { get; set; } }

    public sealed class Terrain : Behaviour
    {
        public static Terrain activeTerrain => Engine.SceneObjects().Where(g => g.active).SelectMany(g => g.components.OfType<Terrain>()).FirstOrDefault(t => t.enabled);
        public float detailObjectDistance { get; set; } = 80f;
        // A flat terrain at the object's height (the terrain data is not shipped).
        public float SampleHeight(Vector3 worldPosition) => 0f;
    }

    // Legacy particles: emission settings kept, particles counted, nothing drawn.
    public class ParticleEmitter : Component
    {
        public bool enabled { get; set; } = true;
        public bool emit { get; set; } = true;
        public float minSize { get; set; } = 0.1f;
        public float maxSize { get; set; } = 0.1f;
        public float minEnergy { get; set; } = 3f;
        public float maxEnergy { get; set; } = 3f;
        public float minEmission { get; set; } = 50f;
        public float maxEmission { get; set; } = 50f;
        public Vector3 worldVelocity { get; set; }
        public Vector3 localVelocity { get; set; }
        public Vector3 rndVelocity { get; set; }
        public bool useWorldSpace { get; set; } = true;
        public int particleCount { get; private set; }
        public void Emit() => particleCount += Mathf.RoundToInt(Random.Range(minEmission, maxEmission));
        public void Emit(int count) => particleCount += count;
        public void ClearParticles() => particleCount = 0;
    }
    public class ParticleAnimator : Component { public bool autodestruct { get; set; } }

    public class ParticleSystem : Component
    {
        bool playing;
        public bool isPlaying => playing;
        public bool isStopped => !playing;
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float duration { get; set; } = 5f;
        public float emissionRate { get; set; } = 10f;
        public bool enableEmission { get; set; } = true;
        public float startSize { get; set; } = 1f;
        public float startSpeed { get; set; } = 5f;
        public float startLifetime { get; set; } = 5f;
        public Color startColor { get; set; } = Color.white;
        public float playbackSpeed { get; set; } = 1f;
        public int particleCount { get; private set; }
        public void Play() => Play(true);
        public void Play(bool withChildren) { playing = true; if (withChildren) foreach (var p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.playing = true; }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) { playing = false; if (withChildren) foreach (var p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.playing = false; }
        /// <summary>
        /// Pausing here also makes isStopped true, unlike Unity, where a paused system reports
        /// neither playing nor stopped.
        /// </summary>
        public void Pause() => playing = false;
        public void Clear() => particleCount = 0;
        public void Emit(int count) => particleCount += count;
        public bool IsAlive() => playing || particleCount > 0;
    }
}
