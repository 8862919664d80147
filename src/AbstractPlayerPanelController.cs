/*
 * Shared base for the result-screen player panels, holding injected services and serialized
 * widgets for rank, car, name, time and logos. Init keeps the ResultStatistics it receives so
 * subclasses can read it.
 */
using EVTELIX;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

public abstract class AbstractPlayerPanelController : AbstractScreenControllerInit<ResultStatistics> {
    [Inject] protected Settings Settings;
    [Inject] protected CarAssetManager CarAssetManager;
    [Inject] protected TeamLogoLibrary TeamLogoLibrary;
    [SerializeField] protected UISprite PlayerRankIcon;
    [SerializeField] protected UILabel PlayerRankLabel;
    [SerializeField] protected UILabel CarNameLabel;
    [SerializeField] protected UILabel CarRankLabel;
    [SerializeField] protected UILabel PlayerName;
    [SerializeField] protected UILabel PlayerTime;
    [SerializeField] protected UITexture CarLogo;
    [SerializeField] protected UISprite ClanLogo;
    [SerializeField] protected UISprite TeamLogo;
    /// <summary>
    /// Null until Init runs, so subclasses should read it only after the panel has been
    /// initialized.
    /// </summary>
    protected ResultStatistics Statistics;

    public override void Init(ResultStatistics data) {
        this.Statistics = data;
    }
}
