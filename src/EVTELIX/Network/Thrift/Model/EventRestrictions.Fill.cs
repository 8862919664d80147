using System.Collections.Generic;
using System.Linq;

namespace EVTELIX.Network.Thrift.Model {
    /// <summary>
    /// The rules of an event as a tile or a car filter holds them: a copy of the event's rules,
    /// checked against the player's garage and the shop's cars.
    /// </summary>
    public partial class EventRestrictions {
        private EVTELIX.Profile checkedProfile;

        /// <summary>
        /// Takes over the rules that restrictions sets, and checks the player's cars against them.
        /// With addCurrentCarErrors the codes of the rules the current car breaks are added to
        /// errors.
        /// </summary>
        public void FillRestrictions(List<RestrictionErrorCode> errors, EventRestrictions restrictions, Settings settings, bool addCurrentCarErrors = true) {
            _carModels = restrictions._carModels;
            _carClassTiers = restrictions._carClassTiers;
            _carBrands = restrictions._carBrands;
            _carCountries = restrictions._carCountries;
            _carEngines = restrictions._carEngines;
            _carPowerMinObsolette = restrictions._carPowerMinObsolette;
            _carPowerMaxObsolette = restrictions._carPowerMaxObsolette;
            _playerLicense = restrictions._playerLicense;
            _carPotentialRankMin = restrictions._carPotentialRankMin;
            _carPotentialRankMax = restrictions._carPotentialRankMax;
            _powerInHpObsolette = restrictions._powerInHpObsolette;
            _carPower = restrictions._carPower;
            _carWeight = restrictions._carWeight;
            _carTuningAteliers = restrictions._carTuningAteliers;
            __isset = restrictions.__isset;

            checkedProfile = settings != null ? settings.Profile : null;
            if (addCurrentCarErrors && checkedProfile != null && checkedProfile.PlayerCars.CurrentCar != null) {
                foreach (var code in GetAllRestrictionErrorCodes(checkedProfile.PlayerCars.CurrentCar)) {
                    if (!errors.Contains(code))
                        errors.Add(code);
                }
            }
        }

        /// <summary>
        /// True when one of the player's cars passes the rules a car's upgrades cannot change
        /// (all but power, weight and rank).
        /// </summary>
        public bool HavePartialApplicablePlayerCars {
            get {
                var profile = checkedProfile ?? DependencyInjector.Resolve<Settings>().Profile;
                return profile != null && GetAllPartialSuitableCars(profile).Length > 0;
            }
        }

        /// <summary>
        /// The stock cars whose model, brand, class and tier, tuning atelier, country and engine
        /// the rules admit.
        /// </summary>
        public IEnumerable<EVTELIX.Cars.Car> FilterCarModels(IEnumerable<EVTELIX.Cars.Car> cars) {
            return cars.Where(car =>
                (!__isset.carModels || CarModels == null || CarModels.Count == 0 || CarModels.Contains(car.Id)) &&
                (!__isset.carBrands || CarBrands == null || CarBrands.Count == 0 || CarBrands.Contains(car.BrandId)) &&
                (!__isset.carClassTiers || CarClassTiers == null || CarClassTiers.Count == 0 || CarClassTiers.Contains(car.CarClassTier)) &&
                (!__isset.carTuningAteliers || CarTuningAteliers == null || CarTuningAteliers.Count == 0 || CarTuningAteliers.Contains(car.TuningAtelier.HasValue ? (int)car.TuningAtelier.Value : 1000)) &&
                (!__isset.carCountries || CarCountries == null || CarCountries.Count == 0 || CarCountries.Contains(car.CountryId)) &&
                (!__isset.carEngines || CarEngines == null || CarEngines.Count == 0 || CarEngines.Contains((int)car.car_.Engine))).ToList();
        }
    }
}
