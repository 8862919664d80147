using System;
using System.Collections.Generic;
using System.Net.Sockets;
using EVTELIX.Network.Thrift.Model;
using N2O.Mail;
using N2O.Util;
using Thrift.Protocol;
using Thrift.Transport;
using Profile = EVTELIX.Profile;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;

namespace EVTELIX.Network
{
	/// <summary>
	/// Sends the game's requests to the server in Thrift's binary protocol over a connection
	/// to Host:Port, and applies what comes back to settings_.Profile. OfflineClient overrides the
	/// requests to answer them on the device.
	/// </summary>
	public partial class Client
	{
		[Inject]
		protected Settings settings_;

		[Inject]
		protected ApplicationEventDispatcher eventDispatcher_;

		public string Host { get; set; }
		public int Port { get; set; }
		public int ConnectionTimeoutInMillis { get; set; }
		public int ReadTimeoutInMillis { get; set; }
		public int WriteTimeoutInMillis { get; set; }
		public int KeepAliveInSeconds { get; set; }

		/// <summary>
		/// Operations sent and not yet answered, in the order they were sent.
		/// </summary>
		private readonly List<Operation> enqueued = new List<Operation>();
		private int sequence;

		private long sessionUserId = -1;
		private DateTime sessionLastUsed = DateTime.MinValue;
		private const int SESSION_EXPIRATION_IN_SECONDS = 30 * 60;

		public Client()
		{
			Host = "127.0.0.1";
			Port = 9443;
			ConnectionTimeoutInMillis = 3000;
			ReadTimeoutInMillis = 10000;
			WriteTimeoutInMillis = 10000;
		}

		#region Sending

		public bool ContainsEnqueuedOperation(Operation operation)
		{
			return enqueued.Contains(operation);
		}

		/// <summary>
		/// onFailure receives every failure and tells whether it dealt with it; a failure it leaves
		/// is passed to the ErrorHandler with a retry of the same request, except a network error
		/// when handleNetworkErrors is false.
		/// </summary>
		public void Send<TRequest, TResponse>(Operation operation, TRequest request, Action<TResponse> onSuccess, Func<Exception, bool> onFailure = null, bool handleNetworkErrors = true)
			where TRequest : TBase
			where TResponse : TBase, new()
		{
			Exception error;
			TResponse response = Call<TRequest, TResponse>(operation, request, out error);
			if (error == null)
			{
				onSuccess.Fire(response);
				return;
			}
			if (onFailure != null && onFailure(error))
			{
				return;
			}
			if (!handleNetworkErrors && ErrorHandler.IsNetworkError(error))
			{
				return;
			}
			DependencyInjector.Resolve<ErrorHandler>().Handle(error, () => Send(operation, request, onSuccess, onFailure, handleNetworkErrors));
		}

		/// <summary>
		/// onFailure, when given, takes the failure over entirely.
		/// </summary>
		public void Send<TRequest, TResponse>(Operation operation, TRequest request, Action<TResponse> onSuccess, Action<Exception> onFailure, bool handleNetworkErrors = true)
			where TRequest : TBase
			where TResponse : TBase, new()
		{
			Send(operation, request, onSuccess, ToHandled(onFailure), handleNetworkErrors);
		}

		/// <summary>
		/// Requests sent without a lock run beside the player's input, as polling and race-end
		/// reports do. Requests here complete inside the call, so no input is taken meanwhile
		/// either way.
		/// </summary>
		public void SendWithoutLock<TRequest, TResponse>(Operation operation, TRequest request, Action<TResponse> onSuccess, Func<Exception, bool> onFailure = null, bool handleNetworkErrors = true)
			where TRequest : TBase
			where TResponse : TBase, new()
		{
			Send(operation, request, onSuccess, onFailure, handleNetworkErrors);
		}

		/// <summary>
		/// For the older operations whose responses carry their error in the response's error
		/// field: the response reaches onSuccess whatever that field holds.
		/// </summary>
		public void SendObsolete<TRequest, TResponse>(Operation operation, TRequest request, Action<TResponse> onSuccess, Action<Exception> onFailure)
			where TRequest : TBase
			where TResponse : TBase, new()
		{
			Send(operation, request, onSuccess, onFailure);
		}

		private static Func<Exception, bool> ToHandled(Action<Exception> onFailure)
		{
			if (onFailure == null)
			{
				return null;
			}
			return e =>
			{
				onFailure(e);
				return true;
			};
		}

		/// <summary>
		/// Writes the operation's name, a sequence number and the request, and reads back a flag
		/// telling whether the response or the error follows. Nothing is thrown: a failure comes
		/// back in error. The offline client answers the operations it knows itself.
		/// </summary>
		protected virtual TResponse Call<TRequest, TResponse>(Operation operation, TRequest request, out Exception error)
			where TRequest : TBase
			where TResponse : TBase, new()
		{
			error = null;
			enqueued.Add(operation);
			try
			{
				using (var tcp = new TcpClient())
				{
					if (!tcp.ConnectAsync(Host, Port).Wait(ConnectionTimeoutInMillis))
					{
						throw new TimeoutException("Connection to " + Host + ":" + Port + " timed out");
					}
					tcp.ReceiveTimeout = ReadTimeoutInMillis;
					tcp.SendTimeout = WriteTimeoutInMillis;
					var stream = tcp.GetStream();
					var protocol = new TBinaryProtocol(new TStreamTransport(stream, stream));
					protocol.WriteString(operation.ToString());
					protocol.WriteI32(++sequence);
					request.Write(protocol);
					protocol.Transport.Flush();

					if (!protocol.ReadBool())
					{
						var failure = new ResponseFailure();
						failure.Read(protocol);
						throw new ClientServerException(failure.Error);
					}
					var response = new TResponse();
					response.Read(protocol);
					sessionLastUsed = DateTime.Now;
					return response;
				}
			}
			catch (AggregateException e)
			{
				error = e.InnerException;
			}
			catch (Exception e)
			{
				error = e;
			}
			finally
			{
				enqueued.Remove(operation);
			}
			return default(TResponse);
		}

		#endregion

		#region Session and login

		public virtual bool IsSessionValid(long userId)
		{
			return sessionUserId == userId && (DateTime.Now - sessionLastUsed).TotalSeconds < SESSION_EXPIRATION_IN_SECONDS;
		}

		/// <summary>
		/// The profile logged in has a session from now on; each answered request keeps it alive.
		/// </summary>
		protected void StartSession(long userId)
		{
			sessionUserId = userId;
			sessionLastUsed = DateTime.Now;
		}

		/// <summary>
		/// Ends the session of the profile logged in: the next request logs in again.
		/// </summary>
		public virtual void InvalidateSession()
		{
			sessionUserId = -1;
		}

		/// <summary>
		/// onSuccess gets the user id, the password hash, whether the profile is new and the
		/// server's version. A privacy policy the player has not agreed to goes to
		/// onPrivacyPolicyError, which may send the request again.
		/// </summary>
		public virtual void Login(LoginRequest request, Action<long, byte[], bool, string> onSuccess, Action<Exception> onFailure, Action<LoginRequest, Action<long, byte[], bool, string>, Action<Exception>> onPrivacyPolicyError)
		{
			Send<LoginRequest, LoginResponse>(Operation.LOGIN, request, response =>
			{
				StartSession(response.UserId);
				onSuccess.Fire(response.UserId, response.PasswordHash, response.NewProfile, response.ServerVersion);
			}, e =>
			{
				if (ErrorHandler.IsPrivacyPolicyError(e) && onPrivacyPolicyError != null)
				{
					onPrivacyPolicyError(request, onSuccess, onFailure);
				}
				else
				{
					onFailure.Fire(e);
				}
			});
		}

		public virtual void Login(string username, byte[] passwordHash, Action<long, byte[], bool, string> onSuccess, Action<Exception> onFailure)
		{
			Login(new LoginRequest { Username = username, PasswordHash = passwordHash }, onSuccess, onFailure, null);
		}

		/// <summary>
		/// onSuccess gets whether the profile is new and the server's version.
		/// </summary>
		public virtual void Login(long userId, byte[] passwordHash, Action<bool, string> onSuccess, Action<Exception> onFailure)
		{
			Login(new LoginRequest { UserId = userId, PasswordHash = passwordHash }, (id, hash, newProfile, version) => onSuccess.Fire(newProfile, version), onFailure, null);
		}

		/// <summary>
		/// Registers a new player under a generated password and logs in with it.
		/// </summary>
		public virtual void RegisterPlayerAndLogin(Action<long, byte[], bool, string> onSuccess, Action<Exception> onFailure, bool nnsInstalled)
		{
			byte[] passwordHash = Password.GeneratePassword();
			var request = new RegisterRequest { PasswordHash = passwordHash, NnsInstalled = nnsInstalled };
			Send<RegisterRequest, RegisterResponse>(Operation.REGISTER, request, response =>
			{
				Login(new LoginRequest { UserId = response.UserId, PasswordHash = passwordHash }, onSuccess, onFailure, null);
			}, onFailure);
		}

		public virtual void PasswordRecovery(string usernameOrEmail, Action<bool> onSuccess, Action<Exception> onFailure)
		{
			var request = new PasswordRecoveryRequest { UsernameOrEmail = usernameOrEmail };
			Send<PasswordRecoveryRequest, PasswordRecoveryResponse>(Operation.PASSWORD_RECOVERY, request, response => onSuccess.Fire(response.Sent), onFailure);
		}

		#endregion

		#region Profile

		public virtual void Sync(SyncRequest request, Action<SyncResponse> onSuccess, Action<Exception> onFailure)
		{
			Send(Operation.SYNC, request, onSuccess, onFailure);
		}

		public virtual void UpdateProfile(UpdateProfileRequest request, Action<UpdateProfileResponse> onSuccess, Action<Exception> onFailure)
		{
			Send(Operation.UPDATE_PROFILE, request, onSuccess, onFailure);
		}

		/// <summary>
		/// Applies a profile and car list that the server sent back. A profile older than the one
		/// held means the two went apart: nothing is applied and onSyncLost runs.
		/// </summary>
		protected void UpdateProfile(Profile profile, EVTELIX.Network.Thrift.Model.Profile updatedProfile, EVTELIX.Network.Thrift.Model.PlayerCars updatedPlayerCars, Action onSyncLost)
		{
			if (updatedProfile != null && updatedProfile.__isset.version && updatedProfile.Version < profile.Version)
			{
				onSyncLost.Fire();
				return;
			}
			if (updatedProfile != null)
			{
				// Listeners that compare the old state with the new (the tickers) hear it first.
				eventDispatcher_.FireBeforeProfileUpdate(profile, updatedProfile);
				profile.Update(updatedProfile);
			}
			if (updatedPlayerCars != null)
			{
				profile.PlayerCars.Update(updatedPlayerCars);
			}
			eventDispatcher_.FireOnProfileUpdate(profile, updatedProfile);
			eventDispatcher_.FireOnProfileAfterUpdate(profile);
		}

		/// <summary>
		/// Sends a request whose response carries the changed profile and cars, applies them and
		/// then calls onSuccess with the response.
		/// </summary>
		private void SendProfileChange<TRequest, TResponse>(Operation operation, TRequest request, Func<TResponse, EVTELIX.Network.Thrift.Model.Profile> profileOf, Func<TResponse, EVTELIX.Network.Thrift.Model.PlayerCars> playerCarsOf, Action<TResponse> onSuccess, Action onSyncLost, Action<Exception> onFailure)
			where TRequest : TBase
			where TResponse : TBase, new()
		{
			Send<TRequest, TResponse>(operation, request, response =>
			{
				UpdateProfile(settings_.Profile, profileOf(response), playerCarsOf(response), onSyncLost);
				onSuccess.Fire(response);
			}, onFailure);
		}

		private void SendProfileChange(Operation operation, ProfileChangeRequest request, Action onSuccess, Action<Exception> onFailure)
		{
			request.ProfileVersion = settings_.Profile.Version;
			SendProfileChange<ProfileChangeRequest, ProfileChangeResponse>(operation, request, r => r.Profile, r => r.PlayerCars, r => onSuccess.Fire(), null, onFailure);
		}

		public virtual void GetShortProfile(long profileId, Action<GetShortProfileResponse> onSuccess, Action<Exception> onFailure)
		{
			Send(Operation.GET_SHORT_PROFILE, new ProfileChangeRequest { ProfileId = profileId }, onSuccess, onFailure);
		}

		public virtual void SetProfileVisibility(bool hideProfile, Price price, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.SET_PROFILE_VISIBILITY, new ProfileChangeRequest { Hidden = hideProfile, Price = price }, onSuccess, onFailure);
		}

		public virtual void GetPremiumOffer(Profile profile, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.GET_PREMIUM_OFFER, new ProfileChangeRequest(), onSuccess, onFailure);
		}

		#endregion

		#region Cars

		public virtual void PurchaseCar(Price price, int carId, string newCarName, Action<PurchaseCarResponse> onSuccess, Action<Exception> onFailure)
		{
			var request = new ProfileChangeRequest { Price = price, CarId = carId, Name = newCarName, ProfileVersion = settings_.Profile.Version };
			SendProfileChange<ProfileChangeRequest, PurchaseCarResponse>(Operation.PURCHASE_CAR, request, r => r.Profile, r => r.PlayerCars, onSuccess, null, onFailure);
		}

		public virtual void PurchaseCarOffer(Profile profile, PlayerCar playerCar, CarOffer carOffer, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.PURCHASE_CAR_OFFER, new ProfileChangeRequest { PlayerCarId = playerCar.Id, CarOffer = carOffer }, onSuccess, onFailure);
		}

		public virtual void ChangePlayerCarName(PlayerCar playerCar, string name, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.CHANGE_PLAYER_CAR_NAME, new ProfileChangeRequest { PlayerCarId = playerCar.Id, Name = name }, onSuccess, onFailure);
		}

		public virtual void Customize(PlayerCar playerCar, Customization customization, Price price, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.CUSTOMIZE, new ProfileChangeRequest { PlayerCarId = playerCar.Id, Customization = customization, Price = price }, onSuccess, onFailure);
		}

		public virtual void SaveTuningPresets(PlayerCar playerCar, Dictionary<GearboxTuningPreset, GearboxTuning> tuningPresets, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.GEARBOX_TUNE, new ProfileChangeRequest { PlayerCarId = playerCar.Id, TuningPresets = tuningPresets }, onSuccess, onFailure);
		}

		public virtual void SaveActiveTuning(PlayerCar playerCar, GearboxTuning activeTuning, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.GEARBOX_TUNE, new ProfileChangeRequest { PlayerCarId = playerCar.Id, ActiveTuning = activeTuning }, onSuccess, onFailure);
		}

		/// <summary>
		/// Installs a bought or blueprint upgrade, or switches to one already bought; id 0 removes
		/// the unit's upgrade.
		/// </summary>
		public virtual void Upgrade(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit, int? upgradeId, int? blueprintId, Price price, Action<UpgradeResponse> onSuccess, Action onSyncLost, Action<Exception> onFailure)
		{
			var request = new ProfileChangeRequest { PlayerCarId = playerCar.Id, UpgradeCategory = category, UpgradeUnit = unit, Price = price, ProfileVersion = settings_.Profile.Version };
			if (upgradeId != null)
			{
				request.UpgradeId = upgradeId.Value;
			}
			if (blueprintId != null)
			{
				request.InventoryItemId = blueprintId.Value;
			}
			SendProfileChange<ProfileChangeRequest, UpgradeResponse>(Operation.UPGRADE, request, r => r.Profile, r => r.PlayerCars, onSuccess, onSyncLost, onFailure);
		}

		public virtual void Upgrade(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit, short schema, Price price, Action<UpgradeResponse> onSuccess, Action onSyncLost, Action<Exception> onFailure)
		{
			var request = new ProfileChangeRequest { PlayerCarId = playerCar.Id, UpgradeCategory = category, UpgradeUnit = unit, Schema = schema, Price = price, ProfileVersion = settings_.Profile.Version };
			SendProfileChange<ProfileChangeRequest, UpgradeResponse>(Operation.UPGRADE, request, r => r.Profile, r => r.PlayerCars, onSuccess, onSyncLost, onFailure);
		}

		public void Upgrade(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit, int? upgradeId, int? blueprintId, Price price, Action<UpgradeResponse> onSuccess, Action<Exception> onFailure)
		{
			Upgrade(playerCar, category, unit, upgradeId, blueprintId, price, onSuccess, null, onFailure);
		}

		public void Upgrade(PlayerCar playerCar, UpgradeCategory category, UpgradeUnit unit, short schema, Price price, Action<UpgradeResponse> onSuccess, Action<Exception> onFailure)
		{
			Upgrade(playerCar, category, unit, schema, price, onSuccess, null, onFailure);
		}

		public virtual void SellUpgrade(int upgradeId, UpgradeCategory upgradeCategoty, UpgradeUnit upgradeUnit, Price price, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.SELL_UPGRADE, new ProfileChangeRequest { UpgradeId = upgradeId, UpgradeCategory = upgradeCategoty, UpgradeUnit = upgradeUnit, Price = price }, onSuccess, onFailure);
		}

		#endregion

		#region Races

		public virtual void GameEventEnd(GameEvent gameEvent, Profile profile, PlayerCar playerCar, RaceDetails raceDetails, bool? cheatWin, bool? disqualified, bool? ignoreRequestReceiveTime, bool? ignoreRaceVerification, bool? engineBlown, int opponentRaceTime, Action onEndSuccess, Action onSyncLost, Action<Exception> onFailure)
		{
			var request = new RaceEndRequestV2 { EventId = gameEvent.Id, PlayerCarId = playerCar.Id, RaceDetails = raceDetails, ProfileVersion = profile.Version, OpponentRaceTime = opponentRaceTime };
			if (cheatWin != null) request.CheatWin = cheatWin.Value;
			if (disqualified != null) request.Disqualified = disqualified.Value;
			if (ignoreRequestReceiveTime != null) request.IgnoreRequestReceiveTime = ignoreRequestReceiveTime.Value;
			if (ignoreRaceVerification != null) request.IgnoreRaceVerification = ignoreRaceVerification.Value;
			if (engineBlown != null) request.EngineBlown = engineBlown.Value;
			SendProfileChange<RaceEndRequestV2, RaceEndResponse>(Operation.RACE_END, request, r => r.Profile, r => null, response =>
			{
				gameEvent.RaceEndResponse = response;
				onEndSuccess.Fire();
			}, onSyncLost, onFailure);
		}

		/// <summary>
		/// Asks for the player's team tournament registrations and registers the car for eventId
		/// when one is given. onSuccess learns whether the answer resynced the car's events; an answer
		/// that carries a restriction error (the car may not enter) goes to onRestrictionError.
		/// </summary>
		public virtual void TeamEventsRegister(Profile profile, PlayerCar playerCar, int? eventId, Action<TeamEventRegisterResponse, bool> onSuccess, Action<Exception, bool> onFailure, Action<TeamEventRegisterResponse> onRestrictionError)
		{
			var request = new TeamEventRegisterRequest { ProfileVersion = profile.Version, PlayerCarId = playerCar.Id, PlayerCarVersion = playerCar.Version };
			if (eventId != null)
			{
				request.EventId = eventId.Value;
			}
			Send<TeamEventRegisterRequest, TeamEventRegisterResponse>(Operation.TEAM_EVENT_REGISTER, request, response =>
			{
				UpdateProfile(profile, response.Profile, response.PlayerCars, null);
				if (response.__isset.restrictionError)
				{
					onRestrictionError.Fire(response);
					return;
				}
				onSuccess.Fire(response, response.__isset.playerCars);
			}, e => onFailure.Fire(e, false));
		}

		/// <summary>
		/// The season running now, in the response's Season (unset between seasons).
		/// </summary>
		public virtual void SeasonStatus(Action<SeasonStatusResponse> onSuccess, Action<Exception> onFailure)
		{
			var request = new SeasonStatusRequest { ProfileVersion = settings_.Profile.Version, PlayerCarId = settings_.Profile.PlayerCars.CurrentCar.Id };
			Send(Operation.SEASON_STATUS, request, onSuccess, onFailure);
		}

		/// <summary>
		/// The standings of the season with this id, current or past.
		/// </summary>
		public virtual void GetSeasonLeaderboard(int seasonId, Action<SeasonLeaderboardResponse> onSuccess, Action<Exception> onFailure)
		{
			Send(Operation.GET_SEASON_LEADERBOARD, new SeasonLeaderboardRequest { SeasonId = seasonId }, onSuccess, onFailure);
		}

		public virtual void GetLeaderboard(Distance distance, List<CarClassTierKey> classAndTiers, int? carId, Action<LeaderboardResponse> onSuccess, Action<Exception> onFailure)
		{
			var request = new LeaderboardRequest { Distance = distance, ClassAndTiers = classAndTiers };
			if (carId != null)
			{
				request.CarId = carId.Value;
			}
			Send(Operation.GET_LEADERBOARD, request, onSuccess, onFailure);
		}

		public virtual void GetClanStats(int? eventId, Action<ClanRaceStats> onSuccess, Action<Exception> onFailure)
		{
			var request = new LeaderboardRequest();
			if (eventId != null)
			{
				request.EventId = eventId.Value;
			}
			Send(Operation.GET_CLAN_STATS, request, onSuccess, onFailure);
		}

		public virtual void OpenPrizeCard(int cardId, Action<PrizeCardOpenResponse> onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange<ProfileChangeRequest, PrizeCardOpenResponse>(Operation.OPEN_PRIZE_CARD, new ProfileChangeRequest { CardId = cardId }, r => r.Profile, r => null, onSuccess, null, onFailure);
		}

		public virtual void OpenPrizeBox(int prizeBoxId, Action<PrizeBoxOpenResponse> onSuccess, Action<Exception> onFailure)
		{
			Send(Operation.OPEN_PRIZE_BOX, new ProfileChangeRequest { PrizeBoxId = prizeBoxId }, onSuccess, onFailure);
		}

		/// <summary>
		/// Tells the server which tickers the player has seen, so it sends them no more.
		/// </summary>
		public virtual void SuppressTickers(List<Thrift.Model.Ticker> tickers, Action onSuccess, Action<Exception> onFailure)
		{
			Send<SuppressTickersRequest, SuppressTickersResponse>(Operation.SUPPRESS_TICKERS, new SuppressTickersRequest { Tickers = tickers }, r => onSuccess.Fire(), onFailure);
		}

		/// <summary>
		/// Likes another racer's car; onSuccess gets the car's new like count.
		/// </summary>
		public virtual void LikePlayerCar(long playerCarId, long userId, Action<int> onSuccess, Action<Exception> onFailure)
		{
			var request = new ProfileChangeRequest { PlayerCarId = playerCarId, ProfileId = userId };
			Send<ProfileChangeRequest, LikePlayerCarResponse>(Operation.LIKE_PLAYER_CAR, request, r => onSuccess.Fire(r.Likes), onFailure);
		}

		#endregion

		#region Mail

		public virtual void CheckMail(MailBoxType mailBoxType, int existingMailsCount, long lastMailId, Action<bool> onSuccess, Action<Exception> onFailure)
		{
			var request = new MailRequest { MailBoxType = (int)mailBoxType, ExistingMailsCount = existingMailsCount, LastMailId = lastMailId };
			Send<MailRequest, CheckMailResponse>(Operation.CHECK_MAIL, request, r => onSuccess.Fire(r.HasNewMail), onFailure);
		}

		public virtual void SyncMail(MailBoxType mailBoxType, List<long> existingMails, List<long> deletedMails, Action<SyncMailResponse> onSuccess, Action<Exception> onFailure)
		{
			var request = new MailRequest { MailBoxType = (int)mailBoxType, ExistingMails = existingMails, DeletedMails = deletedMails };
			Send(Operation.SYNC_MAIL, request, onSuccess, onFailure);
		}

		#endregion

		#region Inventory and market

		public virtual void SellItems(List<InventoryItem> items, Price price, Action onSuccess, Action<Exception> onFailure)
		{
			var ids = new List<int>();
			foreach (var item in items)
			{
				ids.Add(item.Id);
			}
			SendProfileChange(Operation.SELL_ITEMS, new ProfileChangeRequest { InventoryItemIds = ids, Price = price }, onSuccess, onFailure);
		}

		public virtual void PurchaseSlots(int quantity, Price price, List<int> pendingItems, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.PURCHASE_SLOTS, new ProfileChangeRequest { Quantity = quantity, Price = price, InventoryItemIds = pendingItems }, onSuccess, onFailure);
		}

		/// <summary>
		/// Moves pending items from the bank into free storage slots.
		/// </summary>
		public virtual void TakePendingItem(List<int> pendingItems, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.TAKE_PENDING_ITEMS, new ProfileChangeRequest { InventoryItemIds = pendingItems }, onSuccess, onFailure);
		}

		public virtual void MarketPurchaseSlot(Price price, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.MARKET_PURCHASE_SLOT, new ProfileChangeRequest { Price = price }, onSuccess, onFailure);
		}

		public virtual void MarketRecall(int marketItemId, Price recallPrice, Action onSuccess, Action<Exception> onError)
		{
			SendProfileChange(Operation.MARKET_RECALL, new ProfileChangeRequest { InventoryItemId = marketItemId, Price = recallPrice }, onSuccess, onError);
		}

		public virtual void MarketAds(Profile profile, int carId, Action<List<MarketItem>> onSuccess, Action<Exception> onFailure, Price price = null)
		{
			var request = new ProfileChangeRequest { CarId = carId, Price = price };
			Send<ProfileChangeRequest, MarketAdsResponse>(Operation.MARKET_ADS, request, r => onSuccess.Fire(r.MarketItems), onFailure);
		}

		/// <summary>
		/// The market's lots for the player's car.
		/// </summary>
		public void MarketAds(PlayerCar car, Action<List<MarketItem>> onSuccess, Action<Exception> onFailure)
		{
			MarketAds(settings_.Profile, car.CarId, onSuccess, onFailure);
		}

		public virtual void MarketPurchase(MarketItem marketItem, Price slotPrice, Action onSuccess, Action<Exception> onFailure)
		{
			SendProfileChange(Operation.MARKET_PURCHASE, new ProfileChangeRequest { InventoryItemId = marketItem.InventoryItem.Id, Price = marketItem.Price, SlotPrice = slotPrice }, onSuccess, onFailure);
		}

		public virtual void MarketSale(int inventoryId, Price price, Price slotPrice, Action onSuccess, Action<Exception> onFailure)
		{
			var request = new MarketSaleRequest { ProfileVersion = settings_.Profile.Version, InventoryItemId = inventoryId, Price = price };
			if (slotPrice != null)
			{
				request.MarketSlotPurchasePrice = slotPrice;
			}
			SendProfileChange<MarketSaleRequest, MarketSaleResponse>(Operation.MARKET_SALE, request, r => r.Profile, r => null, r => onSuccess.Fire(), null, onFailure);
		}

		#endregion

		#region Crew mechanic

		public virtual void CrewMechanicQuery(CrewMechanicRequestType type, int blueprintId, long playerCarId, Action<CrewMechanicQueryResponse> onSuccess, Action<Exception> onFailure)
		{
			var request = new CrewMechanicRequest { Type = type, BlueprintId = blueprintId, PlayerCarId = playerCarId };
			Send(Operation.CREW_MECHANIC_QUERY, request, onSuccess, onFailure);
		}

		public virtual void CrewMechanicUse(CrewMechanicRequestType type, int blueprintId, int blueprintImproverId, long playerCarId, long playerCarVersion, Price price, Action<CrewMechanicResponse> onSuccess, Action<Exception> onFailure)
		{
			var request = new CrewMechanicRequest { Type = type, BlueprintId = blueprintId, BlueprintImproverId = blueprintImproverId, PlayerCarId = playerCarId, PlayerCarVersion = playerCarVersion, Price = price };
			SendProfileChange<CrewMechanicRequest, CrewMechanicResponse>(Operation.CREW_MECHANIC_USE, request, r => r.Profile, r => null, onSuccess, null, onFailure);
		}

		#endregion
	}
}
