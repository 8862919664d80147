/*
 * Holds the logo Image that CarSeriesTile sets for each running-line brand.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent( typeof( RectTransform ) )]
public class RunningBrand : MonoBehaviour
{
    [SerializeField]
    public Image brandImage;
}
