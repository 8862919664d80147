/*
 * Sets Targets active and TargetsInverted inactive whenever the Active flag changes, or the
 * reverse when Active is false. Update applies the flag only when it differs from cacheActive.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameObjectActivityAnimationConnector : MonoBehaviour {
    public List<GameObject> Targets = new List<GameObject>();
    public List<GameObject> TargetsInverted = new List<GameObject>();
    public bool Active = true;
    private bool cacheActive = true;

    /// <summary>
    /// If any target starts active, cacheActive is set to false and Active to true, so the first
    /// Update pushes the active state to every list.
    /// </summary>
    void Start() {
        foreach (var target in Targets) {
            if(target.activeSelf) {
                cacheActive = false;
                Active = true;
            }
        }
    }

    void Update() {
        if(cacheActive != Active) {
            foreach (var target in Targets) {
                target.SetActive(Active);
            }
            foreach (var inverted in TargetsInverted) {
                inverted.SetActive(!Active);
            }
            cacheActive = Active;
        }
    }
}
