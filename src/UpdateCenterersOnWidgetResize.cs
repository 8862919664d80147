/*
 * Tells an UIAutoCenterChildrens, the one assigned or one found through GetFirstParentByType, to
 * run Execute again when this object's UIWidget changes size. updateMode sets how many size
 * changes are passed on before this component disables itself.
 */
using System;
using UnityEngine;

/// <summary>
/// просит выравниватели детей обновиться при ресайзе виджета
/// </summary>
public class UpdateCenterersOnWidgetResize : MonoBehaviour
{
	public enum UpdateMode
	{
		/// <summary>
		/// только перед первым рендером
		/// </summary>
		OnlyFirst,

		/// <summary>
		/// перед первым рендером и при повторном изменении размера
		/// </summary>
		FirstAndOnce,
		
		/// <summary>
		/// на каждом апдейте проверяем размер
		/// </summary>
		Always
	}

	[SerializeField]
	private UIAutoCenterChildrens centerer;
	private UIAutoCenterChildrens Centerer
	{
		get
		{
			if (centerer == null)
			{
				centerer = gameObject.GetFirstParentByType<UIAutoCenterChildrens>();
			}
			return centerer;
		}
	}

	[SerializeField]
	private UpdateMode updateMode = UpdateMode.FirstAndOnce;
	
	private UIWidget widget;
	protected UIWidget Widget
	{
		get 
		{
			if (widget == null)
			{
				widget = GetComponent<UIWidget>();
			}
			return widget;
		}
	}

	private bool firstUpdate = true;

	private Vector2 prevFrameSize = Vector2.zero;

	private void Update()
	{
		if (enabled == false || Widget == null || Centerer == null)
			return;

		// prevFrameSize starts at zero, so the first Update with a non-zero widget counts as a
		// change.
		if (prevFrameSize.x.Equals(Widget.width)
			&& prevFrameSize.y.Equals(Widget.height))
		{
			return;
		}

		prevFrameSize.x = Widget.width;
		prevFrameSize.y = Widget.height;

		// OnlyFirst runs the centerer on the first size change and disables this component at
		// once.
		if (updateMode == UpdateMode.OnlyFirst && firstUpdate)
		{
			UpdateDisableAndDestroy();
		}
		else if (updateMode == UpdateMode.FirstAndOnce)
		{
			// FirstAndOnce runs on the first change and again on the second, and it disables this
			// component after the second.
			if (firstUpdate)
			{
				Centerer.Execute();
			}
			else
			{
				UpdateDisableAndDestroy();
			}
		}
		else if (updateMode == UpdateMode.Always)
		{
			Centerer.Execute();
		}

		firstUpdate = false;
	}

	private void UpdateDisableAndDestroy()
	{
		Centerer.Execute();
		enabled = false;		
	}
}
