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
		}

		/// <summary>
		/// The loader that saved or loaded these settings; Persist writes through it.
		/// </summary>
		public SettingsLoader Loader { get; set; }

		public Cars Cars { get; set; }

		/// <summary>
		/// The current profile. Setting one stores it among the profiles in place of one with the
		/// same id.
		/// </summary>
		public Profile Profile
		{
			get { return profile; }
			set
			{
				profile = value;
				if (value == null)
					return;
				profiles.RemoveAll(p => p.Id == value.Id);
				profiles.Add(value);
			}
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
		}

		/// <summary>
		/// The price with this id from the price list, or null.
		/// </summary>
		public virtual Price GetPrice(int id)
		{
			Price price;
			return prices.TryGetValue(id, out price) ? price : null;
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
