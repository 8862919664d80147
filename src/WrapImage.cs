/*
 * Hides the glyphs of each configured key text in a UI Text mesh and places that entry's Image
 * over where the key was drawn. ModifyMesh finds the first occurrence of each key, records its
 * glyph bounds and alpha, and removes its vertices from the mesh. The next Update applies the
 * recorded bounds to the images once and then clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[ExecuteInEditMode]
public class WrapImage : BaseMeshEffect
{
	[Serializable]
	public class Entry
	{
		public string key;

		public Image target;

		public float additionalScale = 1f;
	}

	private struct AlphaBounds
	{
		public Bounds b;

		public float alpha;
	}

	[SerializeField]
	private List<Entry> keys;

	/// <summary>
	/// Filled by ModifyMesh and consumed by the next Update.
	/// </summary>
	private Dictionary<Entry, AlphaBounds> bounds;

	public List<Entry> Keys => keys;

	public override void ModifyMesh(VertexHelper vh)
	{
		Text text = base.graphic as Text;
		if (string.IsNullOrEmpty(text.text))
		{
			return;
		}
		List<UIVertex> list = new List<UIVertex>();
		vh.GetUIVertexStream(list);
		// Copy from which key vertices are removed while the original list stays intact for
		// indexing.
		List<UIVertex> verts = list.ToList();
		bounds = new Dictionary<Entry, AlphaBounds>();
		foreach (Entry key in keys)
		{
			if (!text.text.Contains(key.key))
			{
				// Absent keys get zero alpha, so their image is hidden.
				bounds[key] = new AlphaBounds
				{
					alpha = 0f
				};
				continue;
			}
			int keyStart = text.text.IndexOf(key.key);
			bounds[key] = CalcKeyBounds(list, key.key, keyStart);
			// Character k maps to triangle-stream vertices 6k to 6k+5, one quad per character.
			for (int i = keyStart * 6; i < (keyStart + key.key.Length) * 6 && i < list.Count; i++)
			{
				UIVertex item = list[i];
				if (verts.Contains(item))
				{
					verts.Remove(item);
				}
				else
				{
					// An equal vertex was already removed, which the warning reports for this key.
					Debug.LogWarning("same key " + key.key);
				}
			}
		}
		vh.Clear();
		vh.AddUIVertexTriangleStream(verts);
	}

	private void Update()
	{
		if (bounds != null)
		{
			ApplyBounds(bounds);
			bounds = null;
		}
	}

	private AlphaBounds CalcKeyBounds(List<UIVertex> verts, string key, int strIndex)
	{
		if (strIndex * 6 + 3 > verts.Count)
		{
			return default(AlphaBounds);
		}
		Vector3 position = verts[strIndex * 6].position;
		Vector3 position2 = verts[strIndex * 6 + 3].position;
		// Starts from the first glyph quad, then grows to include every vertex of the key.
		Bounds bounds = new Bounds((position + position2) / 2f, (position2 - position) / 2f);
		for (int i = strIndex * 6; i < (strIndex + key.Length) * 6 && i < verts.Count; i++)
		{
			bounds.Encapsulate(verts[i].position);
		}
		return new AlphaBounds
		{
			b = bounds,
			alpha = verts[strIndex * 6].color.a
		};
	}

	private void ApplyBounds(Dictionary<Entry, AlphaBounds> bounds)
	{
		foreach (KeyValuePair<Entry, AlphaBounds> bound in bounds)
		{
			Image target = bound.Key.target;
			Bounds b = bound.Value.b;
			// Vertex positions are relative to the text's pivot, but images are anchored at its
			// center; e.g. pivot (0, 1) on a 200x100 rect gives offset (-100, 50).
			float x = (base.graphic.rectTransform.pivot.x - 0.5f) * base.graphic.rectTransform.rect.width;
			float y = (base.graphic.rectTransform.pivot.y - 0.5f) * base.graphic.rectTransform.rect.height;
			Vector3 pivotOffset = new Vector3(x, y, 0f);
			target.rectTransform.SetParent(base.graphic.transform);
			target.rectTransform.pivot = Vector2.one / 2f;
			target.rectTransform.anchorMin = Vector2.one / 2f;
			target.rectTransform.anchorMax = Vector2.one / 2f;
			target.rectTransform.anchoredPosition = b.center + pivotOffset;
			// Native size is set only to read the sprite's aspect ratio.
			target.SetNativeSize();
			Vector2 size = target.rectTransform.rect.size;
			float aspect = size.x / size.y;
			float height = b.size.y;
			// The image's height matches the key's glyph height and its width follows the aspect,
			// e.g. a 64x32 sprite at height 20 gets 40x20, or 60x30 with additionalScale 1.5.
			Vector2 sizeDelta = new Vector2(height * aspect, height);
			target.rectTransform.sizeDelta = sizeDelta * bound.Key.additionalScale;
			Color color = target.color;
			color.a = bound.Value.alpha;
			target.color = color;
		}
	}
}
