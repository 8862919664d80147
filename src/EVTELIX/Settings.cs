using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
	/// <summary>
	/// What the game keeps on the device: the stored profiles and the current one, with the stock
	/// cars and prices they are read against. SettingsLoader saves and loads it.
	/// </summary>
	public class Settings
	{
		private readonly List<Profile> profiles = new List<Profile>();
		private Profile profile;

		protected readonly Dictionary<int, Price> prices = new Dictionary<int, Price>();

		public Settings()
		{
			Cars = new Cars();
			Config = new Config();
		}

		/// <summary>
		/// The loader that saved or loaded these settings; Persist writes through it.
		/// </summary>
		public SettingsLoader Loader { get; set; }

		public Cars Cars { get; set; }

		/// <summary>
		/// The server's game config; empty until the server (or the offline mode) fills it.
		/// </summary>
		public Config Config { get; set; }

		public VipConfig VipConfig
		{
			get { return Config.VipConfig; }
		}

		/// <summary>
		/// The road surfaces' details, or null when the config has none.
		/// </summary>
		public SurfaceConfig SurfaceConfig
		{
			get { return Config.SurfaceConfig; }
		}

		public DriftConfig DriftConfig
		{
			get { return Config.DriftConfig; }
		}

		/// <summary>
		/// The map's last chosen event type and rating-ladder distance, and how many players the
		/// server last said were online.
		/// </summary>
		public EventType CurrentMapEventType { get; set; }

		public Distance LastRatingLadderSelectedDistance { get; set; }

		public int UsersOnline { get; set; }

		/// <summary>
		/// Set once the crew screen has shown the mechanic's completed work; later visits open the
		/// mechanic's main screen at once.
		/// </summary>
		public bool MechanicCompleteWasShown { get; set; }

		/// <summary>
		/// The products the store sells, as the server lists them.
		/// </summary>
		public PurchaseProducts PurchaseProducts { get; set; }

		/// <summary>
		/// The privacy policy in force, which the player has to accept to log in.
		/// </summary>
		public PrivacyPolicy PrivacyPolicy { get; set; }

		/// <summary>
		/// Raised when another profile becomes the current one; ApplicationEventDispatcher passes it
		/// on as OnProfileSwitched.
		/// </summary>
		internal static event System.Action<Profile> ProfileSwitched;

		/// <summary>
		/// The current profile. Setting one stores it among the profiles in place of one with the
		/// same id.
		/// </summary>
		public Profile Profile
		{
			get { return profile; }
			set
			{
				bool switched = value != null && (profile == null || profile.Id != value.Id);
				profile = value;
				if (value == null)
					return;
				Store(value);
				if (switched)
					ProfileSwitched.Fire(value);
			}
		}

		protected void Store(Profile stored)
		{
			profiles.RemoveAll(p => p.Id == stored.Id);
			profiles.Add(stored);
		}

		public IEnumerable<Profile> Profiles
		{
			get { return profiles; }
		}

		public Profile GetProfile(long id)
		{
			return profiles.FirstOrDefault(p => p.Id == id);
		}

		public void RemoveProfile(long id)
		{
			profiles.RemoveAll(p => p.Id == id);
			if (profile != null && profile.Id == id)
				profile = null;
			Persist();
		}

		/// <summary>
		/// Where in the career each content unlocks: stage and race (from 0), as the server sends it.
		/// </summary>
		public Dictionary<UnlockableContent, KeyValuePair<int, int>> CareerUnlocks { get; set; }

		/// <summary>
		/// The server's time now, as the time manager last synchronised it (UTC).
		/// </summary>
		public DateTime CurrentServerTime
		{
			get { return DependencyInjector.Resolve<TimeManager>().Time; }
		}

		/// <summary>
		/// CurrentServerTime in Unix seconds, as the server's timestamps are.
		/// </summary>
		public int CurrentServerTimestamp
		{
			get { return CurrentServerTime.ToUnixTimestamp(); }
		}

		public int CurrentServerTimeInt
		{
			get { return CurrentServerTimestamp; }
		}

		/// <summary>
		/// A copy of the price with this id from the price list, or null; callers scale and change
		/// it in place, which leaves the list as it is.
		/// </summary>
		public virtual Price GetPrice(int id)
		{
			Price price;
			return prices.TryGetValue(id, out price) ? N2O.Util.Serialization.ReadCompactThrift<Price>(N2O.Util.Serialization.WriteCompactThrift(price)) : null;
		}

		/// <summary>
		/// A copy of what the car costs the profile now: the discounted price of a running car
		/// offer for it, else its shop price. Callers change the copy in place.
		/// </summary>
		public Price GetPurchasePrice(Cars.Car car)
		{
			int now = CurrentServerTimestamp;
			if (Profile != null && Profile.SpecialOffers != null)
			{
				foreach (SpecialOffer offer in Profile.SpecialOffers)
				{
					if (offer.CarOffer == null || offer.CarOffer.Entries == null || offer.ActivationTime > now || now >= offer.ExpirationTime)
						continue;
					foreach (CarOfferEntry entry in offer.CarOffer.Entries)
					{
						if (entry.CarId == car.Id && entry.DiscountPrice != null)
							return entry.DiscountPrice.Clone();
					}
				}
			}
			return car.PurchasePrice.Clone();
		}

		public void SetPrice(int id, Price price)
		{
			prices[id] = price;
		}

		internal virtual void Persist()
		{
			Loader.Save(this);
		}
	}
}
