/*
 * Builds motion-blurred copies of a wheel image inside a single texture. The quadrant at rows from
 * half the height upward and the first half of columns, in GetPixels order, is the source. Three
 * threads each fill one of the other quadrants by averaging samples along an inward spiral arc;
 * each quadrant uses a longer arc, more samples and more inward shrink than the one before. The
 * threads write into a shared pixel array and are joined before the array goes back to the
 * texture. The texture must be readable, and Apply(true, true) rebuilds mipmaps and then makes it
 * unreadable.
 */
using System.Threading;
using UnityEngine;

[AddComponentMenu("Graphics/WheelSpinGenerator")]
public class WheelSpinGenerator : MonoBehaviour
{
	#region Public fields

	public Texture2D SourceTexture;


	/// <summary>
	/// Samples per full turn; each quadrant gets its arc's share. For example, 512 × 20 / 360 =
	/// 28.4 gives 28 samples for the first quadrant, then 85 and 213.
	/// </summary>
	public float sampleDensity = 512;
	/// <summary>
	/// Exponent of the weight (sampleCount - i)^power; larger values favour samples near the output
	/// texel.
	/// </summary>
	public float filterKernelPower = 2.0f;

    /// <summary>
    /// Per quadrant, in thread order: the fraction of the starting radius the arc ends near, and
    /// the arc length in degrees.
    /// </summary>
    public float minRadiusFactor1 = 0.9f,  minRadiusFactor2 = 0.8f,  minRadiusFactor3 = 0.7f;
    public float maxAngle1        = 20.0f, maxAngle2        = 60.0f, maxAngle3        = 150.0f;

    /// <summary>
    /// The blurred alpha a becomes a^power; a power below 1 lifts faint alpha.
    /// </summary>
    public float alphaCorrectionCurvePower = 0.5f;

    #endregion

    #region Public functions

    /// <summary>
    /// Does nothing without a source texture. The sampler and the destination share one Color
    /// array; the sampler reads only the source quadrant and the threads write only the other
    /// three, so no thread reads texels another writes.
    /// </summary>
    public void generate()
    {
        if(SourceTexture == null) return;

        float t1 = Time.realtimeSinceStartup;

        var pixels = SourceTexture.GetPixels();
        // For an even height, width × height / 2 is the first texel of row height / 2; the stride
        // is the full width, so quadrant rows step by whole texture rows.
        var sampler = new Sampler(pixels, SourceTexture.width / 2, SourceTexture.height / 2, SourceTexture.width * SourceTexture.height / 2, SourceTexture.width);

        var width  = SourceTexture.width  / 2;
        var height = SourceTexture.height / 2;

        // Destination origins (width, height), (0, 0) and (width, 0) select the three quadrants
        // other than the source.
        var t1Thread = fillRectThread(sampler, width, height, width, height, pixels, SourceTexture.width, (int) (sampleDensity * maxAngle1 / 360.0f), minRadiusFactor1, maxAngle1);
        var t2Thread = fillRectThread(sampler,     0,      0, width, height, pixels, SourceTexture.width, (int) (sampleDensity * maxAngle2 / 360.0f), minRadiusFactor2, maxAngle2);
        var t3Thread = fillRectThread(sampler, width,      0, width, height, pixels, SourceTexture.width, (int) (sampleDensity * maxAngle3 / 360.0f), minRadiusFactor3, maxAngle3);

        // All threads must finish before SetPixels reads the array.
        t1Thread.Join();
        t2Thread.Join();
        t3Thread.Join();

        SourceTexture.SetPixels(pixels);
        SourceTexture.Apply(true, true);

        float t2 = Time.realtimeSinceStartup;
        Debug.Log("Wheel spin generator: " + (t2 - t1) + " s");
    }

    #endregion

    #region Thread fn

    /// <summary>
    /// Starts one worker. The sample count is raised to at least 1 so the kernel and 1 /
    /// sampleCount stay defined.
    /// </summary>
    private Thread fillRectThread(Sampler   sampler,
                                  int       x0,
                                  int       y0,
                                  int       width,
                                  int       height,
                                  Color[]   dstTexels, 
                                  int       stride,
                                  int       sampleCount,
                                  float     minRadiusFactor,
                                  float     maxAngle)
    {
        var th = new Thread(fillRect);
        th.Start(new ThreadParams(sampler, x0, y0, width, height, dstTexels, stride, Mathf.Max(sampleCount, 1), minRadiusFactor, maxAngle));
        return th;
    }

    /// <summary>
    /// Runs on a worker thread: reads instance fields and the sampler, and writes only its own
    /// rectangle.
    /// </summary>
    private void fillRect(object input)
    {
        var param = (ThreadParams) input;

        var sampler     = param.sampler;
        var x0          = param.x0;
        var y0          = param.y0;
        var width       = param.width;
        var height      = param.height;
        var dstTexels   = param.dstTexels;
        var stride      = param.stride;
        var sampleCount = param.sampleCount;
        var minRadiusFactor = param.minRadiusFactor;
        var maxAngle = param.maxAngle;

        var invSampleCount = 1.0f / sampleCount;
        var kernel = new float[sampleCount];
        var kernelNorm = 0.0f;
        // Weights fall off along the arc and are normalized to sum to 1. For example, 3 samples
        // with power 2 give 9, 4, 1, each divided by 14.
        for(var i = 0; i < sampleCount; i++)
        {
            var a    = Mathf.Pow(sampleCount - i, filterKernelPower);
            kernel[i] = a;
            kernelNorm += a;
        }
        var invKernelNorm = 1.0f / kernelNorm;
        for(var i = 0; i < sampleCount; i++)
            kernel[i] *= invKernelNorm;

        // Each step rotates the direction by -maxAngle / sampleCount, so n samples cover (n - 1) /
        // n of maxAngle in the negative angle direction.
        var rotAngle = -maxAngle * Mathf.Deg2Rad * invSampleCount;
        var rotCos = Mathf.Cos(rotAngle);
        var rotSin = Mathf.Sin(rotAngle);

        var invWidth = 1.0f  / width;
        var invHeight = 1.0f / height;

        // u and v run over texel centres in [-0.5, 0.5]; for example, width 4 gives u = -0.375,
        // -0.125, 0.125, 0.375.
        var v = 0.5f * invHeight - 0.5f;
        for(var j = 0; j < height; j++)
        {
            var u = 0.5f * invWidth - 0.5f;
            for(var i = 0; i < width; i++)
            {
                // Polar form of the texel around the quadrant centre. x and y form the unit
                // direction, which the loop rotates step by step instead of recomputing cos and
                // sin.
                var radius = Mathf.Sqrt(u * u + v * v);

                var angle = Mathf.Atan2(v, u);
                var x = Mathf.Cos(angle);
                var y = Mathf.Sin(angle);
                // The radius shrinks each step, so the arc spirals inward, ending roughly (1 -
                // minRadiusFactor) of the radius inside its start.
                var radiusStep = radius * (minRadiusFactor - 1.0f) * invSampleCount;

                var color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                for(var k = 0; k < sampleCount; k++)
                {
                    // The point is mapped to [0, 1] quadrant coordinates before stepping, so the
                    // first sample is the texel itself and carries the largest weight.
                    var r1 = 0.5f + radius * x;
                    var r2 = 0.5f + radius * y;
                    var t1 = x * rotCos - y * rotSin;
                    var t2 = y * rotCos + x * rotSin;
                    x = t1;
                    y = t2;
                    radius += radiusStep;
                    color += kernel[k] * sampler.fetchBilinear(r1, r2);
                }

                // Alpha correction
                if(color.a > 1.0f / 256.0f)                     // Really 1 / 255 but GPU works with floats all the time, therefore to avoid counting errors a bigger value is required
                {
                    // Scaling every channel by a^p / a sets alpha to a^p and scales rgb by the
                    // same factor. For example, a = 0.25 and p = 0.5 give a ratio of 2 and an
                    // alpha of 0.5.
                    var ratio = Mathf.Pow(color.a, alphaCorrectionCurvePower) / color.a;
                    color *= ratio;
                }
                else
                    color.a = 0.0f;

                // Row-major offset into the full texture, shifted to this thread's quadrant.
                dstTexels[(j + y0) * stride + i + x0] = color;

                u += invWidth;
            }
            v += invHeight;
        }
    }

    #endregion

    #region Thread params

    /// <summary>
    /// Bundles a worker's arguments, because Thread.Start passes a single object.
    /// </summary>
    private struct ThreadParams
    {
        public Sampler      sampler;
        public int          x0;
        public int          y0;
        public int          width;
        public int          height;
        public Color[]      dstTexels;
        public int          stride;
        public int          sampleCount;
        public float        minRadiusFactor;
        public float        maxAngle;

        public ThreadParams(Sampler sampler, int x0, int y0, int width, int height, Color[] dstTexels, int stride, int sampleCount, float minRadiusFactor, float maxAngle)
        {
            this.sampler    = sampler;
            this.x0         = x0;
            this.y0         = y0;
            this.width      = width;
            this.height     = height;
            this.dstTexels  = dstTexels;
            this.stride     = stride;
            this.sampleCount = sampleCount;
            this.minRadiusFactor = minRadiusFactor;
            this.maxAngle = maxAngle;
        }
    }

    #endregion

    #region Sampler

    /// <summary>
    /// Bilinear reader over one rectangle of a larger texel array, addressed as baseOffset + row ×
    /// stride + column.
    /// </summary>
    private class Sampler
    {
        private readonly Color[]    _texels;
        private readonly int        _widthMinusOne;
        private readonly int        _heightMinusOne;
        private readonly float      _fWidth;
        private readonly float      _fHeight;
        private readonly int        _baseOffset;
        private readonly int        _stride;

        private readonly Color      _emptyColor = new Color(0, 0, 0, 0);

        public Sampler(Color[] texels, int width, int height, int baseOffset, int stride)
        {
            _texels         = texels;
            _widthMinusOne  = width  - 1;
            _heightMinusOne = height - 1;
            _fWidth         = width;
            _fHeight        = height;
            _baseOffset     = baseOffset;
            _stride         = stride;
        }

        /// <summary>
        /// Maps u and v in [0, 1] to texel space, with texel centres at integer plus 0.5. A lookup
        /// whose lower-left texel falls outside [0, size - 2] returns transparent black, so the arc
        /// fades out instead of reading neighbouring quadrants. Values between -1 and 0 truncate to
        /// 0, and Color.Lerp clamps the negative fraction, so the edge texel is used.
        /// </summary>
        public Color fetchBilinear(float u, float v)
        {
            var x = u * _fWidth  - 0.5f;
            var y = v * _fHeight - 0.5f;

            var ix = (int) x;
            var iy = (int) y;

            if(ix >= 0 && ix < _widthMinusOne && iy >= 0 && iy < _heightMinusOne)
            {
                var rx = x - ix;
                var ry = y - iy;
                var offset = _baseOffset + iy * _stride + ix;
                var offset2 = offset + _stride;

                var c0 = Color.Lerp(_texels[offset], _texels[offset + 1], rx);
                var c1 = Color.Lerp(_texels[offset2], _texels[offset2 + 1], rx);

                return Color.Lerp(c0, c1, ry);
            }
            else
                return _emptyColor;
        }
    }

    #endregion
}
