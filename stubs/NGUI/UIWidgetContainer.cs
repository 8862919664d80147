// Stand-in for the NGUI plug-in: UIWidgetContainer, the base NGUI gives its event-receiving containers.
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour { }
