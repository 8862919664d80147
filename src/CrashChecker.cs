/*
 * Invokes the onCrash delegate whenever any trigger collider is entered.
 */
using System;
using UnityEngine;

public class CrashChecker : MonoBehaviour
{
	public Action onCrash;

	private void OnTriggerEnter()
	{
		onCrash();
	}
}
