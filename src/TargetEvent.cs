using System;


/// <summary>
/// Serializable, so reordering members changes stored values.
/// </summary>
[System.Serializable]
internal enum TargetEvent { MAP_SELECTED_EVENT, LAST_RACE_EVENT}
