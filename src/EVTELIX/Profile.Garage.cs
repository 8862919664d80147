using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// What the garage and the car list read of the profile: the cars' likes and ratings, the
	/// license, and the hints the garage shows once.
	/// </summary>
	public partial class Profile
	{
		public bool UpgradesTutorialCompleted
		{
			get { return Thrift.UpgradesTutorialCompleted; }
			set { Thrift.UpgradesTutorialCompleted = value; }
		}

		public bool CustomizationTooltipShown
		{
			get { return Thrift.CustomizationTooltipShown; }
			set { Thrift.CustomizationTooltipShown = value; }
		}

		/// <summary>
		/// The profile is linked to the player's Game Center account.
		/// </summary>
		public bool IsConnectedToGameCenter
		{
			get { return Thrift.ConnectedToGameCenter; }
			set { Thrift.ConnectedToGameCenter = value; }
		}

		/// <summary>
		/// The highest car class level the player's license allows.
		/// </summary>
		public CarClassLevel CarClassLevel
		{
			get { return (CarClassLevel)Thrift.License; }
		}

		/// <summary>
		/// The class and tier of the highest car class level the license allows (CarClassLevel).
		/// </summary>
		public CarClassTier HighestUnlockedCarClass
		{
			get { return CarClassLevel.ToClassTierKeysList().LastOrDefault(); }
		}

		/// <summary>
		/// The car list's tooltip on the test drive has been shown; kept for the session.
		/// </summary>
		public bool TestDriveIntroduced { get; set; }

		/// <summary>
		/// Set while the car dealer may not be entered from the car list (a tutorial holds the
		/// player in the garage); kept for the session.
		/// </summary>
		public bool CarDealerLocked { get; set; }

		/// <summary>
		/// The tuning atelier's rims are open to the player; the garage then tells it once, and
		/// marks TECRimsUnlockTickerShown. Kept for the session.
		/// </summary>
		public bool TECRimsUnlocked { get; set; }

		public bool TECRimsUnlockTickerShown { get; set; }

		/// <summary>
		/// The owned cars in the order the car list shows them: the current car first, then the
		/// others as they were bought.
		/// </summary>
		public IEnumerable<PlayerCars.PlayerCar> PlayerCarsByPreference
		{
			get
			{
				PlayerCars.PlayerCar current = PlayerCars.CurrentCar;
				return PlayerCars.Where(c => c == current).Concat(PlayerCars.Where(c => c != current));
			}
		}

		/// <summary>
		/// How many likes other players gave this car.
		/// </summary>
		public int GetLikes(PlayerCars.PlayerCar car)
		{
			int likes;
			return Thrift.PlayerCarLikes != null && Thrift.PlayerCarLikes.TryGetValue(car.Id, out likes) ? likes : 0;
		}

		/// <summary>
		/// The player's racer rating in the class level of the car. The leagues' bounds are the
		/// server's and come with the ratings it sends (LeagueLevelRating); the profile's own
		/// rating is shown within the first league level.
		/// </summary>
		public LeagueLevelRating GetRating(PlayerCars.PlayerCar car)
		{
			int rating = 0;
			Dictionary<CarClass, CarClassLevel> levels;
			if (RacerRating != null && network_commonConstants.CAR_CLASS_LEVELS.TryGetValue(car.Tier, out levels) && levels.ContainsKey(car.Class))
				RacerRating.TryGetValue(levels[car.Class], out rating);
			LeagueLevelRating result = LeagueLevelRating.Initial();
			result.Rating = rating;
			result.RankString = rating.ToString();
			return result;
		}
	}
}
