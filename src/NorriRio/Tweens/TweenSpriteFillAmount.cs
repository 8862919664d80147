/*
 * Tweens a UISprite's fillAmount. OnUpdate blends from and to linearly by the tween factor, so
 * going from 0 to 1 at factor 0.25 gives 0.25. Begin starts from the sprite's current fill. A
 * duration of zero or less jumps straight to the end value and disables the component.
 */
using UnityEngine;

namespace NorriRio.Tweens
{
    public class TweenSpriteFillAmount : UITweener
    {
        public float from;
        public float to;

        private UISprite sprite;

        private UISprite Sprite
        {
            get
            {
                if (sprite == null) sprite = GetComponent<UISprite>();
                return sprite;
            }
        }

        public float Value
        {
            get { return Sprite.fillAmount; }
            set { Sprite.fillAmount = value; }
        }

        protected override void OnUpdate(float factor, bool isFinished)
        {
            Value = from * (1f - factor) + to * factor;
        }

        public static TweenSpriteFillAmount Begin(GameObject go, float duration, float fillAmount)
        {
            var comp = UITweener.Begin<TweenSpriteFillAmount>(go, duration);
            comp.from = comp.Value;
            comp.to = fillAmount;

            if (duration <= 0f)
            {
                comp.Sample(1f, true);
                comp.enabled = false;
            }

            return comp;
        }
    }
}
