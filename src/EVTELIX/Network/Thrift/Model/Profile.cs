using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
	[Serializable]
	public partial class Profile : TBase
	{
		private List<InventoryItem> _inventoryItems;
		private int _license;
		private int _version;
		private int _achievementLevel;
		private int _clanRank;
		private List<MarketItem> _marketItems;
		private Dictionary<long, int> _playerCarLikes;
		private THashSet<Achievement> _achievements;
		private int _achievementLevelVersion;
		private int _clan;
		private List<Ticker> _tickers;
		private long _teamId;
		private TeamPosition _teamPosition;
		private Dictionary<CarClassLevel, int> _racerRating;
		private string _username;
		private int _premiumFunds;
		private int _funds;
		private List<SpecialOffer> _specialOffers;
		private int _marketPurchasedSlots;
		private int _inventoryPurchasedSlots;
		private long _id;
		private Dictionary<Coupon, int> _coupons;
		private int _timeCreated;
		private int _promoterRacesCount;
		private int _managerRacesCount;
		private int _careerStage;
		private string _email;
		private Dictionary<CrewSpeciality, CrewMember> _crew;
		private bool _emailConfirmed;
		private bool _passwordSet;
		private bool _subscribed;
		private int _achievementPoints;
		private List<PrizeCard> _prizeCards;
		private int _userCareerStage;
		private THashSet<UnlockableContent> _upgradesUnlocks;
		private bool _upgradesTutorialCompleted;
		private bool _customizationTooltipShown;
		private int _countryId;
		private byte[] _passwordHash;
		private Locks _locks;
		private Dictionary<Consumable, int> _consumables;
		private PurchaseProducts _purchaseProducts;
		private List<PrizeBox> _prizeBoxes;
		private Vip _vip;
		private Dictionary<GiftType, Gift> _gifts;
		private bool _connectedToGameCenter;
		private List<Subscription> _subscriptions;
		private Dictionary<CarBooster, int> _carBoosters;
		private List<InventoryItem> _pendingInventoryItems;
		private EVTELIX.Client.Thrift.Model.HolidayQuests _holidayQuests;
		private Dictionary<SpecialAppearance, Price> _specialEventsAwards;
		private ShortTermLeaderboardStats _shortTermStats;
		private LeagueLeaderboardStats _leagueLeaderboardStats;
		private bool _hidden;
		private Dictionary<long, int> _playerCarRatings;
		private CrewMechanicDetails _lastMechanicDetails;
		private int _lastTeamAction;
		private DriftRealtime _driftRealtime;
		private SocialNetworkLikes _socialNetworkLikes;
		private bool _connectedToFacebook;
		private bool _connectedToGoogle;

		public List<InventoryItem> InventoryItems
		{
			get
			{
				return _inventoryItems;
			}
			// Assigning null still sets the flag. Write and ToString then skip the field, but
			// Equals and GetHashCode treat it as present. The same holds for every reference-type
			// property below.
			set
			{
				__isset.inventoryItems = true;
				this._inventoryItems = value;
			}
		}

		public int License
		{
			get
			{
				return _license;
			}
			set
			{
				// Assigning 0 still marks the field present, so Write sends an explicit 0 instead
				// of omitting it. The same holds for every int, long and bool property here.
				__isset.license = true;
				this._license = value;
			}
		}

		public int Version
		{
			get
			{
				return _version;
			}
			set
			{
				__isset.version = true;
				this._version = value;
			}
		}

		public int AchievementLevel
		{
			get
			{
				return _achievementLevel;
			}
			set
			{
				__isset.achievementLevel = true;
				this._achievementLevel = value;
			}
		}

		public int ClanRank
		{
			get
			{
				return _clanRank;
			}
			set
			{
				__isset.clanRank = true;
				this._clanRank = value;
			}
		}

		public List<MarketItem> MarketItems
		{
			get
			{
				return _marketItems;
			}
			set
			{
				__isset.marketItems = true;
				this._marketItems = value;
			}
		}

		public Dictionary<long, int> PlayerCarLikes
		{
			get
			{
				return _playerCarLikes;
			}
			set
			{
				__isset.playerCarLikes = true;
				this._playerCarLikes = value;
			}
		}

		public THashSet<Achievement> Achievements
		{
			get
			{
				return _achievements;
			}
			set
			{
				__isset.achievements = true;
				this._achievements = value;
			}
		}

		public int AchievementLevelVersion
		{
			get
			{
				return _achievementLevelVersion;
			}
			set
			{
				__isset.achievementLevelVersion = true;
				this._achievementLevelVersion = value;
			}
		}

		public int Clan
		{
			get
			{
				return _clan;
			}
			set
			{
				__isset.clan = true;
				this._clan = value;
			}
		}

		public List<Ticker> Tickers
		{
			get
			{
				return _tickers;
			}
			set
			{
				__isset.tickers = true;
				this._tickers = value;
			}
		}

		public long TeamId
		{
			get
			{
				return _teamId;
			}
			set
			{
				__isset.teamId = true;
				this._teamId = value;
			}
		}

		public TeamPosition TeamPosition
		{
			get
			{
				return _teamPosition;
			}
			set
			{
				__isset.teamPosition = true;
				this._teamPosition = value;
			}
		}

		public Dictionary<CarClassLevel, int> RacerRating
		{
			get
			{
				return _racerRating;
			}
			set
			{
				__isset.racerRating = true;
				this._racerRating = value;
			}
		}

		public string Username
		{
			get
			{
				return _username;
			}
			set
			{
				__isset.username = true;
				this._username = value;
			}
		}

		public int PremiumFunds
		{
			get
			{
				return _premiumFunds;
			}
			set
			{
				__isset.premiumFunds = true;
				this._premiumFunds = value;
			}
		}

		public int Funds
		{
			get
			{
				return _funds;
			}
			set
			{
				__isset.funds = true;
				this._funds = value;
			}
		}

		public List<SpecialOffer> SpecialOffers
		{
			get
			{
				return _specialOffers;
			}
			set
			{
				__isset.specialOffers = true;
				this._specialOffers = value;
			}
		}

		public int MarketPurchasedSlots
		{
			get
			{
				return _marketPurchasedSlots;
			}
			set
			{
				__isset.marketPurchasedSlots = true;
				this._marketPurchasedSlots = value;
			}
		}

		public int InventoryPurchasedSlots
		{
			get
			{
				return _inventoryPurchasedSlots;
			}
			set
			{
				__isset.inventoryPurchasedSlots = true;
				this._inventoryPurchasedSlots = value;
			}
		}

		public long Id
		{
			get
			{
				return _id;
			}
			set
			{
				__isset.id = true;
				this._id = value;
			}
		}

		public Dictionary<Coupon, int> Coupons
		{
			get
			{
				return _coupons;
			}
			set
			{
				__isset.coupons = true;
				this._coupons = value;
			}
		}

		public int TimeCreated
		{
			get
			{
				return _timeCreated;
			}
			set
			{
				__isset.timeCreated = true;
				this._timeCreated = value;
			}
		}

		public int PromoterRacesCount
		{
			get
			{
				return _promoterRacesCount;
			}
			set
			{
				__isset.promoterRacesCount = true;
				this._promoterRacesCount = value;
			}
		}

		public int ManagerRacesCount
		{
			get
			{
				return _managerRacesCount;
			}
			set
			{
				__isset.managerRacesCount = true;
				this._managerRacesCount = value;
			}
		}

		public int CareerStage
		{
			get
			{
				return _careerStage;
			}
			set
			{
				__isset.careerStage = true;
				this._careerStage = value;
			}
		}

		public string Email
		{
			get
			{
				return _email;
			}
			set
			{
				__isset.email = true;
				this._email = value;
			}
		}

		public Dictionary<CrewSpeciality, CrewMember> Crew
		{
			get
			{
				return _crew;
			}
			set
			{
				__isset.crew = true;
				this._crew = value;
			}
		}

		public bool EmailConfirmed
		{
			get
			{
				return _emailConfirmed;
			}
			set
			{
				__isset.emailConfirmed = true;
				this._emailConfirmed = value;
			}
		}

		public bool PasswordSet
		{
			get
			{
				return _passwordSet;
			}
			set
			{
				__isset.passwordSet = true;
				this._passwordSet = value;
			}
		}

		public bool Subscribed
		{
			get
			{
				return _subscribed;
			}
			set
			{
				__isset.subscribed = true;
				this._subscribed = value;
			}
		}

		public int AchievementPoints
		{
			get
			{
				return _achievementPoints;
			}
			set
			{
				__isset.achievementPoints = true;
				this._achievementPoints = value;
			}
		}

		public List<PrizeCard> PrizeCards
		{
			get
			{
				return _prizeCards;
			}
			set
			{
				__isset.prizeCards = true;
				this._prizeCards = value;
			}
		}

		public int UserCareerStage
		{
			get
			{
				return _userCareerStage;
			}
			set
			{
				__isset.userCareerStage = true;
				this._userCareerStage = value;
			}
		}

		public THashSet<UnlockableContent> UpgradesUnlocks
		{
			get
			{
				return _upgradesUnlocks;
			}
			set
			{
				__isset.upgradesUnlocks = true;
				this._upgradesUnlocks = value;
			}
		}

		public bool UpgradesTutorialCompleted
		{
			get
			{
				return _upgradesTutorialCompleted;
			}
			set
			{
				__isset.upgradesTutorialCompleted = true;
				this._upgradesTutorialCompleted = value;
			}
		}

		public bool CustomizationTooltipShown
		{
			get
			{
				return _customizationTooltipShown;
			}
			set
			{
				__isset.customizationTooltipShown = true;
				this._customizationTooltipShown = value;
			}
		}

		public int CountryId
		{
			get
			{
				return _countryId;
			}
			set
			{
				__isset.countryId = true;
				this._countryId = value;
			}
		}

		public byte[] PasswordHash
		{
			get
			{
				return _passwordHash;
			}
			set
			{
				__isset.passwordHash = true;
				this._passwordHash = value;
			}
		}

		public Locks Locks
		{
			get
			{
				return _locks;
			}
			set
			{
				__isset.locks = true;
				this._locks = value;
			}
		}

		public Dictionary<Consumable, int> Consumables
		{
			get
			{
				return _consumables;
			}
			set
			{
				__isset.consumables = true;
				this._consumables = value;
			}
		}

		public PurchaseProducts PurchaseProducts
		{
			get
			{
				return _purchaseProducts;
			}
			set
			{
				__isset.purchaseProducts = true;
				this._purchaseProducts = value;
			}
		}

		public List<PrizeBox> PrizeBoxes
		{
			get
			{
				return _prizeBoxes;
			}
			set
			{
				__isset.prizeBoxes = true;
				this._prizeBoxes = value;
			}
		}

		public Vip Vip
		{
			get
			{
				return _vip;
			}
			set
			{
				__isset.vip = true;
				this._vip = value;
			}
		}

		public Dictionary<GiftType, Gift> Gifts
		{
			get
			{
				return _gifts;
			}
			set
			{
				__isset.gifts = true;
				this._gifts = value;
			}
		}

		public bool ConnectedToGameCenter
		{
			get
			{
				return _connectedToGameCenter;
			}
			set
			{
				__isset.connectedToGameCenter = true;
				this._connectedToGameCenter = value;
			}
		}

		public List<Subscription> Subscriptions
		{
			get
			{
				return _subscriptions;
			}
			set
			{
				__isset.subscriptions = true;
				this._subscriptions = value;
			}
		}

		public Dictionary<CarBooster, int> CarBoosters
		{
			get
			{
				return _carBoosters;
			}
			set
			{
				__isset.carBoosters = true;
				this._carBoosters = value;
			}
		}

		public List<InventoryItem> PendingInventoryItems
		{
			get
			{
				return _pendingInventoryItems;
			}
			set
			{
				__isset.pendingInventoryItems = true;
				this._pendingInventoryItems = value;
			}
		}

		public EVTELIX.Client.Thrift.Model.HolidayQuests HolidayQuests
		{
			get
			{
				return _holidayQuests;
			}
			set
			{
				__isset.holidayQuests = true;
				this._holidayQuests = value;
			}
		}

		public Dictionary<SpecialAppearance, Price> SpecialEventsAwards
		{
			get
			{
				return _specialEventsAwards;
			}
			set
			{
				__isset.specialEventsAwards = true;
				this._specialEventsAwards = value;
			}
		}

		public ShortTermLeaderboardStats ShortTermStats
		{
			get
			{
				return _shortTermStats;
			}
			set
			{
				__isset.shortTermStats = true;
				this._shortTermStats = value;
			}
		}

		public LeagueLeaderboardStats LeagueLeaderboardStats
		{
			get
			{
				return _leagueLeaderboardStats;
			}
			set
			{
				__isset.leagueLeaderboardStats = true;
				this._leagueLeaderboardStats = value;
			}
		}

		public bool Hidden
		{
			get
			{
				return _hidden;
			}
			set
			{
				__isset.hidden = true;
				this._hidden = value;
			}
		}

		public Dictionary<long, int> PlayerCarRatings
		{
			get
			{
				return _playerCarRatings;
			}
			set
			{
				__isset.playerCarRatings = true;
				this._playerCarRatings = value;
			}
		}

		public CrewMechanicDetails LastMechanicDetails
		{
			get
			{
				return _lastMechanicDetails;
			}
			set
			{
				__isset.lastMechanicDetails = true;
				this._lastMechanicDetails = value;
			}
		}

		public int LastTeamAction
		{
			get
			{
				return _lastTeamAction;
			}
			set
			{
				__isset.lastTeamAction = true;
				this._lastTeamAction = value;
			}
		}

		public DriftRealtime DriftRealtime
		{
			get
			{
				return _driftRealtime;
			}
			set
			{
				__isset.driftRealtime = true;
				this._driftRealtime = value;
			}
		}

		public SocialNetworkLikes SocialNetworkLikes
		{
			get
			{
				return _socialNetworkLikes;
			}
			set
			{
				__isset.socialNetworkLikes = true;
				this._socialNetworkLikes = value;
			}
		}

		public bool ConnectedToFacebook
		{
			get
			{
				return _connectedToFacebook;
			}
			set
			{
				__isset.connectedToFacebook = true;
				this._connectedToFacebook = value;
			}
		}

		public bool ConnectedToGoogle
		{
			get
			{
				return _connectedToGoogle;
			}
			set
			{
				__isset.connectedToGoogle = true;
				this._connectedToGoogle = value;
			}
		}

		/// <summary>
		/// One flag per wire field, each false by default. Setters only ever set a flag to true.
		/// Marking a field absent again means writing to the flag through __isset directly.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool inventoryItems;
			public bool license;
			public bool version;
			public bool achievementLevel;
			public bool clanRank;
			public bool marketItems;
			public bool playerCarLikes;
			public bool achievements;
			public bool achievementLevelVersion;
			public bool clan;
			public bool tickers;
			public bool teamId;
			public bool teamPosition;
			public bool racerRating;
			public bool username;
			public bool premiumFunds;
			public bool funds;
			public bool specialOffers;
			public bool marketPurchasedSlots;
			public bool inventoryPurchasedSlots;
			public bool id;
			public bool coupons;
			public bool timeCreated;
			public bool promoterRacesCount;
			public bool managerRacesCount;
			public bool careerStage;
			public bool email;
			public bool crew;
			public bool emailConfirmed;
			public bool passwordSet;
			public bool subscribed;
			public bool achievementPoints;
			public bool prizeCards;
			public bool userCareerStage;
			public bool upgradesUnlocks;
			public bool upgradesTutorialCompleted;
			public bool customizationTooltipShown;
			public bool countryId;
			public bool passwordHash;
			public bool locks;
			public bool consumables;
			public bool purchaseProducts;
			public bool prizeBoxes;
			public bool vip;
			public bool gifts;
			public bool connectedToGameCenter;
			public bool subscriptions;
			public bool carBoosters;
			public bool pendingInventoryItems;
			public bool holidayQuests;
			public bool specialEventsAwards;
			public bool shortTermStats;
			public bool leagueLeaderboardStats;
			public bool hidden;
			public bool playerCarRatings;
			public bool lastMechanicDetails;
			public bool lastTeamAction;
			public bool driftRealtime;
			public bool socialNetworkLikes;
			public bool connectedToFacebook;
			public bool connectedToGoogle;
		}

		/// <summary>
		/// Every flag starts false, so a fresh Profile writes as an empty struct: just the stop
		/// marker.
		/// </summary>
		public Profile() {
		}

		/// <summary>
		/// Fields may arrive in any order, and reading runs until the Stop marker. Nothing is
		/// cleared first, so a field absent from the stream keeps its earlier value and flag. A
		/// field whose wire type differs from the expected one is skipped silently and left
		/// untouched.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.List) {
							{
								// A new list replaces any previous one, and elements are appended
								// in wire order. The element type in the list header is not
								// checked: each element is read as an InventoryItem struct.
								InventoryItems = new List<InventoryItem>();
								TList _list77 = iprot.ReadListBegin();
								for( int _i77 = 0; _i77 < _list77.Count; ++_i77)
								{
									InventoryItem _elem77;
									_elem77 = new InventoryItem();
									_elem77.Read(iprot);
									InventoryItems.Add(_elem77);
								}
								// Every ReadListBegin needs a matching ReadListEnd, even when the
								// protocol writes nothing for it.
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == TType.I32) {
							License = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == TType.I32) {
							Version = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.I32) {
							AchievementLevel = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I32) {
							ClanRank = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.List) {
							{
								MarketItems = new List<MarketItem>();
								TList _list78 = iprot.ReadListBegin();
								for( int _i78 = 0; _i78 < _list78.Count; ++_i78)
								{
									MarketItem _elem78;
									_elem78 = new MarketItem();
									_elem78.Read(iprot);
									MarketItems.Add(_elem78);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == TType.Map) {
							{
								// Indexer assignment means a repeated key overwrites the earlier
								// value rather than throwing as Add would. Keys here are I64,
								// unlike the enum-keyed maps, which read keys as I32.
								PlayerCarLikes = new Dictionary<long, int>();
								TMap _map79 = iprot.ReadMapBegin();
								for( int _i79 = 0; _i79 < _map79.Count; ++_i79)
								{
									long _key79;
									int _val79;
									_key79 = iprot.ReadI64();
									_val79 = iprot.ReadI32();
									PlayerCarLikes[_key79] = _val79;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.Set) {
							{
								// Elements are deduplicated by Achievement's own equality. A
								// duplicate on the wire is dropped, so Count can end below the
								// header's count.
								Achievements = new THashSet<Achievement>();
								TSet _set80 = iprot.ReadSetBegin();
								for( int _i80 = 0; _i80 < _set80.Count; ++_i80)
								{
									Achievement _elem80;
									_elem80 = new Achievement();
									_elem80.Read(iprot);
									Achievements.Add(_elem80);
								}
								iprot.ReadSetEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I32) {
							AchievementLevelVersion = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I32) {
							Clan = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.List) {
							{
								Tickers = new List<Ticker>();
								TList _list81 = iprot.ReadListBegin();
								for( int _i81 = 0; _i81 < _list81.Count; ++_i81)
								{
									Ticker _elem81;
									_elem81 = new Ticker();
									_elem81.Read(iprot);
									Tickers.Add(_elem81);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						// TeamId and Id (21) are I64 on the wire. A sender writing either as I32
						// gets it skipped, not truncated.
						if (field.Type == TType.I64) {
							TeamId = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.I32) {
							// The enum is cast from I32 without a range check. An unknown
							// TeamPosition value is kept as a raw number.
							TeamPosition = (TeamPosition)iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.Map) {
							{
								RacerRating = new Dictionary<CarClassLevel, int>();
								TMap _map82 = iprot.ReadMapBegin();
								for( int _i82 = 0; _i82 < _map82.Count; ++_i82)
								{
									CarClassLevel _key82;
									int _val82;
									// The key cast is unchecked, so an unknown CarClassLevel value
									// becomes a key of its own.
									_key82 = (CarClassLevel)iprot.ReadI32();
									_val82 = iprot.ReadI32();
									RacerRating[_key82] = _val82;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.String) {
							Username = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.I32) {
							PremiumFunds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == TType.I32) {
							Funds = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 18:
						if (field.Type == TType.List) {
							{
								SpecialOffers = new List<SpecialOffer>();
								TList _list83 = iprot.ReadListBegin();
								for( int _i83 = 0; _i83 < _list83.Count; ++_i83)
								{
									SpecialOffer _elem83;
									_elem83 = new SpecialOffer();
									_elem83.Read(iprot);
									SpecialOffers.Add(_elem83);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						if (field.Type == TType.I32) {
							MarketPurchasedSlots = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						if (field.Type == TType.I32) {
							InventoryPurchasedSlots = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == TType.I64) {
							Id = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 22:
						if (field.Type == TType.Map) {
							{
								// Coupon keys are I32 enums, the same encoding PrizeCoupon uses
								// for its field 1. A repeated key keeps the last count read.
								Coupons = new Dictionary<Coupon, int>();
								TMap _map84 = iprot.ReadMapBegin();
								for( int _i84 = 0; _i84 < _map84.Count; ++_i84)
								{
									Coupon _key84;
									int _val84;
									_key84 = (Coupon)iprot.ReadI32();
									_val84 = iprot.ReadI32();
									Coupons[_key84] = _val84;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 23:
						if (field.Type == TType.I32) {
							TimeCreated = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 24:
						if (field.Type == TType.I32) {
							PromoterRacesCount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 25:
						if (field.Type == TType.I32) {
							ManagerRacesCount = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 26:
						if (field.Type == TType.I32) {
							CareerStage = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 27:
						if (field.Type == TType.String) {
							Email = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 28:
						if (field.Type == TType.Map) {
							{
								Crew = new Dictionary<CrewSpeciality, CrewMember>();
								TMap _map85 = iprot.ReadMapBegin();
								for( int _i85 = 0; _i85 < _map85.Count; ++_i85)
								{
									CrewSpeciality _key85;
									CrewMember _val85;
									_key85 = (CrewSpeciality)iprot.ReadI32();
									// The key comes before its value on the wire, so it must be
									// read first. Each value is a fresh CrewMember read in place.
									_val85 = new CrewMember();
									_val85.Read(iprot);
									Crew[_key85] = _val85;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 29:
						if (field.Type == TType.Bool) {
							EmailConfirmed = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 30:
						if (field.Type == TType.Bool) {
							PasswordSet = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 31:
						if (field.Type == TType.Bool) {
							Subscribed = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 32:
						if (field.Type == TType.I32) {
							AchievementPoints = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 33:
						if (field.Type == TType.List) {
							{
								PrizeCards = new List<PrizeCard>();
								TList _list86 = iprot.ReadListBegin();
								for( int _i86 = 0; _i86 < _list86.Count; ++_i86)
								{
									PrizeCard _elem86;
									_elem86 = new PrizeCard();
									_elem86.Read(iprot);
									PrizeCards.Add(_elem86);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 34:
						if (field.Type == TType.I32) {
							UserCareerStage = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 35:
						if (field.Type == TType.Set) {
							{
								UpgradesUnlocks = new THashSet<UnlockableContent>();
								TSet _set87 = iprot.ReadSetBegin();
								for( int _i87 = 0; _i87 < _set87.Count; ++_i87)
								{
									UnlockableContent _elem87;
									// These set elements are bare I32 enum values with no nested
									// struct. Duplicates collapse into one entry.
									_elem87 = (UnlockableContent)iprot.ReadI32();
									UpgradesUnlocks.Add(_elem87);
								}
								iprot.ReadSetEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 36:
						if (field.Type == TType.Bool) {
							UpgradesTutorialCompleted = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 37:
						if (field.Type == TType.Bool) {
							CustomizationTooltipShown = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 38:
						if (field.Type == TType.I32) {
							CountryId = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 39:
						if (field.Type == TType.String) {
							// Binary fields share the String wire type. ReadBinary keeps the raw
							// bytes, whereas ReadString would decode them as text.
							PasswordHash = iprot.ReadBinary();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 40:
						if (field.Type == TType.Struct) {
							// A fresh Locks replaces the old object before reading, so nested
							// fields absent from the stream end up unset rather than carried over.
							// The same holds for every struct field here.
							Locks = new Locks();
							Locks.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 41:
						if (field.Type == TType.Map) {
							{
								Consumables = new Dictionary<Consumable, int>();
								TMap _map88 = iprot.ReadMapBegin();
								for( int _i88 = 0; _i88 < _map88.Count; ++_i88)
								{
									Consumable _key88;
									int _val88;
									_key88 = (Consumable)iprot.ReadI32();
									_val88 = iprot.ReadI32();
									Consumables[_key88] = _val88;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 42:
						if (field.Type == TType.Struct) {
							PurchaseProducts = new PurchaseProducts();
							PurchaseProducts.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 43:
						if (field.Type == TType.List) {
							{
								PrizeBoxes = new List<PrizeBox>();
								TList _list89 = iprot.ReadListBegin();
								for( int _i89 = 0; _i89 < _list89.Count; ++_i89)
								{
									PrizeBox _elem89;
									_elem89 = new PrizeBox();
									_elem89.Read(iprot);
									PrizeBoxes.Add(_elem89);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 44:
						if (field.Type == TType.Struct) {
							Vip = new Vip();
							Vip.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 45:
						if (field.Type == TType.Map) {
							{
								Gifts = new Dictionary<GiftType, Gift>();
								TMap _map90 = iprot.ReadMapBegin();
								for( int _i90 = 0; _i90 < _map90.Count; ++_i90)
								{
									GiftType _key90;
									Gift _val90;
									// Keys are GiftType enums cast from I32, and each value is a
									// new Gift read in place. A repeated key keeps the last Gift.
									_key90 = (GiftType)iprot.ReadI32();
									_val90 = new Gift();
									_val90.Read(iprot);
									Gifts[_key90] = _val90;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 46:
						if (field.Type == TType.Bool) {
							ConnectedToGameCenter = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 47:
						if (field.Type == TType.List) {
							{
								Subscriptions = new List<Subscription>();
								TList _list91 = iprot.ReadListBegin();
								for( int _i91 = 0; _i91 < _list91.Count; ++_i91)
								{
									Subscription _elem91;
									_elem91 = new Subscription();
									_elem91.Read(iprot);
									Subscriptions.Add(_elem91);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 48:
						if (field.Type == TType.Map) {
							{
								CarBoosters = new Dictionary<CarBooster, int>();
								TMap _map92 = iprot.ReadMapBegin();
								for( int _i92 = 0; _i92 < _map92.Count; ++_i92)
								{
									CarBooster _key92;
									int _val92;
									_key92 = (CarBooster)iprot.ReadI32();
									_val92 = iprot.ReadI32();
									CarBoosters[_key92] = _val92;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 49:
						if (field.Type == TType.List) {
							{
								PendingInventoryItems = new List<InventoryItem>();
								TList _list93 = iprot.ReadListBegin();
								for( int _i93 = 0; _i93 < _list93.Count; ++_i93)
								{
									InventoryItem _elem93;
									_elem93 = new InventoryItem();
									_elem93.Read(iprot);
									PendingInventoryItems.Add(_elem93);
								}
								iprot.ReadListEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 50:
						if (field.Type == TType.Struct) {
							// The type lives in EVTELIX.Client.Thrift.Model, not this namespace,
							// so it is fully qualified here, in the field and in the property.
							HolidayQuests = new EVTELIX.Client.Thrift.Model.HolidayQuests();
							HolidayQuests.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 51:
						if (field.Type == TType.Map) {
							{
								SpecialEventsAwards = new Dictionary<SpecialAppearance, Price>();
								TMap _map94 = iprot.ReadMapBegin();
								for( int _i94 = 0; _i94 < _map94.Count; ++_i94)
								{
									SpecialAppearance _key94;
									Price _val94;
									// Keys are SpecialAppearance enums and values are Price
									// structs. A repeated key keeps the last Price.
									_key94 = (SpecialAppearance)iprot.ReadI32();
									_val94 = new Price();
									_val94.Read(iprot);
									SpecialEventsAwards[_key94] = _val94;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// IDs jump from 51 to 60. Anything numbered 52 to 59 has no case, so it falls
					// to default and is skipped.
					case 60:
						if (field.Type == TType.Struct) {
							ShortTermStats = new ShortTermLeaderboardStats();
							ShortTermStats.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 61:
						if (field.Type == TType.Struct) {
							LeagueLeaderboardStats = new LeagueLeaderboardStats();
							LeagueLeaderboardStats.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 62:
						if (field.Type == TType.Bool) {
							Hidden = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 63:
						if (field.Type == TType.Map) {
							{
								// This map has the same shape as PlayerCarLikes (ID 7): an I64 key
								// and an I32 value.
								PlayerCarRatings = new Dictionary<long, int>();
								TMap _map95 = iprot.ReadMapBegin();
								for( int _i95 = 0; _i95 < _map95.Count; ++_i95)
								{
									long _key95;
									int _val95;
									_key95 = iprot.ReadI64();
									_val95 = iprot.ReadI32();
									PlayerCarRatings[_key95] = _val95;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 64:
						if (field.Type == TType.Struct) {
							LastMechanicDetails = new CrewMechanicDetails();
							LastMechanicDetails.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 65:
						if (field.Type == TType.I32) {
							LastTeamAction = iprot.ReadI32();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Cases 260, 300, 220 and 221 are out of numeric order. A switch on field.ID
					// does not depend on case order, so new IDs can go anywhere here.
					case 260:
						if (field.Type == TType.Struct) {
							DriftRealtime = new DriftRealtime();
							DriftRealtime.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 300:
						if (field.Type == TType.Struct) {
							SocialNetworkLikes = new SocialNetworkLikes();
							SocialNetworkLikes.Read(iprot);
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 220:
						if (field.Type == TType.Bool) {
							ConnectedToFacebook = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 221:
						if (field.Type == TType.Bool) {
							ConnectedToGoogle = iprot.ReadBool();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped, whatever their type, so a newer sender's extra
					// fields do not break this reader.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// This is called for every field, read or skipped, so each ReadFieldBegin is
				// paired with an end call.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}

		/// <summary>
		/// Fields are written in declaration order, not ID order (260 and 300 come before 220 and
		/// 221). Readers match fields by ID, so the order carries no meaning. A reference-type
		/// field needs both a set flag and a non-null value. A value-type field needs only the
		/// flag, so a set 0 or false is written and an unset one is not.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("Profile");
			oprot.WriteStructBegin(struc);
			// One TField is reused for every field. Each branch overwrites Name, Type and ID
			// before WriteFieldBegin, so a new branch must set all three.
			TField field = new TField();
			if (InventoryItems != null && __isset.inventoryItems) {
				field.Name = "inventoryItems";
				field.Type = TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The header count is taken before iteration, and the reader trusts it. The
					// list must not change while it is being written.
					oprot.WriteListBegin(new TList(TType.Struct, InventoryItems.Count));
					foreach (InventoryItem _iter96 in InventoryItems)
					{
						_iter96.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.license) {
				field.Name = "license";
				field.Type = TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(License);
				oprot.WriteFieldEnd();
			}
			if (__isset.version) {
				field.Name = "version";
				field.Type = TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Version);
				oprot.WriteFieldEnd();
			}
			if (__isset.achievementLevel) {
				field.Name = "achievementLevel";
				field.Type = TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(AchievementLevel);
				oprot.WriteFieldEnd();
			}
			if (__isset.clanRank) {
				field.Name = "clanRank";
				field.Type = TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ClanRank);
				oprot.WriteFieldEnd();
			}
			if (MarketItems != null && __isset.marketItems) {
				field.Name = "marketItems";
				field.Type = TType.List;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, MarketItems.Count));
					foreach (MarketItem _iter97 in MarketItems)
					{
						_iter97.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (PlayerCarLikes != null && __isset.playerCarLikes) {
				field.Name = "playerCarLikes";
				field.Type = TType.Map;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				{
					// Keys are enumerated and each value is looked up again by key. Entry order
					// follows the Dictionary's enumeration, and the reader rebuilds a Dictionary,
					// so order is not kept across a round trip.
					oprot.WriteMapBegin(new TMap(TType.I64, TType.I32, PlayerCarLikes.Count));
					foreach (long _iter98 in PlayerCarLikes.Keys)
					{
						oprot.WriteI64(_iter98);
						oprot.WriteI32(PlayerCarLikes[_iter98]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Achievements != null && __isset.achievements) {
				field.Name = "achievements";
				field.Type = TType.Set;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				{
					// The set is written in its enumeration order, and the reader rebuilds a set,
					// so element order means nothing here.
					oprot.WriteSetBegin(new TSet(TType.Struct, Achievements.Count));
					foreach (Achievement _iter99 in Achievements)
					{
						_iter99.Write(oprot);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.achievementLevelVersion) {
				field.Name = "achievementLevelVersion";
				field.Type = TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(AchievementLevelVersion);
				oprot.WriteFieldEnd();
			}
			if (__isset.clan) {
				field.Name = "clan";
				field.Type = TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Clan);
				oprot.WriteFieldEnd();
			}
			if (Tickers != null && __isset.tickers) {
				field.Name = "tickers";
				field.Type = TType.List;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Tickers.Count));
					foreach (Ticker _iter100 in Tickers)
					{
						_iter100.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.teamId) {
				field.Name = "teamId";
				field.Type = TType.I64;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(TeamId);
				oprot.WriteFieldEnd();
			}
			if (__isset.teamPosition) {
				field.Name = "teamPosition";
				field.Type = TType.I32;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)TeamPosition);
				oprot.WriteFieldEnd();
			}
			if (RacerRating != null && __isset.racerRating) {
				field.Name = "racerRating";
				field.Type = TType.Map;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				{
					// Enum keys go out as their int value, which is the inverse of the cast in
					// Read case 14.
					oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, RacerRating.Count));
					foreach (CarClassLevel _iter101 in RacerRating.Keys)
					{
						oprot.WriteI32((int)_iter101);
						oprot.WriteI32(RacerRating[_iter101]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Username != null && __isset.username) {
				field.Name = "username";
				field.Type = TType.String;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Username);
				oprot.WriteFieldEnd();
			}
			if (__isset.premiumFunds) {
				field.Name = "premiumFunds";
				field.Type = TType.I32;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PremiumFunds);
				oprot.WriteFieldEnd();
			}
			if (__isset.funds) {
				field.Name = "funds";
				field.Type = TType.I32;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Funds);
				oprot.WriteFieldEnd();
			}
			if (SpecialOffers != null && __isset.specialOffers) {
				field.Name = "specialOffers";
				field.Type = TType.List;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, SpecialOffers.Count));
					foreach (SpecialOffer _iter102 in SpecialOffers)
					{
						_iter102.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.marketPurchasedSlots) {
				field.Name = "marketPurchasedSlots";
				field.Type = TType.I32;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MarketPurchasedSlots);
				oprot.WriteFieldEnd();
			}
			if (__isset.inventoryPurchasedSlots) {
				field.Name = "inventoryPurchasedSlots";
				field.Type = TType.I32;
				field.ID = 20;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(InventoryPurchasedSlots);
				oprot.WriteFieldEnd();
			}
			// Id is written as I64, matching the I64 check in Read case 21. Changing either type
			// alone would make the reader skip the field.
			if (__isset.id) {
				field.Name = "id";
				field.Type = TType.I64;
				field.ID = 21;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Id);
				oprot.WriteFieldEnd();
			}
			if (Coupons != null && __isset.coupons) {
				field.Name = "coupons";
				field.Type = TType.Map;
				field.ID = 22;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, Coupons.Count));
					foreach (Coupon _iter103 in Coupons.Keys)
					{
						oprot.WriteI32((int)_iter103);
						oprot.WriteI32(Coupons[_iter103]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.timeCreated) {
				field.Name = "timeCreated";
				field.Type = TType.I32;
				field.ID = 23;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TimeCreated);
				oprot.WriteFieldEnd();
			}
			if (__isset.promoterRacesCount) {
				field.Name = "promoterRacesCount";
				field.Type = TType.I32;
				field.ID = 24;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PromoterRacesCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.managerRacesCount) {
				field.Name = "managerRacesCount";
				field.Type = TType.I32;
				field.ID = 25;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ManagerRacesCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.careerStage) {
				field.Name = "careerStage";
				field.Type = TType.I32;
				field.ID = 26;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CareerStage);
				oprot.WriteFieldEnd();
			}
			if (Email != null && __isset.email) {
				field.Name = "email";
				field.Type = TType.String;
				field.ID = 27;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Email);
				oprot.WriteFieldEnd();
			}
			if (Crew != null && __isset.crew) {
				field.Name = "crew";
				field.Type = TType.Map;
				field.ID = 28;
				oprot.WriteFieldBegin(field);
				{
					// The header declares Struct values. Crew[key].Write is called without a null
					// check, so the map must hold no null values. The same applies to Gifts and
					// SpecialEventsAwards.
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Crew.Count));
					foreach (CrewSpeciality _iter104 in Crew.Keys)
					{
						oprot.WriteI32((int)_iter104);
						Crew[_iter104].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.emailConfirmed) {
				field.Name = "emailConfirmed";
				field.Type = TType.Bool;
				field.ID = 29;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(EmailConfirmed);
				oprot.WriteFieldEnd();
			}
			if (__isset.passwordSet) {
				field.Name = "passwordSet";
				field.Type = TType.Bool;
				field.ID = 30;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(PasswordSet);
				oprot.WriteFieldEnd();
			}
			if (__isset.subscribed) {
				field.Name = "subscribed";
				field.Type = TType.Bool;
				field.ID = 31;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Subscribed);
				oprot.WriteFieldEnd();
			}
			if (__isset.achievementPoints) {
				field.Name = "achievementPoints";
				field.Type = TType.I32;
				field.ID = 32;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(AchievementPoints);
				oprot.WriteFieldEnd();
			}
			if (PrizeCards != null && __isset.prizeCards) {
				field.Name = "prizeCards";
				field.Type = TType.List;
				field.ID = 33;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, PrizeCards.Count));
					foreach (PrizeCard _iter105 in PrizeCards)
					{
						_iter105.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.userCareerStage) {
				field.Name = "userCareerStage";
				field.Type = TType.I32;
				field.ID = 34;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(UserCareerStage);
				oprot.WriteFieldEnd();
			}
			if (UpgradesUnlocks != null && __isset.upgradesUnlocks) {
				field.Name = "upgradesUnlocks";
				field.Type = TType.Set;
				field.ID = 35;
				oprot.WriteFieldBegin(field);
				{
					// The set header declares I32 elements. Each enum is written as its int value,
					// matching the bare I32 reads in case 35.
					oprot.WriteSetBegin(new TSet(TType.I32, UpgradesUnlocks.Count));
					foreach (UnlockableContent _iter106 in UpgradesUnlocks)
					{
						oprot.WriteI32((int)_iter106);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.upgradesTutorialCompleted) {
				field.Name = "upgradesTutorialCompleted";
				field.Type = TType.Bool;
				field.ID = 36;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(UpgradesTutorialCompleted);
				oprot.WriteFieldEnd();
			}
			if (__isset.customizationTooltipShown) {
				field.Name = "customizationTooltipShown";
				field.Type = TType.Bool;
				field.ID = 37;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(CustomizationTooltipShown);
				oprot.WriteFieldEnd();
			}
			if (__isset.countryId) {
				field.Name = "countryId";
				field.Type = TType.I32;
				field.ID = 38;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CountryId);
				oprot.WriteFieldEnd();
			}
			if (PasswordHash != null && __isset.passwordHash) {
				field.Name = "passwordHash";
				// The field is declared as String on the wire but written with WriteBinary, which
				// matches ReadBinary in case 39.
				field.Type = TType.String;
				field.ID = 39;
				oprot.WriteFieldBegin(field);
				oprot.WriteBinary(PasswordHash);
				oprot.WriteFieldEnd();
			}
			// Struct fields need a non-null value as well as the flag. Each one writes its own
			// contents through its own Write.
			if (Locks != null && __isset.locks) {
				field.Name = "locks";
				field.Type = TType.Struct;
				field.ID = 40;
				oprot.WriteFieldBegin(field);
				Locks.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Consumables != null && __isset.consumables) {
				field.Name = "consumables";
				field.Type = TType.Map;
				field.ID = 41;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, Consumables.Count));
					foreach (Consumable _iter107 in Consumables.Keys)
					{
						oprot.WriteI32((int)_iter107);
						oprot.WriteI32(Consumables[_iter107]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (PurchaseProducts != null && __isset.purchaseProducts) {
				field.Name = "purchaseProducts";
				field.Type = TType.Struct;
				field.ID = 42;
				oprot.WriteFieldBegin(field);
				PurchaseProducts.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (PrizeBoxes != null && __isset.prizeBoxes) {
				field.Name = "prizeBoxes";
				field.Type = TType.List;
				field.ID = 43;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, PrizeBoxes.Count));
					foreach (PrizeBox _iter108 in PrizeBoxes)
					{
						_iter108.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (Vip != null && __isset.vip) {
				field.Name = "vip";
				field.Type = TType.Struct;
				field.ID = 44;
				oprot.WriteFieldBegin(field);
				Vip.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (Gifts != null && __isset.gifts) {
				field.Name = "gifts";
				field.Type = TType.Map;
				field.ID = 45;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Gifts.Count));
					foreach (GiftType _iter109 in Gifts.Keys)
					{
						oprot.WriteI32((int)_iter109);
						Gifts[_iter109].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.connectedToGameCenter) {
				field.Name = "connectedToGameCenter";
				field.Type = TType.Bool;
				field.ID = 46;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(ConnectedToGameCenter);
				oprot.WriteFieldEnd();
			}
			if (Subscriptions != null && __isset.subscriptions) {
				field.Name = "subscriptions";
				field.Type = TType.List;
				field.ID = 47;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, Subscriptions.Count));
					foreach (Subscription _iter110 in Subscriptions)
					{
						_iter110.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (CarBoosters != null && __isset.carBoosters) {
				field.Name = "carBoosters";
				field.Type = TType.Map;
				field.ID = 48;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, CarBoosters.Count));
					foreach (CarBooster _iter111 in CarBoosters.Keys)
					{
						oprot.WriteI32((int)_iter111);
						oprot.WriteI32(CarBoosters[_iter111]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (PendingInventoryItems != null && __isset.pendingInventoryItems) {
				field.Name = "pendingInventoryItems";
				field.Type = TType.List;
				field.ID = 49;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new TList(TType.Struct, PendingInventoryItems.Count));
					foreach (InventoryItem _iter112 in PendingInventoryItems)
					{
						_iter112.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (HolidayQuests != null && __isset.holidayQuests) {
				field.Name = "holidayQuests";
				field.Type = TType.Struct;
				field.ID = 50;
				oprot.WriteFieldBegin(field);
				HolidayQuests.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (SpecialEventsAwards != null && __isset.specialEventsAwards) {
				field.Name = "specialEventsAwards";
				field.Type = TType.Map;
				field.ID = 51;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, SpecialEventsAwards.Count));
					foreach (SpecialAppearance _iter113 in SpecialEventsAwards.Keys)
					{
						oprot.WriteI32((int)_iter113);
						SpecialEventsAwards[_iter113].Write(oprot);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (ShortTermStats != null && __isset.shortTermStats) {
				field.Name = "shortTermStats";
				field.Type = TType.Struct;
				field.ID = 60;
				oprot.WriteFieldBegin(field);
				ShortTermStats.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (LeagueLeaderboardStats != null && __isset.leagueLeaderboardStats) {
				field.Name = "leagueLeaderboardStats";
				field.Type = TType.Struct;
				field.ID = 61;
				oprot.WriteFieldBegin(field);
				LeagueLeaderboardStats.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.hidden) {
				field.Name = "hidden";
				field.Type = TType.Bool;
				field.ID = 62;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Hidden);
				oprot.WriteFieldEnd();
			}
			if (PlayerCarRatings != null && __isset.playerCarRatings) {
				field.Name = "playerCarRatings";
				field.Type = TType.Map;
				field.ID = 63;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteMapBegin(new TMap(TType.I64, TType.I32, PlayerCarRatings.Count));
					foreach (long _iter114 in PlayerCarRatings.Keys)
					{
						oprot.WriteI64(_iter114);
						oprot.WriteI32(PlayerCarRatings[_iter114]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (LastMechanicDetails != null && __isset.lastMechanicDetails) {
				field.Name = "lastMechanicDetails";
				field.Type = TType.Struct;
				field.ID = 64;
				oprot.WriteFieldBegin(field);
				LastMechanicDetails.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastTeamAction) {
				field.Name = "lastTeamAction";
				field.Type = TType.I32;
				field.ID = 65;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastTeamAction);
				oprot.WriteFieldEnd();
			}
			if (DriftRealtime != null && __isset.driftRealtime) {
				field.Name = "driftRealtime";
				field.Type = TType.Struct;
				// The ID is 260, not the next in sequence. Write and Read must keep the same
				// number, or the field is skipped as unknown.
				field.ID = 260;
				oprot.WriteFieldBegin(field);
				DriftRealtime.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (SocialNetworkLikes != null && __isset.socialNetworkLikes) {
				field.Name = "socialNetworkLikes";
				field.Type = TType.Struct;
				field.ID = 300;
				oprot.WriteFieldBegin(field);
				SocialNetworkLikes.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.connectedToFacebook) {
				field.Name = "connectedToFacebook";
				field.Type = TType.Bool;
				// IDs 220 and 221 are written after 260 and 300. Readers match by ID, so this
				// order has no effect.
				field.ID = 220;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(ConnectedToFacebook);
				oprot.WriteFieldEnd();
			}
			if (__isset.connectedToGoogle) {
				field.Name = "connectedToGoogle";
				field.Type = TType.Bool;
				field.ID = 221;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(ConnectedToGoogle);
				oprot.WriteFieldEnd();
			}
			// The stop marker ends the reader's loop. Without it, Read would consume whatever
			// bytes follow.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// For each field, both flags must match, and values are compared only when the field is
		/// set. Collections and PasswordHash go through TCollections.Equals rather than reference
		/// equality. Scalars, strings and nested structs go through Object.Equals.
		/// </summary>
		public override bool Equals(object that) {
			var other = that as Profile;
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			return ((__isset.inventoryItems == other.__isset.inventoryItems) && ((!__isset.inventoryItems) || (TCollections.Equals(InventoryItems, other.InventoryItems))))
				&& ((__isset.license == other.__isset.license) && ((!__isset.license) || (System.Object.Equals(License, other.License))))
				&& ((__isset.version == other.__isset.version) && ((!__isset.version) || (System.Object.Equals(Version, other.Version))))
				&& ((__isset.achievementLevel == other.__isset.achievementLevel) && ((!__isset.achievementLevel) || (System.Object.Equals(AchievementLevel, other.AchievementLevel))))
				&& ((__isset.clanRank == other.__isset.clanRank) && ((!__isset.clanRank) || (System.Object.Equals(ClanRank, other.ClanRank))))
				&& ((__isset.marketItems == other.__isset.marketItems) && ((!__isset.marketItems) || (TCollections.Equals(MarketItems, other.MarketItems))))
				&& ((__isset.playerCarLikes == other.__isset.playerCarLikes) && ((!__isset.playerCarLikes) || (TCollections.Equals(PlayerCarLikes, other.PlayerCarLikes))))
				&& ((__isset.achievements == other.__isset.achievements) && ((!__isset.achievements) || (TCollections.Equals(Achievements, other.Achievements))))
				&& ((__isset.achievementLevelVersion == other.__isset.achievementLevelVersion) && ((!__isset.achievementLevelVersion) || (System.Object.Equals(AchievementLevelVersion, other.AchievementLevelVersion))))
				&& ((__isset.clan == other.__isset.clan) && ((!__isset.clan) || (System.Object.Equals(Clan, other.Clan))))
				&& ((__isset.tickers == other.__isset.tickers) && ((!__isset.tickers) || (TCollections.Equals(Tickers, other.Tickers))))
				&& ((__isset.teamId == other.__isset.teamId) && ((!__isset.teamId) || (System.Object.Equals(TeamId, other.TeamId))))
				&& ((__isset.teamPosition == other.__isset.teamPosition) && ((!__isset.teamPosition) || (System.Object.Equals(TeamPosition, other.TeamPosition))))
				&& ((__isset.racerRating == other.__isset.racerRating) && ((!__isset.racerRating) || (TCollections.Equals(RacerRating, other.RacerRating))))
				&& ((__isset.username == other.__isset.username) && ((!__isset.username) || (System.Object.Equals(Username, other.Username))))
				&& ((__isset.premiumFunds == other.__isset.premiumFunds) && ((!__isset.premiumFunds) || (System.Object.Equals(PremiumFunds, other.PremiumFunds))))
				&& ((__isset.funds == other.__isset.funds) && ((!__isset.funds) || (System.Object.Equals(Funds, other.Funds))))
				&& ((__isset.specialOffers == other.__isset.specialOffers) && ((!__isset.specialOffers) || (TCollections.Equals(SpecialOffers, other.SpecialOffers))))
				&& ((__isset.marketPurchasedSlots == other.__isset.marketPurchasedSlots) && ((!__isset.marketPurchasedSlots) || (System.Object.Equals(MarketPurchasedSlots, other.MarketPurchasedSlots))))
				&& ((__isset.inventoryPurchasedSlots == other.__isset.inventoryPurchasedSlots) && ((!__isset.inventoryPurchasedSlots) || (System.Object.Equals(InventoryPurchasedSlots, other.InventoryPurchasedSlots))))
				&& ((__isset.id == other.__isset.id) && ((!__isset.id) || (System.Object.Equals(Id, other.Id))))
				&& ((__isset.coupons == other.__isset.coupons) && ((!__isset.coupons) || (TCollections.Equals(Coupons, other.Coupons))))
				&& ((__isset.timeCreated == other.__isset.timeCreated) && ((!__isset.timeCreated) || (System.Object.Equals(TimeCreated, other.TimeCreated))))
				&& ((__isset.promoterRacesCount == other.__isset.promoterRacesCount) && ((!__isset.promoterRacesCount) || (System.Object.Equals(PromoterRacesCount, other.PromoterRacesCount))))
				&& ((__isset.managerRacesCount == other.__isset.managerRacesCount) && ((!__isset.managerRacesCount) || (System.Object.Equals(ManagerRacesCount, other.ManagerRacesCount))))
				&& ((__isset.careerStage == other.__isset.careerStage) && ((!__isset.careerStage) || (System.Object.Equals(CareerStage, other.CareerStage))))
				&& ((__isset.email == other.__isset.email) && ((!__isset.email) || (System.Object.Equals(Email, other.Email))))
				&& ((__isset.crew == other.__isset.crew) && ((!__isset.crew) || (TCollections.Equals(Crew, other.Crew))))
				&& ((__isset.emailConfirmed == other.__isset.emailConfirmed) && ((!__isset.emailConfirmed) || (System.Object.Equals(EmailConfirmed, other.EmailConfirmed))))
				&& ((__isset.passwordSet == other.__isset.passwordSet) && ((!__isset.passwordSet) || (System.Object.Equals(PasswordSet, other.PasswordSet))))
				&& ((__isset.subscribed == other.__isset.subscribed) && ((!__isset.subscribed) || (System.Object.Equals(Subscribed, other.Subscribed))))
				&& ((__isset.achievementPoints == other.__isset.achievementPoints) && ((!__isset.achievementPoints) || (System.Object.Equals(AchievementPoints, other.AchievementPoints))))
				&& ((__isset.prizeCards == other.__isset.prizeCards) && ((!__isset.prizeCards) || (TCollections.Equals(PrizeCards, other.PrizeCards))))
				&& ((__isset.userCareerStage == other.__isset.userCareerStage) && ((!__isset.userCareerStage) || (System.Object.Equals(UserCareerStage, other.UserCareerStage))))
				&& ((__isset.upgradesUnlocks == other.__isset.upgradesUnlocks) && ((!__isset.upgradesUnlocks) || (TCollections.Equals(UpgradesUnlocks, other.UpgradesUnlocks))))
				&& ((__isset.upgradesTutorialCompleted == other.__isset.upgradesTutorialCompleted) && ((!__isset.upgradesTutorialCompleted) || (System.Object.Equals(UpgradesTutorialCompleted, other.UpgradesTutorialCompleted))))
				&& ((__isset.customizationTooltipShown == other.__isset.customizationTooltipShown) && ((!__isset.customizationTooltipShown) || (System.Object.Equals(CustomizationTooltipShown, other.CustomizationTooltipShown))))
				&& ((__isset.countryId == other.__isset.countryId) && ((!__isset.countryId) || (System.Object.Equals(CountryId, other.CountryId))))
				&& ((__isset.passwordHash == other.__isset.passwordHash) && ((!__isset.passwordHash) || (TCollections.Equals(PasswordHash, other.PasswordHash))))
				&& ((__isset.locks == other.__isset.locks) && ((!__isset.locks) || (System.Object.Equals(Locks, other.Locks))))
				&& ((__isset.consumables == other.__isset.consumables) && ((!__isset.consumables) || (TCollections.Equals(Consumables, other.Consumables))))
				&& ((__isset.purchaseProducts == other.__isset.purchaseProducts) && ((!__isset.purchaseProducts) || (System.Object.Equals(PurchaseProducts, other.PurchaseProducts))))
				&& ((__isset.prizeBoxes == other.__isset.prizeBoxes) && ((!__isset.prizeBoxes) || (TCollections.Equals(PrizeBoxes, other.PrizeBoxes))))
				&& ((__isset.vip == other.__isset.vip) && ((!__isset.vip) || (System.Object.Equals(Vip, other.Vip))))
				&& ((__isset.gifts == other.__isset.gifts) && ((!__isset.gifts) || (TCollections.Equals(Gifts, other.Gifts))))
				&& ((__isset.connectedToGameCenter == other.__isset.connectedToGameCenter) && ((!__isset.connectedToGameCenter) || (System.Object.Equals(ConnectedToGameCenter, other.ConnectedToGameCenter))))
				&& ((__isset.subscriptions == other.__isset.subscriptions) && ((!__isset.subscriptions) || (TCollections.Equals(Subscriptions, other.Subscriptions))))
				&& ((__isset.carBoosters == other.__isset.carBoosters) && ((!__isset.carBoosters) || (TCollections.Equals(CarBoosters, other.CarBoosters))))
				&& ((__isset.pendingInventoryItems == other.__isset.pendingInventoryItems) && ((!__isset.pendingInventoryItems) || (TCollections.Equals(PendingInventoryItems, other.PendingInventoryItems))))
				&& ((__isset.holidayQuests == other.__isset.holidayQuests) && ((!__isset.holidayQuests) || (System.Object.Equals(HolidayQuests, other.HolidayQuests))))
				&& ((__isset.specialEventsAwards == other.__isset.specialEventsAwards) && ((!__isset.specialEventsAwards) || (TCollections.Equals(SpecialEventsAwards, other.SpecialEventsAwards))))
				&& ((__isset.shortTermStats == other.__isset.shortTermStats) && ((!__isset.shortTermStats) || (System.Object.Equals(ShortTermStats, other.ShortTermStats))))
				&& ((__isset.leagueLeaderboardStats == other.__isset.leagueLeaderboardStats) && ((!__isset.leagueLeaderboardStats) || (System.Object.Equals(LeagueLeaderboardStats, other.LeagueLeaderboardStats))))
				&& ((__isset.hidden == other.__isset.hidden) && ((!__isset.hidden) || (System.Object.Equals(Hidden, other.Hidden))))
				&& ((__isset.playerCarRatings == other.__isset.playerCarRatings) && ((!__isset.playerCarRatings) || (TCollections.Equals(PlayerCarRatings, other.PlayerCarRatings))))
				&& ((__isset.lastMechanicDetails == other.__isset.lastMechanicDetails) && ((!__isset.lastMechanicDetails) || (System.Object.Equals(LastMechanicDetails, other.LastMechanicDetails))))
				&& ((__isset.lastTeamAction == other.__isset.lastTeamAction) && ((!__isset.lastTeamAction) || (System.Object.Equals(LastTeamAction, other.LastTeamAction))))
				&& ((__isset.driftRealtime == other.__isset.driftRealtime) && ((!__isset.driftRealtime) || (System.Object.Equals(DriftRealtime, other.DriftRealtime))))
				&& ((__isset.socialNetworkLikes == other.__isset.socialNetworkLikes) && ((!__isset.socialNetworkLikes) || (System.Object.Equals(SocialNetworkLikes, other.SocialNetworkLikes))))
				&& ((__isset.connectedToFacebook == other.__isset.connectedToFacebook) && ((!__isset.connectedToFacebook) || (System.Object.Equals(ConnectedToFacebook, other.ConnectedToFacebook))))
				&& ((__isset.connectedToGoogle == other.__isset.connectedToGoogle) && ((!__isset.connectedToGoogle) || (System.Object.Equals(ConnectedToGoogle, other.ConnectedToGoogle))));
		}

		/// <summary>
		/// This must agree with Equals. An unset field contributes 0 whatever its backing value,
		/// just as Equals ignores unset values. With only License set to 3, the hash is 0 after the
		/// first step, 3 after the second and 1191 after the third. It keeps multiplying by 397 and
		/// wraps under unchecked rather than throwing.
		/// </summary>
		public override int GetHashCode() {
			int hashcode = 0;
			unchecked {
				hashcode = (hashcode * 397) ^ ((!__isset.inventoryItems) ? 0 : TCollections.GetHashCode(InventoryItems));
				hashcode = (hashcode * 397) ^ ((!__isset.license) ? 0 : License.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.version) ? 0 : Version.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.achievementLevel) ? 0 : AchievementLevel.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.clanRank) ? 0 : ClanRank.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.marketItems) ? 0 : TCollections.GetHashCode(MarketItems));
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarLikes) ? 0 : TCollections.GetHashCode(PlayerCarLikes));
				hashcode = (hashcode * 397) ^ ((!__isset.achievements) ? 0 : TCollections.GetHashCode(Achievements));
				hashcode = (hashcode * 397) ^ ((!__isset.achievementLevelVersion) ? 0 : AchievementLevelVersion.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.clan) ? 0 : Clan.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.tickers) ? 0 : TCollections.GetHashCode(Tickers));
				hashcode = (hashcode * 397) ^ ((!__isset.teamId) ? 0 : TeamId.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.teamPosition) ? 0 : TeamPosition.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.racerRating) ? 0 : TCollections.GetHashCode(RacerRating));
				// Strings and struct fields can be set yet null. They hash to 0 in that case
				// instead of throwing.
				hashcode = (hashcode * 397) ^ ((!__isset.username) ? 0 : (Username == null ? 0 : Username.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.premiumFunds) ? 0 : PremiumFunds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.funds) ? 0 : Funds.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.specialOffers) ? 0 : TCollections.GetHashCode(SpecialOffers));
				hashcode = (hashcode * 397) ^ ((!__isset.marketPurchasedSlots) ? 0 : MarketPurchasedSlots.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.inventoryPurchasedSlots) ? 0 : InventoryPurchasedSlots.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.id) ? 0 : Id.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.coupons) ? 0 : TCollections.GetHashCode(Coupons));
				hashcode = (hashcode * 397) ^ ((!__isset.timeCreated) ? 0 : TimeCreated.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.promoterRacesCount) ? 0 : PromoterRacesCount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.managerRacesCount) ? 0 : ManagerRacesCount.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.careerStage) ? 0 : CareerStage.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.email) ? 0 : (Email == null ? 0 : Email.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.crew) ? 0 : TCollections.GetHashCode(Crew));
				hashcode = (hashcode * 397) ^ ((!__isset.emailConfirmed) ? 0 : EmailConfirmed.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.passwordSet) ? 0 : PasswordSet.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.subscribed) ? 0 : Subscribed.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.achievementPoints) ? 0 : AchievementPoints.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.prizeCards) ? 0 : TCollections.GetHashCode(PrizeCards));
				hashcode = (hashcode * 397) ^ ((!__isset.userCareerStage) ? 0 : UserCareerStage.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.upgradesUnlocks) ? 0 : TCollections.GetHashCode(UpgradesUnlocks));
				hashcode = (hashcode * 397) ^ ((!__isset.upgradesTutorialCompleted) ? 0 : UpgradesTutorialCompleted.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.customizationTooltipShown) ? 0 : CustomizationTooltipShown.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.countryId) ? 0 : CountryId.GetHashCode());
				// PasswordHash is hashed through TCollections, like the collections, rather than
				// by array reference, to stay consistent with Equals.
				hashcode = (hashcode * 397) ^ ((!__isset.passwordHash) ? 0 : TCollections.GetHashCode(PasswordHash));
				hashcode = (hashcode * 397) ^ ((!__isset.locks) ? 0 : (Locks == null ? 0 : Locks.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.consumables) ? 0 : TCollections.GetHashCode(Consumables));
				hashcode = (hashcode * 397) ^ ((!__isset.purchaseProducts) ? 0 : (PurchaseProducts == null ? 0 : PurchaseProducts.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.prizeBoxes) ? 0 : TCollections.GetHashCode(PrizeBoxes));
				hashcode = (hashcode * 397) ^ ((!__isset.vip) ? 0 : (Vip == null ? 0 : Vip.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.gifts) ? 0 : TCollections.GetHashCode(Gifts));
				hashcode = (hashcode * 397) ^ ((!__isset.connectedToGameCenter) ? 0 : ConnectedToGameCenter.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.subscriptions) ? 0 : TCollections.GetHashCode(Subscriptions));
				hashcode = (hashcode * 397) ^ ((!__isset.carBoosters) ? 0 : TCollections.GetHashCode(CarBoosters));
				hashcode = (hashcode * 397) ^ ((!__isset.pendingInventoryItems) ? 0 : TCollections.GetHashCode(PendingInventoryItems));
				hashcode = (hashcode * 397) ^ ((!__isset.holidayQuests) ? 0 : (HolidayQuests == null ? 0 : HolidayQuests.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.specialEventsAwards) ? 0 : TCollections.GetHashCode(SpecialEventsAwards));
				hashcode = (hashcode * 397) ^ ((!__isset.shortTermStats) ? 0 : (ShortTermStats == null ? 0 : ShortTermStats.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.leagueLeaderboardStats) ? 0 : (LeagueLeaderboardStats == null ? 0 : LeagueLeaderboardStats.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.hidden) ? 0 : Hidden.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.playerCarRatings) ? 0 : TCollections.GetHashCode(PlayerCarRatings));
				hashcode = (hashcode * 397) ^ ((!__isset.lastMechanicDetails) ? 0 : (LastMechanicDetails == null ? 0 : LastMechanicDetails.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.lastTeamAction) ? 0 : LastTeamAction.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.driftRealtime) ? 0 : (DriftRealtime == null ? 0 : DriftRealtime.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.socialNetworkLikes) ? 0 : (SocialNetworkLikes == null ? 0 : SocialNetworkLikes.GetHashCode()));
				hashcode = (hashcode * 397) ^ ((!__isset.connectedToFacebook) ? 0 : ConnectedToFacebook.GetHashCode());
				hashcode = (hashcode * 397) ^ ((!__isset.connectedToGoogle) ? 0 : ConnectedToGoogle.GetHashCode());
			}
			return hashcode;
		}

		/// <summary>
		/// Only present fields are listed, separated by commas. __first keeps the separator off the
		/// first entry. As in Write, reference fields also need a non-null value. Email and
		/// PasswordHash are included in the text when present.
		/// </summary>
		public override string ToString() {
			var __sb = new TStringBuilder("Profile(");
			bool __first = true;
			if (InventoryItems != null && __isset.inventoryItems) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("InventoryItems: ");
				__sb.Append(InventoryItems);
			}
			if (__isset.license) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("License: ");
				__sb.Append(License);
			}
			if (__isset.version) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Version: ");
				__sb.Append(Version);
			}
			if (__isset.achievementLevel) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AchievementLevel: ");
				__sb.Append(AchievementLevel);
			}
			if (__isset.clanRank) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ClanRank: ");
				__sb.Append(ClanRank);
			}
			if (MarketItems != null && __isset.marketItems) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MarketItems: ");
				__sb.Append(MarketItems);
			}
			if (PlayerCarLikes != null && __isset.playerCarLikes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarLikes: ");
				__sb.Append(PlayerCarLikes);
			}
			if (Achievements != null && __isset.achievements) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Achievements: ");
				__sb.Append(Achievements);
			}
			if (__isset.achievementLevelVersion) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AchievementLevelVersion: ");
				__sb.Append(AchievementLevelVersion);
			}
			if (__isset.clan) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Clan: ");
				__sb.Append(Clan);
			}
			if (Tickers != null && __isset.tickers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Tickers: ");
				__sb.Append(Tickers);
			}
			if (__isset.teamId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamId: ");
				__sb.Append(TeamId);
			}
			if (__isset.teamPosition) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TeamPosition: ");
				__sb.Append(TeamPosition);
			}
			if (RacerRating != null && __isset.racerRating) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("RacerRating: ");
				__sb.Append(RacerRating);
			}
			if (Username != null && __isset.username) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Username: ");
				__sb.Append(Username);
			}
			if (__isset.premiumFunds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PremiumFunds: ");
				__sb.Append(PremiumFunds);
			}
			if (__isset.funds) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Funds: ");
				__sb.Append(Funds);
			}
			if (SpecialOffers != null && __isset.specialOffers) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SpecialOffers: ");
				__sb.Append(SpecialOffers);
			}
			if (__isset.marketPurchasedSlots) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("MarketPurchasedSlots: ");
				__sb.Append(MarketPurchasedSlots);
			}
			if (__isset.inventoryPurchasedSlots) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("InventoryPurchasedSlots: ");
				__sb.Append(InventoryPurchasedSlots);
			}
			if (__isset.id) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Id: ");
				__sb.Append(Id);
			}
			if (Coupons != null && __isset.coupons) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Coupons: ");
				__sb.Append(Coupons);
			}
			if (__isset.timeCreated) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("TimeCreated: ");
				__sb.Append(TimeCreated);
			}
			if (__isset.promoterRacesCount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PromoterRacesCount: ");
				__sb.Append(PromoterRacesCount);
			}
			if (__isset.managerRacesCount) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ManagerRacesCount: ");
				__sb.Append(ManagerRacesCount);
			}
			if (__isset.careerStage) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CareerStage: ");
				__sb.Append(CareerStage);
			}
			if (Email != null && __isset.email) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Email: ");
				__sb.Append(Email);
			}
			if (Crew != null && __isset.crew) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Crew: ");
				__sb.Append(Crew);
			}
			if (__isset.emailConfirmed) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("EmailConfirmed: ");
				__sb.Append(EmailConfirmed);
			}
			if (__isset.passwordSet) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PasswordSet: ");
				__sb.Append(PasswordSet);
			}
			if (__isset.subscribed) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Subscribed: ");
				__sb.Append(Subscribed);
			}
			if (__isset.achievementPoints) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("AchievementPoints: ");
				__sb.Append(AchievementPoints);
			}
			if (PrizeCards != null && __isset.prizeCards) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PrizeCards: ");
				__sb.Append(PrizeCards);
			}
			if (__isset.userCareerStage) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UserCareerStage: ");
				__sb.Append(UserCareerStage);
			}
			if (UpgradesUnlocks != null && __isset.upgradesUnlocks) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UpgradesUnlocks: ");
				__sb.Append(UpgradesUnlocks);
			}
			if (__isset.upgradesTutorialCompleted) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("UpgradesTutorialCompleted: ");
				__sb.Append(UpgradesTutorialCompleted);
			}
			if (__isset.customizationTooltipShown) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CustomizationTooltipShown: ");
				__sb.Append(CustomizationTooltipShown);
			}
			if (__isset.countryId) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CountryId: ");
				__sb.Append(CountryId);
			}
			if (PasswordHash != null && __isset.passwordHash) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PasswordHash: ");
				__sb.Append(PasswordHash);
			}
			if (Locks != null && __isset.locks) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Locks: ");
				__sb.Append(Locks);
			}
			if (Consumables != null && __isset.consumables) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Consumables: ");
				__sb.Append(Consumables);
			}
			if (PurchaseProducts != null && __isset.purchaseProducts) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PurchaseProducts: ");
				__sb.Append(PurchaseProducts);
			}
			if (PrizeBoxes != null && __isset.prizeBoxes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PrizeBoxes: ");
				__sb.Append(PrizeBoxes);
			}
			if (Vip != null && __isset.vip) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Vip: ");
				__sb.Append(Vip);
			}
			if (Gifts != null && __isset.gifts) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Gifts: ");
				__sb.Append(Gifts);
			}
			if (__isset.connectedToGameCenter) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ConnectedToGameCenter: ");
				__sb.Append(ConnectedToGameCenter);
			}
			if (Subscriptions != null && __isset.subscriptions) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Subscriptions: ");
				__sb.Append(Subscriptions);
			}
			if (CarBoosters != null && __isset.carBoosters) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("CarBoosters: ");
				__sb.Append(CarBoosters);
			}
			if (PendingInventoryItems != null && __isset.pendingInventoryItems) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PendingInventoryItems: ");
				__sb.Append(PendingInventoryItems);
			}
			if (HolidayQuests != null && __isset.holidayQuests) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("HolidayQuests: ");
				__sb.Append(HolidayQuests);
			}
			if (SpecialEventsAwards != null && __isset.specialEventsAwards) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SpecialEventsAwards: ");
				__sb.Append(SpecialEventsAwards);
			}
			if (ShortTermStats != null && __isset.shortTermStats) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ShortTermStats: ");
				__sb.Append(ShortTermStats);
			}
			if (LeagueLeaderboardStats != null && __isset.leagueLeaderboardStats) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("LeagueLeaderboardStats: ");
				__sb.Append(LeagueLeaderboardStats);
			}
			if (__isset.hidden) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Hidden: ");
				__sb.Append(Hidden);
			}
			if (PlayerCarRatings != null && __isset.playerCarRatings) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("PlayerCarRatings: ");
				__sb.Append(PlayerCarRatings);
			}
			if (LastMechanicDetails != null && __isset.lastMechanicDetails) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("LastMechanicDetails: ");
				__sb.Append(LastMechanicDetails);
			}
			if (__isset.lastTeamAction) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("LastTeamAction: ");
				__sb.Append(LastTeamAction);
			}
			if (DriftRealtime != null && __isset.driftRealtime) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("DriftRealtime: ");
				__sb.Append(DriftRealtime);
			}
			if (SocialNetworkLikes != null && __isset.socialNetworkLikes) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("SocialNetworkLikes: ");
				__sb.Append(SocialNetworkLikes);
			}
			if (__isset.connectedToFacebook) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ConnectedToFacebook: ");
				__sb.Append(ConnectedToFacebook);
			}
			if (__isset.connectedToGoogle) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("ConnectedToGoogle: ");
				__sb.Append(ConnectedToGoogle);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
