/*
 * Reveals a UI Text one character at a time: Init takes the text as the target, Update advances
 * the index on unscaled time, and UpdateText rebuilds the text with the unrevealed rest wrapped in
 * transparent color. Any input, or Stop, jumps to the full text and fires the callback once.
 * Rich-text tags and {...} blocks are skipped instead of typed, and the tag the cursor is inside
 * is closed in the output so the markup stays balanced.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Typewriter : IAnimation
{
	/// <summary>
	/// Character range between the '&gt;' of an opening tag and the '&lt;' of its closing tag.
	/// </summary>
	private class Tag
	{
		public int ContentStart;
		public int ContentEnd;
	}

	private const string transparentHex = "#0000";

	[SerializeField]
	private int charsPerSecond = 30;

	[SerializeField]
	private string animationName;

	[SerializeField]
	private Text text;

	private float prevFrameDelta = -1f;

	[SerializeField]
	public bool playOnStart;

	private string targetText;

	private List<Tag> tags;

	/// <summary>
	/// Index of the character being revealed; -1 means idle.
	/// </summary>
	private int index = -1;

	private float nextChar = -1f;

	private Action callback;

	public Text Text => text;

	public int CharsPerSecond => charsPerSecond;

	public override string AnimationName => animationName;

	public void Init(string text)
	{
		// Only sets the text; Play later reads it as the target.
		this.text.text = text;
	}

	private void Start()
	{
		if (text == null)
		{
			text = GetComponent<Text>();
		}
		if (playOnStart)
		{
			Play();
		}
	}

	public override void Play(Action callback = null)
	{
		this.callback = callback;
		Init();
		UpdateText();
	}

	public override void Stop()
	{
		if (index != -1)
		{
			Finish();
		}
	}

	private void Finish()
	{
		index = -1;
		text.text = targetText;
		callback.Fire();
		callback = null;
	}

	private void Init()
	{
		targetText = text.text.FixOldTags();
		tags = FindTags(targetText);
		index = 0;
		prevFrameDelta = -1f;
	}

	private void Update()
	{
		if (index != -1)
		{
			// Any input ends the animation right away by showing the whole text.
			if (InputWrapper.anyInput)
			{
				Stop();
			}
			else if (!(nextChar > Time.unscaledTime))
			{
				prevFrameDelta = nextChar - Time.unscaledTime;
				index++;
				// Past the last character the full target text is shown and the callback fires.
				if (index == targetText.Length)
				{
					Finish();
				}
				else
				{
					UpdateText();
				}
			}
		}
	}

	private void UpdateText()
	{
		int indexBeforeSkip = index;
		// Jumps over a {...} block and then a <...> tag, landing on the first character after
		// them.
		index = SkipTechnicalStrs(index, targetText);
		if (index >= targetText.Length)
		{
			Finish();
			return;
		}
		text.text = BuildRichText(index, targetText, tags);
		float delay = 1f / charsPerSecond;
		char c = targetText[index];
		// Sentence ends, line breaks and skipped {...} blocks wait four times longer, e.g. at 30
		// chars/s about 0.133 s instead of 0.033 s.
		if (c == '.' || c == '\n' || c == '!' || c == '?' || targetText[indexBeforeSkip] == '{')
		{
			delay *= 4f;
		}
		nextChar = Time.unscaledTime + delay;
		if (prevFrameDelta > 0f)
		{
			nextChar -= prevFrameDelta;
		}
	}

	public static string WrapTransparent(string text)
	{
		// Unrevealed text keeps its layout space but is drawn invisible.
		return "<color=" + transparentHex + ">" + text + "</color>";
	}

	private List<Tag> FindTags(string str)
	{
		List<Tag> list = new List<Tag>();
		// Index of the '>' ending the open tag, or -1 when no tag is open; tags are paired in
		// order, not nested.
		int openEnd = -1;
		for (int i = 0; i < str.Length; i++)
		{
			if (str[i] != '<')
			{
				continue;
			}
			int tagEnd = SkipWhile(str, i, '<', '>');
			if (openEnd == -1)
			{
				openEnd = tagEnd;
				continue;
			}
			// E.g. "a<b>xy</b>" gives ContentStart 3 and ContentEnd 5, the positions of '>' and
			// 'y'.
			list.Add(new Tag
			{
				ContentStart = openEnd,
				ContentEnd = i - 1
			});
			openEnd = -1;
			i = tagEnd;
		}
		return list;
	}

	private string BuildRichText(int startIndex, string str, List<Tag> tags)
	{
		// Keeps characters up to and including startIndex as visible.
		string richText = str.Substring(0, Mathf.Clamp(startIndex + 1, 0, str.Length - 1));
		Tag tag = null;
		foreach (Tag candidate in tags)
		{
			// Matches a tag whose content the cursor is inside; if several match, the last one
			// wins.
			if (startIndex > candidate.ContentStart && startIndex - 1 < candidate.ContentEnd)
			{
				tag = candidate;
			}
		}
		int restStart = startIndex + 1;
		if (tag != null)
		{
			// The tag's remaining content is hidden and its closing tag added, e.g. at index 4 of
			// "a<b>xy</b>z" this gives "a<b>x", hidden "y", "</b>", then hidden "z".
			string content = str.Substring(startIndex + 1, tag.ContentEnd - startIndex);
			richText += WrapTransparent(content);
			int tagEnd = SkipWhile(str, tag.ContentEnd + 1, '<', '>');
			string closingTag = str.Substring(tag.ContentEnd + 1, tagEnd - tag.ContentEnd);
			richText += closingTag;
			restStart = tagEnd + 1;
		}
		if (restStart >= str.Length || startIndex >= str.Length)
		{
			// With nothing left to hide, the plain string is returned unless a closing tag had to
			// be added.
			return (tag != null) ? richText : str;
		}
		string rest = str.Substring(Mathf.Clamp(restStart, 0, str.Length - 1));
		return richText + WrapTransparent(rest);
	}

	private int SkipWhile(string str, int i, char beginKey, char endKey)
	{
		// Returns i unchanged unless a block begins at i; otherwise it returns the index of
		// endKey, or the last index if none follows.
		if (i >= str.Length || str[i] != beginKey)
		{
			return i;
		}
		do
		{
			i++;
		}
		while (i < str.Length - 1 && str[i] != endKey);
		return i;
	}

	private int SkipTechnicalStrs(int index, string str)
	{
		int skipEnd = SkipWhile(str, index, '{', '}');
		if (index != skipEnd)
		{
			index = skipEnd + 1;
		}
		skipEnd = SkipWhile(str, index, '<', '>');
		if (index != skipEnd)
		{
			index = skipEnd + 1;
		}
		return index;
	}
}
