/*
 * Builds specular cubemaps from up to four lights and caches them by colour and power.
 * SetCubemapSize allocates a base cubemap and six per-face lookup tables. SetLights fills the base
 * cubemap with clamped dot products against the lights' negated forward vectors, turns the first
 * two into table indices and clears the cache. Generate passes those indices, the powers and the
 * lit colours to NativeOptimizations.resolveSpecularCubemap. Call SetCubemapSize first, then
 * SetLights, then GenerateWithCache, with RemoveFromCache releasing each result.
 */
using System.Collections.Generic;
using UnityEngine;

internal class SpecularCubemapGenerator
{
    /// <summary>
    /// A product of 1 scales by LutSizeMinusOne to the last entry, 511.
    /// </summary>
    private const int LutSize = 512;
    private const float LutSizeMinusOne = 511f;

    /// <summary>
    /// Table indices for one texel, taken from the first and second lights' products.
    /// </summary>
    public struct LutSampler
    {
        public short index1;
        public short index2;
    }

    private class SpecularCubemapFiller : CubemapFiller.IFiller<Vector4>
    {
        /// <summary>
        /// Row i holds light i's negated forward vector with w set to 0, so one multiply gives one
        /// product per light.
        /// </summary>
        private Matrix4x4 _lightMatrix = Matrix4x4.identity;

        public SpecularCubemapFiller(Light light1, Light light2, Light light3, Light light4)
        {
            _lightMatrix.SetRow(0, GetLightDirection(light1));
            _lightMatrix.SetRow(1, GetLightDirection(light2));
            _lightMatrix.SetRow(2, GetLightDirection(light3));
            _lightMatrix.SetRow(3, GetLightDirection(light4));
        }

        Vector4 CubemapFiller.IFiller<Vector4>.getColor(Vector3 direction)
        {
            Vector4 value = new Vector4(direction.x, direction.y, direction.z);
            // Negative products are clamped to 0. For example, direction (0,1,0) against row
            // (0,0.6,0.8,0) gives 0.6, while (0,-1,0) gives 0.
            return Vector4.Max(_lightMatrix * value, Vector4.zero);
        }

        private Vector4 GetLightDirection(Light light)
        {
            if (light != null)
            {
                Vector3 forward = -light.transform.forward;
                return new Vector4(forward.x, forward.y, forward.z, 0f);
            }
            // A null light gives a zero row, so its product is always 0.
            return Vector4.zero;
        }
    }

    private class SpecularCubemapCache
    {
        private class Value
        {
            public Cubemap cubemap;

            /// <summary>
            /// Counts GetCubemap results not yet passed to ReleaseRef.
            /// </summary>
            public int refCount;

            public Color color1;

            public float power1;

            public Color color2;

            public float power2;
        }

        private Dictionary<int, Value> _cache = new Dictionary<int, Value>();

        /// <summary>
        /// Destroys every cached cubemap whatever its refCount.
        /// </summary>
        public void Clear()
        {
            foreach (Value value in _cache.Values)
            {
                Object.Destroy(value.cubemap);
            }
            _cache.Clear();
        }

        public Cubemap GetCubemap(Light specular1, Color color1, float power1, Light specular2, Color color2, float power2)
        {
            // Channels pack like 8-bit RGB. For example, red (1,0,0) with power1 2, plus a black
            // color2 at power 0, gives key 14 + 255 = 269.
            int colorKey1 = (int)(color1.r * 255f + color1.g * 256f * 255f + color1.b * 65536f * 255f);
            int colorKey2 = (int)(color2.r * 255f + color2.g * 256f * 255f + color2.b * 65536f * 255f) * 16;
            // Keys can collide for different inputs; a colliding entry is skipped by moving to the
            // next key until a matching entry or a free key is found.
            int key = (int)(power1 * 7f + power2 * 127f) + (colorKey1 + colorKey2);
            Value value;
            while (_cache.TryGetValue(key, out value))
            {
                // A hit needs exact equality of both colours and both powers; otherwise probing
                // moves to the next key.
                if (value.color1.Equals(color1) && value.power1.Equals(power1) && value.color2.Equals(color2) && value.power2.Equals(power2))
                {
                    value.refCount++;
                    return value.cubemap;
                }
                key++;
            }
            value = new Value();
            value.color1 = color1;
            value.power1 = power1;
            value.color2 = color2;
            value.power2 = power2;
            value.cubemap = Generate(specular1, color1, power1, specular2, color2, power2);
            // A new entry starts with the caller's single reference.
            value.refCount = 1;
            _cache.Add(key, value);
            return value.cubemap;
        }

        public void ReleaseRef(Cubemap cubemap)
        {
            if (cubemap == null)
            {
                return;
            }
            foreach (KeyValuePair<int, Value> item in _cache)
            {
                Value value = item.Value;
                if (value.cubemap != cubemap)
                {
                    continue;
                }
                value.refCount--;
                // The cubemap is destroyed and removed only at the last release, and break follows
                // at once so enumeration stops after the dictionary changes. A cubemap not in the
                // cache is ignored.
                if (value.refCount == 0)
                {
                    Object.Destroy(value.cubemap);
                    _cache.Remove(item.Key);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Static state shared by every caller: one base cubemap, six face tables, one size and one
    /// cache.
    /// </summary>
    private static CubemapStorage<Vector4> _baseCubemap = null;

    private static LutSampler[][] _lutSamplerCubemap = new LutSampler[6][];

    private static int _cubemapSize = 0;

    private static SpecularCubemapCache _cache = new SpecularCubemapCache();

    public static void SetCubemapSize(int cubemapSize)
    {
        // A new size allocates empty buffers that hold no light data until SetLights runs again;
        // the same size keeps the existing buffers.
        if (cubemapSize != _cubemapSize)
        {
            _baseCubemap = new CubemapStorage<Vector4>(cubemapSize);
            for (int i = 0; i < 6; i++)
            {
                _lutSamplerCubemap[i] = new LutSampler[cubemapSize * cubemapSize];
            }
            _cubemapSize = cubemapSize;
        }
    }

    public static void SetLights(Light light1, Light light2, Light light3, Light light4)
    {
        // Only x and y, from the first two lights, become indices; for example, a product of 0.5
        // gives (short)255.5 = 255. The z and w values from lights three and four are not read
        // here.
        CubemapFiller.fillCubemap(_baseCubemap, new SpecularCubemapFiller(light1, light2, light3, light4));
        int texelCount = _cubemapSize * _cubemapSize;
        for (int i = 0; i < 6; i++)
        {
            LutSampler[] samplers = _lutSamplerCubemap[i];
            Vector4[] face = _baseCubemap.getFace(i);
            for (int j = 0; j < texelCount; j++)
            {
                LutSampler lutSampler = default(LutSampler);
                lutSampler.index1 = (short)(face[j].x * LutSizeMinusOne);
                lutSampler.index2 = (short)(face[j].y * LutSizeMinusOne);
                samplers[j] = lutSampler;
            }
        }
        // Cached cubemaps were made from the old indices, and clearing the cache destroys them.
        ClearCache();
    }

    public static void ClearCache()
    {
        _cache.Clear();
    }

    public static Cubemap GenerateWithCache(Light light1, Color color1, float power1, Light light2, Color color2, float power2)
    {
        // Returns null until SetCubemapSize has set a non-zero size.
        if (_cubemapSize == 0)
        {
            return null;
        }
        return _cache.GetCubemap(light1, color1, power1, light2, color2, power2);
    }

    public static void RemoveFromCache(Cubemap cubemap)
    {
        if (cubemap != null)
        {
            _cache.ReleaseRef(cubemap);
        }
    }

    public static Cubemap Generate(Light specular1, Color color1, float power1, Light specular2, Color color2, float power2)
    {
        Cubemap cubemap = new Cubemap(_cubemapSize, TextureFormat.ARGB32, true);
        cubemap.name = "SpecularCubemap_" + _cubemapSize + "x" + _cubemapSize;
        cubemap.filterMode = FilterMode.Bilinear;
        cubemap.wrapMode = TextureWrapMode.Clamp;
        UpdateColor(cubemap, specular1, color1, power1, specular2, color2, power2);
        return cubemap;
    }

    public static void UpdateColor(Cubemap cubemap, Light light1, Color color1, float power1, Light light2, Color color2, float power2)
    {
        Vector4 lightColor1 = GetLightColor(light1);
        Vector4 lightColor2 = GetLightColor(light2);
        // Colour and light colour multiply per channel, alpha included.
        Vector4 litColor1 = color1 * lightColor1;
        Vector4 litColor2 = color2 * lightColor2;
        NativeOptimizations.resolveSpecularCubemap(cubemap, _lutSamplerCubemap, LutSize, power1, power2, litColor1, litColor2);
    }

    private static Vector4 GetLightColor(Light light)
    {
        if (light != null)
        {
            // Half of colour times intensity; for example, white at intensity 1 gives 0.5 in every
            // channel.
            return light.color * light.intensity / 2f;
        }
        return Vector4.zero;
    }
}
