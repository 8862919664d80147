// Stand-in for the NGUI plug-in: UITexture, a widget showing a whole texture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    [SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);
    [SerializeField] Texture mTexture;
    [SerializeField] Shader mShader;

    public override Texture mainTexture
    {
        get { return mTexture != null ? mTexture : material != null ? material.mainTexture : null; }
        set { if (mTexture != value) { mTexture = value; MarkAsChanged(); } }
    }

    public Shader shader { get { return mShader; } set { mShader = value; MarkAsChanged(); } }

    /// <summary>The part of the texture shown, in 0..1 texture coordinates.</summary>
    public Rect uvRect { get { return mRect; } set { if (mRect != value) { mRect = value; MarkAsChanged(); } } }

    /// <summary>Takes the texture's size.</summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        Texture tex = mainTexture;
        if (tex != null) SetDimensions(Mathf.RoundToInt(tex.width * mRect.width), Mathf.RoundToInt(tex.height * mRect.height));
    }
}
