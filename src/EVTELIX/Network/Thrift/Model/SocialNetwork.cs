namespace EVTELIX.Network.Thrift.Model {
  /// <summary>The social pages the game asks the player to like or follow.</summary>
  public enum SocialNetwork {
    FACEBOOK = 0,
    TWITTER = 1,
    YOUTUBE = 2,
    NN_COMMUNITY = 3,
    INSTAGRAM = 4,
  }
}
