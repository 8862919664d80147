using System;
using System.Collections.Generic;
using UnityEngine;

namespace NorriRio
{
	/// <summary>
	/// One show/hide animation of a view: Play runs it forward (show) or backward (hide) and tells
	/// the listener once when it is done. Subclasses animate in DoPlay and call InvokeOnFinished.
	/// </summary>
	public abstract class N2OAnimationAbstract : MonoBehaviour
	{
		private Action onFinished;
		private UIPanel panel;

		public bool Playing { get; protected set; }

		protected UIPanel Panel
		{
			get
			{
				if (panel == null)
					panel = GetComponent<UIPanel>();
				return panel;
			}
		}

		public void Play(bool forward = true, Action onFinished = null)
		{
			this.onFinished = onFinished;
			DoPlay(forward);
		}

		public void Stop()
		{
			DoStop();
		}

		protected abstract void DoPlay(bool forward = true);

		protected abstract void DoStop();

		protected void InvokeOnFinished()
		{
			Action callback = onFinished;
			onFinished = null;
			if (callback != null)
				callback();
		}

		/// <summary>
		/// Plays the animations of the children; onAllFinished runs once the last one is done, or
		/// at once when there are none.
		/// </summary>
		protected void PlayChildren(bool forward, Action<N2OAnimationAbstract> onAllFinished)
		{
			var children = new List<N2OAnimationAbstract>();
			foreach (N2OAnimationAbstract animation in GetComponentsInChildren<N2OAnimationAbstract>())
			{
				if (animation != this)
					children.Add(animation);
			}
			int left = children.Count;
			if (left == 0)
			{
				onAllFinished(this);
				return;
			}
			foreach (N2OAnimationAbstract child in children)
			{
				child.Play(forward, () =>
				{
					left--;
					if (left == 0)
						onAllFinished(this);
				});
			}
		}
	}
}
