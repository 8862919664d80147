/*
 * Each frame while the view model is initialized and shown, compares the widget's color with last
 * frame's and passes any change to the paint view model.
 */
using UnityEngine;

public class CustomPaintColorMessager : QuickGettersMonoBehaviour
{
	private VMCustomPaint vmCustomPaint;

	private Color? prevFrameColor;

	private Color CurrentColor => Widget.color;

	private void Update()
	{
		if (ViewModel.Initialized && ViewModel.Shown)
		{
			// After Reset the stored color is null, so the first frame only records the color and
			// reports nothing.
			if (prevFrameColor.HasValue && !prevFrameColor.Value.Equals(CurrentColor))
			{
				if (vmCustomPaint == null)
				{
					vmCustomPaint = (VMCustomPaint)ViewModel;
				}
				vmCustomPaint.OnSelectedColorChange(CurrentColor);
			}
			prevFrameColor = CurrentColor;
		}
	}

	public void Reset()
	{
		prevFrameColor = null;
	}
}
