/*
 * Each frame, and in edit mode too, tints this object's UIWidget with the pixel of the parent
 * UITexture's image that lies under this object. The sample is taken only when the texture's
 * mainTexture is a Texture2D.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class GetWidgetColorFromTextureInPosition : MonoBehaviour {
    private UITexture texture;
    private UIWidget widget;
    private Rect textureRect = new Rect();

    private UITexture Texture {
        get {
            if (texture == null && transform.parent != null) {
                texture = transform.parent.GetComponent< UITexture >();
            }
            return texture;
        }
    }

    /// <summary>
    /// Rebuilt from CalculateBounds on every read. It turns the center and size into a Rect whose
    /// origin is the minimum corner.
    /// </summary>
    private Rect TextureRect {
        get {
            if (Texture != null) {
                Bounds bounds = Texture.CalculateBounds();
                textureRect.Set(bounds.center.x - bounds.size.x / 2.0f, bounds.center.y - bounds.size.y / 2.0f, bounds.size.x, bounds.size.y);
            }
            return textureRect;
        }
    }

    private UIWidget Widget {
        get {
            if (widget == null) {
                widget = GetComponent< UIWidget >();
            }
            return widget;
        }
    }

    public void Update()
    {
        Vector3 pos = transform.localPosition;
        // Example: bounds center (0, 0) and size (200, 100) with localPosition (50, -25) give a
        // relative position of (0.75, 0.25). On a 256×128 texture the sample is pixel (192, 32).
        // Positions outside the rectangle are clamped to its edges.
        Vector2 relativePos = new Vector2( 
            Mathf.Clamp01( ( pos.x - TextureRect.xMin ) / ( TextureRect.xMax - TextureRect.xMin ) ), 
            Mathf.Clamp01( ( pos.y - TextureRect.yMin ) / ( TextureRect.yMax - TextureRect.yMin ) ) );

        Texture2D texture2D = Texture.mainTexture as Texture2D;
        if (texture2D != null)
        {
            pos.x = texture2D.width  * relativePos.x;
            pos.y = texture2D.height * relativePos.y;

            Color col = texture2D.GetPixel( Mathf.RoundToInt( pos.x ), Mathf.RoundToInt( pos.y ) );
            Widget.color = col;
        }
    }
}
