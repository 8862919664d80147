/*
 * An empty screen controller subclass with no members of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class XmasEventIntroScreen : ScreenController
{
}
