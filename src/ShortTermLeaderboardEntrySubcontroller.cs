/*
 * Fills one leaderboard row from a LeaderboardEntry. For a null entry, Init shows only the miss
 * placeholder; otherwise it turns every row widget on, picks the background and writes rank, name,
 * country, car and time. ApplyTeamLogo draws the team logo from a pool of child layer objects kept
 * in layers, and it grows that pool through GetLayerGO. SetupTexture then places and tints each
 * layer. The first layer sets globalScale and every later layer uses it, so layers must be set up
 * in index order. The injected settings supply the current profile id and the car table.
 */
using System.Collections.Generic;
using UnityEngine;
using EVTELIX;
using EVTELIX.Network.Thrift.Model;

public class ShortTermLeaderboardEntrySubcontroller : MonoBehaviour
{
  [Inject]
  TeamLogoLibrary teamLogoLibrary;
  [Inject]
  EVTELIX.Settings settings;

  [SerializeField]
  GameObject backgroundGO;
  [SerializeField]
  GameObject backgroundPlayerGO;

  [SerializeField]
  UILabel rankLabel;
  [SerializeField]
  UISprite teamLogoSprite;
  [SerializeField]
  UISprite countrySprite;
  [SerializeField]
  GameObject profileIconGO;
  [SerializeField]
  GameObject profileIconLockedGO;
  [SerializeField]
  UILabel nameLabel;

  [SerializeField]
  UISprite carClassTierSprite;
  [SerializeField]
  UILabel carModelNameLabel;

  [SerializeField]
  UILabel timeLabel;
  [SerializeField]
  GameObject missGO;

  /// <summary>
  /// Pool of logo layer objects that GetLayerGO creates on demand. It never shrinks; ApplyTeamLogo
  /// deactivates all entries and then reactivates only those the current logo uses.
  /// </summary>
  readonly List<GameObject> layers = new List<GameObject>(0);
  /// <summary>
  /// Ratio of the logo sprite height to the first layer's texture height. ApplyTeamLogo resets it
  /// to 1 for each logo.
  /// </summary>
  float globalScale = 1;

  public void Init(LeaderboardEntry entry, int bestTimeMs, Color rankColor)
  {
    // A null entry hides the backgrounds and all data widgets so only missGO shows.
    // profileIconLockedGO is left as it was on this path.
    if (entry == null)
    {
      missGO.SetActive(true);

      if (backgroundGO != null)
        backgroundGO.SetActive(false);
      if (backgroundPlayerGO != null)
        backgroundPlayerGO.SetActive(false);
      rankLabel.gameObject.SetActive(false);
      teamLogoSprite.gameObject.SetActive(false);
      countrySprite.gameObject.SetActive(false);
      profileIconGO.SetActive(false);
      nameLabel.gameObject.SetActive(false);
      carClassTierSprite.gameObject.SetActive(false);
      carModelNameLabel.gameObject.SetActive(false);
      timeLabel.gameObject.SetActive(false);
    }
    else
    {
      missGO.SetActive(false);

      rankLabel.gameObject.SetActive(true);
      teamLogoSprite.gameObject.SetActive(true);
      countrySprite.gameObject.SetActive(true);
      profileIconGO.SetActive(true);
      profileIconLockedGO.SetActive(entry.HiddenProfile);
      nameLabel.gameObject.SetActive(true);
      carClassTierSprite.gameObject.SetActive(true);
      carModelNameLabel.gameObject.SetActive(true);
      timeLabel.gameObject.SetActive(true);

      // Injection runs only on the non-null path, and it must precede the reads of settings and
      // teamLogoLibrary below.
      DependencyInjector.Inject(this);

      var listItem = GetComponent<UListItemBehaviour>();
      if (entry.UserId == settings.Profile.Id)
      {
        if (backgroundGO != null)
          backgroundGO.SetActive(false);
        if (backgroundPlayerGO != null)
          backgroundPlayerGO.SetActive(true);
      }
      else
      {
        // The player's own row always gets the player background. Other rows alternate by list
        // index: indexes 0, 2 and 4 hide backgroundGO, while 1 and 3 show it. This needs a
        // UListItemBehaviour on the same object.
        var evenStyle = listItem.Item.Index == 0 || listItem.Item.Index % 2 == 0;
        if (backgroundGO != null)
          backgroundGO.SetActive(!evenStyle);
        if (backgroundPlayerGO != null)
          backgroundPlayerGO.SetActive(false);
      }

      rankLabel.text = entry.Rank.ToString("0");
      rankLabel.color = rankColor;
      ApplyTeamLogo(teamLogoLibrary.LoadTeamLogo(entry.TeamLogo));
      countrySprite.spriteName = "country_" + entry.CountryId;
      nameLabel.text = entry.Name.ToUpper();

      // Looks up the car definition in the injected car table by the entry's CarId.
      var car = settings.Cars[entry.CarId];
      carClassTierSprite.spriteName = car.CarClassTier.GetIconName();
      carModelNameLabel.text = car.ModelName;

      var timeMillis = entry.TimeInMillis;
      // Example: with bestTimeMs 61234 and TimeInMillis 62500, overhead is 1266, so the label
      // starts with a red "+1.266" (NGUI color markup) followed by the localized time. Rank 1 or a
      // zero overhead gives no prefix.
      var overhead = timeMillis - bestTimeMs;
      timeLabel.text = (entry.Rank > 1 && overhead != 0 ? "[e60000]+" + (overhead / 1000.0f).ToString("0.000") + "[-]  " : string.Empty) +
        (timeMillis / 1000.0f).ToLocalizedSec(3, true);
    }
  }

  void ApplyTeamLogo(TeamLogoTextured logo)
  {
    // Hides every pooled layer first so a logo with fewer layers than the last one leaves nothing
    // behind.
    foreach (var layer in layers)
    {
      layer.SetActive(false);
    }
    if (logo != null && logo.layers.Count > 0)
    {
      // Clears the sprite so only the layer textures show. With no layers, the default icon sprite
      // is used instead.
      teamLogoSprite.spriteName = string.Empty;
      int i = 0;
      globalScale = 1;
      foreach (var layer in logo.layers)
      {
        var layerGO = GetLayerGO(i);
        layerGO.SetActive(true);
        // SetupTexture multiplies the current localScale, so the transform state left by this call
        // is the base its scale builds on.
        layerGO.ResetTransform(teamLogoSprite.transform);
        SetupTexture(i, layerGO, layer);
        i++;
      }
    }
    else
    {
      teamLogoSprite.spriteName = "Icon-Default";
    }
  }

  GameObject GetLayerGO(int index)
  {
    // Layers are requested with consecutive indexes, so a missing index adds exactly one new
    // object to the pool.
    if (layers.Count > index)
    {
      return layers[index];
    }

    // The new object takes this object's Unity layer so it renders together with the rest of the
    // row.
    var t = new GameObject();
    t.name = "layer" + index;
    t.layer = gameObject.layer;
    layers.Add(t);
    return t;
  }

  void SetupTexture(int index, GameObject go, TeamLogoTexturedLayer layer)
  {
    // Example: a sprite height of 128 and a first texture height of 256 give globalScale 0.5,
    // which then scales every layer. If the first texture is null, globalScale stays 1.
    if (index == 0 && layer.texture != null)
    {
      globalScale = (float)teamLogoSprite.height / layer.texture.height;
    }
    var decalLayer = layer.decalLayer;
    go.transform.localPosition = new Vector3((float)decalLayer.X, (float)decalLayer.Y, 0);
    go.transform.localRotation = Quaternion.AngleAxis((float)decalLayer.Angle, Vector3.forward);
    go.transform.localScale = go.transform.localScale * (float)decalLayer.Scale * globalScale;
    var texture = go.GetComponent<UITexture>() ?? go.AddComponent<UITexture>();
    // Stacks layers above the sprite: layer 0 draws at the sprite depth + 1 and layer 2 at + 3.
    texture.depth = teamLogoSprite.depth + index + 1;
    var tempColorValue = decalLayer.Color.ToColor(false);
    // Alpha is forced to 1 whatever the decal color holds.
    tempColorValue.a = 1;
    texture.color = tempColorValue;
    // With a null texture, a reused layer keeps its previous mainTexture and size.
    if (layer.texture != null)
    {
      texture.mainTexture = layer.texture;
      texture.width = layer.texture.width;
      texture.height = layer.texture.height;
    }
    texture.flip = decalLayer.Flipped ? UITexture.Flip.Horizontally : UITexture.Flip.Nothing;
  }
}
