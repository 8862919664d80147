/*
 * Draws a suspension slider whose movable part covers only the available range inside a track that
 * spans the full range, and places a mark at the stock value. Awake caches the track width. Init
 * stores the ranges and fills the texts. ResizeSlider then sets the slider's offsets in proportion
 * and calls RepositionStock. ResizeSlider therefore depends on Awake and Init having run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class TuningSliderSuspension : MonoBehaviour
{
    [SerializeField]
    private Text label;
    [SerializeField]
    private Slider slider;
    [SerializeField]
    private Text minTxt;
	[SerializeField]
    private Text stockTxt;
	[SerializeField]
    private Text maxTxt;
	[SerializeField]
    private RectTransform stockMark;
    [SerializeField]
    private bool debug;

    private RectTransform sliderRect;
    private float sliderParentWidth;

    private int min;
    private int max;
    private int availableMin;
    private int availableMax;
    private int stock;

    private bool init;

    private void Awake()
    {
        this.sliderParentWidth = this.slider.transform.parent.GetComponent<RectTransform>().rect.size.x;
        this.sliderRect = slider.GetComponent<RectTransform>();
    }

	private void Update()
    {
        if (this.init)
        {
        }
	}

    public void Init(string text, int min, int max, int availableMin, int availableMax, int stock)
	{
		// The full range is widened to include the available range, so the left and right interval
		// counts in ResizeSlider are never negative.
		if (availableMin < min)
			min = availableMin;

		if (availableMax > max)
			max = availableMax;

		this.label.text = text;
       	this.min = min;
        this.max = max;
		this.stock = stock;
		this.availableMin = availableMin;
		this.availableMax = availableMax;

		this.minTxt.text = availableMin.ToString();
		this.maxTxt.text = availableMax.ToString();
		this.stockTxt.text = stock.ToString();
	}

	public void ResizeSlider()
	{
        this.init = true;
		int intervalCount = this.max - this.min;
		// Example: range 0–15000, available 6000–10000 and a 300 px track give 0.02 px per unit, a
		// 120 px left inset and a 100 px right inset, so the slider itself spans 80 px.
		float unitWidth = this.sliderParentWidth / intervalCount;

		int leftIntervals = this.availableMin - this.min;
		int rightIntervals = this.max - this.availableMax;

		var size = this.sliderRect.offsetMin;
		var pos = this.sliderRect.offsetMax;
		size.x = unitWidth * leftIntervals;
		pos.x = -unitWidth * rightIntervals;

		this.sliderRect.offsetMin = size;
		this.sliderRect.offsetMax = pos;
        this.RepositionStock();
	}

    public void RepositionStock()
	{
        // The layout is rebuilt first so that sliderRect.rect reflects the offsets that
        // ResizeSlider just set.
        LayoutRebuilder.ForceRebuildLayoutImmediate(base.gameObject.GetComponent<RectTransform>());

        var pos = this.stockMark.anchoredPosition;
		var width = this.sliderRect.rect.width;

		// The stock value's share of the available range is mapped onto the slider width. With
		// width 80, available 6000–10000 and stock 8000, this gives 80 / 4000 × 2000 = 40. The
		// mark's width is then subtracted, and the result is clamped to 0..width.
		pos.x = width / (this.availableMax - this.availableMin) * (stock - this.availableMin);
		pos.x = Mathf.Clamp(pos.x - this.stockMark.rect.width, 0, width);
		this.stockMark.anchoredPosition = pos;
	}
}
