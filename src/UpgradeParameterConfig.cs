/*
 * Groups one parameter row's name, value and indicator widgets, in absolute and relative form, for
 * Inspector setup.
 */
using System;
using UnityEngine;

[Serializable]
public class UpgradeParameterConfig
{
	public UILabel NameAbsoluteLabel;

	public UILabel ValueAbsoluteLabel;

	public UILabel NameRelativeLabel;

	public UILabel ValueRelativeLabel;

	public UISprite ArrowSprite;

	public UISprite EqualSprite;
}
