/*
 * Read-only lookups into the drift configuration held by the injected settings. Each returns null
 * when the config or the collection being searched is missing.
 */
using EVTELIX.Network.Thrift.Model;
using System.Linq;

public class DriftManager
{
  #region Dependencies

  [Inject] protected EVTELIX.Settings settings;

  #endregion

  public DriftConfig DriftConfig { get { return settings.DriftConfig; } }

  /// Shortcut
  public DriftRaceConfig RaceConfig { get { return DriftConfig == null ? null : DriftConfig.DriftRaceConfig; } } 

  public DriftScene GetScene(RaceTrack raceTrack)
  {
    var allScenes = DriftConfig != null ? DriftConfig.Scenes : null;
    // When no track matches, FirstOrDefault yields a default pair, and the result is that pair's
    // default Value.
    return allScenes != null 
            ? allScenes.FirstOrDefault(p => p.Key.RaceTrack == raceTrack).Value
            : null;
  }

  /// Shortcut
  public DriftRaceBonusPoint GetBonusPoint(DriftScene scene, DriftRacePointId bonusPointId)
  {
    // scene must not be null; Find returns the first point with a matching Id, or the default when
    // none matches.
    return scene.BonusPoints == null ? null 
            : scene.BonusPoints.Find( (p) => { return p.Id == bonusPointId; });
  }
  /// Shortcut
  public DriftRaceCarPoint GetCarStartPoint(DriftScene scene, DriftRacePointId carStartPointId)
  {
    return scene.CarStartPoints == null ? null 
            : scene.CarStartPoints.Find( (p) => { return p.Id == carStartPointId; });
  }
}
