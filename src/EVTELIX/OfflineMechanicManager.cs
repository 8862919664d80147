/*
 * Simulates the mechanic crew without a server by editing the inherited settings.Profile in place
 * and answering each request with a locally built response. Creating, modifying and upgrading
 * blueprints and trading in cars change the inventory or funds. Most of these then replace the
 * MECHANIC crew member to start its cooldown and call CacheMechanic so the cached mechanic matches
 * the edited profile, and only then fire the success callback. The public flags steer the
 * outcomes: forced failure, an offered rework, refused redraws, premium pricing and whether
 * analysis returns a blueprint.
 */
using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

namespace EVTELIX
{
    public class OfflineMechanicManager : MechanicManager
    {
        [Inject]
        private ErrorHandler errorHandler;

        /// <summary>
        /// When set, modifying or upgrading a blueprint and analysing one both pass an exception to
        /// errorHandler and to the failure callback, and change nothing in the profile.
        /// </summary>
        public bool FailRequests;
        /// <summary>
        /// When set, each crew refresh attaches a rework price of 1 premium, and RedoBlueprint
        /// keeps that offer instead of clearing it.
        /// </summary>
        public bool CanRedoAgain;
        public bool CantRedraw;
        public bool ModifyBpForCash;
        public bool AnalyseYieldsNewItem;

        public override void ResetCooldown(Action<CrewMechanicResetCooldownResponse> onSuccess, Action<Exception> onFailure = null)
        {
            var resp = new CrewMechanicResetCooldownResponse();
            // CacheMechanic runs after the change so the cached mechanic sees the zero cooldown.
            settings.Profile.Crew[CrewSpeciality.MECHANIC].CooldownInSeconds = 0;
            CacheMechanic();
            onSuccess.Fire(resp);
        }

        public override void CreateNewBlueprint(Action<CrewMechanicCreateBlueprintResponse> onSuccess, Action<Exception> onFailure = null)
        {
            var resp = new CrewMechanicCreateBlueprintResponse();

            var man = DependencyInjector.Resolve<OfflineModeManager>();

            resp.InventoryItems = new List<InventoryItem>
            {
                man.CreateBlueprintInventoryItem(settings.Profile.PlayerCars.CurrentCar)
            };
            // The new blueprint goes to the storage, or waits in the bank while the storage is full.
            if (settings.Profile.FreeStorageSlotsCount > 0)
            {
                settings.Profile.InventoryItems.Add(resp.InventoryItems[0]);
            }
            else
            {
                // The response lists the same item as pending, so the caller can tell it landed in
                // the bank rather than in storage.
                resp.PendingInventoryItems = resp.InventoryItems;
                settings.Profile.PendingInventoryItems.Add(resp.InventoryItems[0]);
            }

            // Replacing the whole crew member drops any earlier MechanicDetails, so a rework is
            // offered again only through the CanRedoAgain branch below; this step must come before
            // that branch or the new details would be overwritten.
            settings.Profile.Crew[CrewSpeciality.MECHANIC] = new CrewMember
            {
                Speciality = CrewSpeciality.MECHANIC,
                LastUseTime = DateUtils.ToUnixTimestamp(DateTime.Now),
                CooldownInSeconds = 30
            };

            if (CanRedoAgain)
            {
                settings.Profile.Crew[CrewSpeciality.MECHANIC].MechanicDetails = new CrewMechanicDetails
                {
                    ReworkPrice = new Price { PremiumAmount = 1 }
                };
            }

            CacheMechanic();
            onSuccess.Fire(resp);
        }

        public override void ModifyOrUpgradeBlueprint(InventoryItem blueprint, InventoryItem upgrader, PlayerCars.PlayerCar playerCar, Action<CrewMechanicModifyOrUpgradeBlueprintResponse> success, Action<Exception> failure = null)
		{
            if (FailRequests)
            {
                var ex = new Exception("Test fail");
                errorHandler.Handle(ex, null);
                failure.Fire(ex);
                return;
            }

            // Redraw refused: an empty response is reported as success, and the profile, including
            // the upgrader, is left untouched.
            if (CantRedraw)
            {
                success.Fire(new CrewMechanicModifyOrUpgradeBlueprintResponse());
                return;
            }

            // The upgrader is consumed in both paths; for a non-upgrader the passed blueprint is
            // returned as it is.
            settings.Profile.InventoryItems.Remove(upgrader);

            // An upgrade swaps the blueprint for a new one that OfflineModeManager builds from its
            // UpgradeBlueprint, with one more plus point; for example, +2 becomes +3.
            if (upgrader.IsUpgrader())
            {
                settings.Profile.InventoryItems.Remove(blueprint);

                blueprint = DependencyInjector.Resolve<OfflineModeManager>().CreateBlueprint(blueprint.UpgradeBlueprint);
                blueprint.UpgradeBlueprint.PlusPoints++;

                settings.Profile.InventoryItems.Add(blueprint);
            }

            var resp = new CrewMechanicModifyOrUpgradeBlueprintResponse
            {
                InventoryItem = blueprint
            };

            settings.Profile.Crew[CrewSpeciality.MECHANIC] = new CrewMember
            {
                Speciality = CrewSpeciality.MECHANIC,
                LastUseTime = DateUtils.ToUnixTimestamp(DateTime.Now),
                CooldownInSeconds = 20
            };

            if (CanRedoAgain)
            {
                settings.Profile.Crew[CrewSpeciality.MECHANIC].MechanicDetails = new CrewMechanicDetails
                {
                    ReworkPrice = new Price { PremiumAmount = 1 }
                };
            }

            CacheMechanic();
            success.Fire(resp);
        }

        /// <summary>
        /// Quotes 1 fund for any car, the same amount SendTradeCarRequest adds.
        /// </summary>
        public override void QueryTradeCar(PlayerCars.PlayerCar car, Action<CrewMechanicQueryCarDisassembleResponse> success, Func<Exception, bool> failed = null)
        {
            var req = new CrewMechanicQueryCarDisassembleResponse();
            req.DisassembleFunds = 1;

            success.Fire(req);
        }

        protected override void SendTradeCarRequest(CrewMechanicCarDisassembleRequest req, Action<CrewMechanicCarDisassembleResponse> success, Action<Exception> failed = null)
		{
            // Removes the car, credits one fund and starts a 20-second cooldown; only the success
            // callback is called.
            settings.Profile.PlayerCars.RemoveCar(req.PlayerCarId);

            settings.Profile.Funds++;
            settings.Profile.Crew[CrewSpeciality.MECHANIC] = new CrewMember
            {
                Speciality = CrewSpeciality.MECHANIC,
                LastUseTime = DateUtils.ToUnixTimestamp(DateTime.Now),
                CooldownInSeconds = 20
            };

            CacheMechanic();

            var resp = new CrewMechanicCarDisassembleResponse();
            success.Fire(resp);
		}

		/// <summary>
		/// The blueprint is ignored: the price is 1 premium when ModifyBpForCash is set, otherwise
		/// null.
		/// </summary>
		public override Price BlueprintModifyPrice(UpgradeBlueprint bp)
        {
            if (ModifyBpForCash)
            {
                return new Price() { PremiumAmount = 1 };
            }
            return null;
        }
        /// <summary>
        /// Same rule as BlueprintModifyPrice.
        /// </summary>
        public override Price BlueprintUpgradePrice(UpgradeBlueprint bp)
        {
            if (ModifyBpForCash)
            {
                return new Price() { PremiumAmount = 1 };
            }
            return null;
        }
        /// <summary>
        /// Returns the same item unchanged; without CanRedoAgain the rework offer is cleared, so it
        /// can be used once.
        /// </summary>
        public override void RedoBlueprint(InventoryItem bp, PlayerCars.PlayerCar car, Action<CrewMechanicReworkBlueprintResponse> success, Action<Exception> onFail)
        {
            if (!CanRedoAgain)
            {
                settings.Profile.Crew[CrewSpeciality.MECHANIC].MechanicDetails = null;
            }

            success.Fire(new CrewMechanicReworkBlueprintResponse{ InventoryItem = bp });
        }

        public override void AnalyzeBlueprint(InventoryItem blueprint, PlayerCars.PlayerCar playerCar, Action<CrewMechanicAnalyzeBlueprintResponse> onSuccess, Action<Exception> onFail)
        {
            if (FailRequests)
            {
                var ex = new Exception("Test fail");
                errorHandler.Handle(ex, null);
                onFail.Fire(ex);
                return;
            }

            // By default the analysis reports an empty response; with the flag set, it returns the
            // analysed item's own UpgradeBlueprint.
            if (!AnalyseYieldsNewItem)
            {
                onSuccess.Fire(new CrewMechanicAnalyzeBlueprintResponse());
                return;
            }

            onSuccess.Fire(new CrewMechanicAnalyzeBlueprintResponse
            {
                Blueprint = blueprint.UpgradeBlueprint
            });
        }
    }
}
