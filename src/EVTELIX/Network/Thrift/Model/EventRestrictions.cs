/*
 * Holds an event's car and player restrictions as a Thrift struct and tests player cars against
 * them. Each restriction has a property whose setter also raises the matching flag in __isset. The
 * checks, Read, Write, Equals, GetHashCode and ToString all consult those flags, so an unset set
 * or range restriction admits any car and is left out of serialization and comparison.
 * GetAllExactSuitableCars and GetAllPartialSuitableCars walk a profile's cars through
 * CheckCarForExactSuits or CheckCarForPartialSuits, which chain the private per-restriction
 * checks. GetAllRestrictionErrorCodes runs the same checks but records each failure, and Read and
 * Write map the restrictions to field IDs 1 to 15, with 11 unused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model {
    [Serializable]
public partial class EventRestrictions : TBase, TAbstractBase {
        // ReSharper disable once InconsistentNaming
        private THashSet<CarClassTier> _carClassTiers;
        // ReSharper disable once InconsistentNaming
        private THashSet<int> _carBrands;
        // ReSharper disable once InconsistentNaming
        private THashSet<int> _carCountries;
        // ReSharper disable once InconsistentNaming
        private THashSet<int> _carEngines;
        // ReSharper disable once InconsistentNaming
        private int _carPowerMinObsolette;
        // ReSharper disable once InconsistentNaming
        private int _carPowerMaxObsolette;
        // ReSharper disable once InconsistentNaming
        private License _playerLicense;
        // ReSharper disable once InconsistentNaming
        private int _carPotentialRankMin;
        // ReSharper disable once InconsistentNaming
        private int _carPotentialRankMax;
        // ReSharper disable once InconsistentNaming
        private bool _powerInHpObsolette;
        // ReSharper disable once InconsistentNaming
        private Range _carPower;
        // ReSharper disable once InconsistentNaming
        private Range _carWeight;
        // ReSharper disable once InconsistentNaming
        private THashSet<int> _carTuningAteliers;
        // ReSharper disable once InconsistentNaming
        private THashSet<int> _carModels;
        // ReSharper disable once InconsistentNaming
        public Isset __isset;
        /// <summary>
        /// One flag per restriction, raised by the property setter or by Read. A flag raised over a
        /// null value still makes Equals compare that field, but Write and ToString leave the field
        /// out.
        /// </summary>
        [Serializable]
        public struct Isset {
            /// <summary>
            /// No code here ever lowers a flag. Once a setter runs, even with null, the flag stays
            /// true for the life of the object.
            /// </summary>
            public bool carModels;
            public bool carClassTiers;
            public bool carBrands;
            public bool carCountries;
            public bool carEngines;
            /// <summary>
            /// The three obsolete flags still drive serialization, equality, hashing and ToString,
            /// but none of the car checks reads them.
            /// </summary>
            public bool carPowerMinObsolette;
            public bool carPowerMaxObsolette;
            /// <summary>
            /// playerLicense is carried through Read, Write, Equals and ToString, but no check in
            /// this class tests a car or player against it.
            /// </summary>
            public bool playerLicense;
            /// <summary>
            /// CheckCarForCPR reads the two rank flags independently, so either bound can be set
            /// alone.
            /// </summary>
            public bool carPotentialRankMin;
            public bool carPotentialRankMax;
            public bool powerInHpObsolette;
            public bool carPower;
            public bool carWeight;
            public bool carTuningAteliers;
        }

        /// <summary>
        /// Scratch list reused by both GetAll...SuitableCars methods. Each call clears it first and
        /// returns a ToArray copy, so later calls do not alter arrays already returned.
        /// </summary>
        private readonly List<long> buffer = new List<long>();

        /// <summary>
        /// Returns the Ids of the profile's cars that meet every set restriction, in PlayerCars
        /// order. Null entries are skipped, and an empty garage gives an empty array.
        /// </summary>
        public long[] GetAllExactSuitableCars(EVTELIX.Profile profile) {
            // Clearing first drops Ids left by the previous call of either GetAll method, since
            // both share this list.
            buffer.Clear();
            foreach (var playerCar in profile.PlayerCars) {
                // The null test must come first because every check method reads members of
                // playerCar.
                if (playerCar != null && CheckCarForExactSuits (playerCar)) {
                    buffer.Add(playerCar.Id);
                }
            }
            return buffer.ToArray();
        }

        /// <summary>
        /// Walks the cars the same way as GetAllExactSuitableCars, but a car qualifies when it
        /// passes the partial subset of checks. Power, weight and potential rank therefore never
        /// exclude a car here.
        /// </summary>
        public long[] GetAllPartialSuitableCars(EVTELIX.Profile profile) {
			buffer.Clear();
            foreach (var playerCar in profile.PlayerCars) {
                if (playerCar != null && CheckCarForPartialSuits (playerCar)) {
					buffer.Add(playerCar.Id);
                }
            }
			return buffer.ToArray();
        }

        /// <summary>
        /// Все указанные ограичения должны быть соблюдены
        /// </summary>
        public bool CheckCarForExactSuits(EVTELIX.PlayerCars.PlayerCar playerCar) {
            // Chains the nine per-restriction checks with &&, so evaluation stops at the first
            // failure. No check changes state, so the order decides which checks run but not the
            // result. For a car with brand 7 against CarBrands {3, 5}, CheckCarForBrand fails and
            // the class, atelier, power and later checks are never called.
            return CheckCarForModel (playerCar) && CheckCarForBrand (playerCar) &&
                   CheckCarForClassTier (playerCar) &&
                   CheckCarForTuningAtelier(playerCar) && CheckCarForPower (playerCar) &&
                    CheckCarForCPR (playerCar) &&
                    CheckCarForCountry (playerCar) && CheckCarForWeight (playerCar) &&
                    CheckCarForEngine (playerCar);
        }

        /// <summary>
        /// Runs all nine checks without short-circuiting and adds one code for each failed check,
        /// so a car that passes CheckCarForExactSuits gets an empty list. Codes come in the order
        /// of the ifs below, which puts engine before weight, unlike the order in
        /// CheckCarForExactSuits. Each call builds a new list rather than using the shared buffer.
        /// </summary>
        public List<RestrictionErrorCode> GetAllRestrictionErrorCodes(EVTELIX.PlayerCars.PlayerCar playerCar) {
            var result = new List<RestrictionErrorCode> ();
            if (!CheckCarForModel (playerCar))
                result.Add (RestrictionErrorCode.INVALID_CAR_MODEL);
            // A failed brand check is reported as INVALID_CAR_MARK.
            if (!CheckCarForBrand (playerCar))
                result.Add (RestrictionErrorCode.INVALID_CAR_MARK);
            if (!CheckCarForClassTier (playerCar))
                result.Add (RestrictionErrorCode.INVALID_CAR_CLASS_TIER);
            if (!CheckCarForTuningAtelier(playerCar))
                result.Add(RestrictionErrorCode.INVALID_CAR_TUNING_ATELIER);
            if (!CheckCarForPower (playerCar))
                result.Add (RestrictionErrorCode.INVALID_CAR_POWER);
            // This check can fail even with no rank bounds set, when CarRank is negative.
            if (!CheckCarForCPR (playerCar))
                result.Add (RestrictionErrorCode.INVALID_CAR_POTENTIAL_RANK);
            if (!CheckCarForCountry (playerCar))
                result.Add (RestrictionErrorCode.INVALID_CAR_COUNTRY);
            if (!CheckCarForEngine (playerCar))
                result.Add (RestrictionErrorCode.INVALID_CAR_ENGINE);
            // Weight is checked last here, so a car failing both engine and weight lists the
            // engine code first.
            if (!CheckCarForWeight (playerCar))
                result.Add (RestrictionErrorCode.INVALID_CAR_WEIGHT);
            return result;
        }

        /// <summary>
        /// Некоторые ограничения могут быть соблюдены. Предполагается, что машина из garage
        /// </summary>
        public bool CheckCarForPartialSuits(EVTELIX.PlayerCars.PlayerCar playerCar) {
            // Uses six of the nine checks, leaving out power, potential rank and weight, so a car
            // that fails only those still counts. Every car that passes CheckCarForExactSuits also
            // passes here.
            return CheckCarForModel(playerCar) &&
                   CheckCarForBrand(playerCar) &&
                   CheckCarForClassTier(playerCar) &&
                   CheckCarForTuningAtelier(playerCar) &&
				   CheckCarForCountry(playerCar) &&
                   CheckCarForEngine(playerCar);
        }

        private bool CheckCarForModel(EVTELIX.PlayerCars.PlayerCar playerCar) {
            // A set restriction passes when its flag is down, its set is null, or its set is
            // empty; only a non-empty set limits cars. With CarModels {12, 40}, a car whose
            // StockCar.Id is 40 passes and one with Id 41 fails. The brand, country, atelier,
            // class-tier and engine checks use the same three-way test.
            return !__isset.carModels || (CarModels == null || CarModels.Count == 0) ||
			       CarModels.Contains(playerCar.StockCar.Id);
        }

        private bool CheckCarForBrand(EVTELIX.PlayerCars.PlayerCar playerCar) {
            // Matches on StockCar.BrandId and uses the same pass-through for an unset, null or
            // empty set as CheckCarForModel.
            return !__isset.carBrands || (CarBrands == null || CarBrands.Count == 0) ||
                CarBrands.Contains (playerCar.StockCar.BrandId);
        }

        private bool CheckCarForCountry(EVTELIX.PlayerCars.PlayerCar playerCar) {
            // Matches on StockCar.CountryId, with the same pass-through rule.
            return !__isset.carCountries || (CarCountries == null || CarCountries.Count == 0) ||
                CarCountries.Contains (playerCar.StockCar.CountryId);
        }

        private bool CheckCarForTuningAtelier(EVTELIX.PlayerCars.PlayerCar playerCar) {
            // A stock car whose TuningAtelier has no value is looked up as 1000, so it passes a
            // non-empty set only when that set holds 1000. Otherwise the value is cast to int.
            // With CarTuningAteliers {2, 1000}, a car with no atelier passes and one with atelier
            // 3 fails.
            return !__isset.carTuningAteliers || (CarTuningAteliers == null || CarTuningAteliers.Count == 0) ||
				CarTuningAteliers.Contains (
					!playerCar.StockCar.TuningAtelier.HasValue 
					? 1000 
					: (int)playerCar.StockCar.TuningAtelier.Value);
					
		}

        private bool CheckCarForClassTier(EVTELIX.PlayerCars.PlayerCar playerCar) {
            // The elements are CarClassTier objects, so Contains matches by that type's equality
            // and hash code as THashSet uses them.
            return !__isset.carClassTiers || (CarClassTiers == null || CarClassTiers.Count == 0) ||
				CarClassTiers.Contains (playerCar.StockCar.CarClassTier);
				
        }

		private bool CheckCarForPower(EVTELIX.PlayerCars.PlayerCar playerCar) {
			// Unlike the set checks, this check tests only the flag, so once the flag is raised
			// CarPower is read below.
			if (!__isset.carPower)
				return true;
            // A negative bound means no limit on that side: a Min below 0 becomes 0 and a Max
            // below 0 becomes float.MaxValue. With Min -1 and Max 200, the accepted range is 0 to
            // 200 inclusive.
            var min = CarPower.Min >= 0 ? CarPower.Min : 0f;
            var max = CarPower.Max >= 0 ? CarPower.Max : float.MaxValue;
            // When MetricUnits is true, the car's Power goes through CarCalculator.KWtoHP before
            // the comparison. Otherwise it is compared as stored.
            var carCarPower = CarPower.MetricUnits ? CarCalculator.KWtoHP(playerCar.Power) : playerCar.Power;
            // Keeps one decimal by rounding the value times 10. For example, 200.04 becomes
            // 2000.4, rounds to 2000 and gives 200.0, which passes a Max of 200.
            carCarPower = (float) Math.Round(carCarPower*10)/10;
			// Both bounds are inclusive.
			return carCarPower >= min && carCarPower <= max;
		}

		private bool CheckCarForWeight(EVTELIX.PlayerCars.PlayerCar playerCar) {
            // Like the power check, this tests only the flag before reading CarWeight.
            if (!__isset.carWeight)
                return true;
            // Uses the same negative-bound rule as CheckCarForPower.
            var min = CarWeight.Min >= 0 ? CarWeight.Min : 0f;
            var max = CarWeight.Max >= 0 ? CarWeight.Max : float.MaxValue;
            // The unit choice runs opposite to the power check. With MetricUnits true the stored
            // Weight is used as is, and only when it is false does the weight go through
            // CarCalculator.KGtoLBS.
            var carCarWeight = CarWeight.MetricUnits ? playerCar.Weight : CarCalculator.KGtoLBS(playerCar.Weight);
            // Rounded to one decimal as in CheckCarForPower, so 1250.46 becomes 12504.6, rounds to
            // 12505 and gives 1250.5. It is then compared inclusively.
            carCarWeight = (float)Math.Round(carCarWeight * 10) / 10;
            return carCarWeight >= min && carCarWeight <= max;
			
		}

		private bool CheckCarForCPR(EVTELIX.PlayerCars.PlayerCar playerCar) {
            // Each bound is used only when its own flag is raised and its value is not negative.
            // Otherwise the lower bound is 0 and the upper bound is int.MaxValue. With only
            // CarPotentialRankMax set to 5, ranks 0 to 5 pass, and a negative CarRank fails even
            // when no bound is set.
            var min = __isset.carPotentialRankMin && CarPotentialRankMin >= 0 ? CarPotentialRankMin : 0;
            var max = __isset.carPotentialRankMax && CarPotentialRankMax >= 0 ? CarPotentialRankMax : int.MaxValue;
            // The rank comes from the player car itself, not from its StockCar as the set checks
            // do.
            var r = playerCar.CarRank;
            return (r >= min) && (r <= max);
			
		}

        private bool CheckCarForEngine(EVTELIX.PlayerCars.PlayerCar playerCar) {
            // The engine is read from StockCar.car_.Engine and cast to int before the lookup in
            // CarEngines.
            return !__isset.carEngines || (CarEngines == null || CarEngines.Count == 0) ||
				CarEngines.Contains ((int)playerCar.StockCar.car_.Engine);
        }

        /// <summary>
        /// Выбранными классами полноценно закрыты все ступени автомобилей.
        /// </summary>
        public bool IsAllClassesPresented()
        {
            // An unset or null CarClassTiers returns false here. That is the opposite of
            // CheckCarForClassTier, which treats the same state as no restriction.
            if (!__isset.carClassTiers || CarClassTiers == null)
                return false;
            // Every value of CarClassLevel must be reached by at least one selected tier through
            // ToCarClassLevel, and a single missing level returns false at once. With levels A and
            // B and tiers mapping only to A, the pass for B finds no match and the method returns
            // false.
            foreach (var classLevel in (CarClassLevel[]) Enum.GetValues(typeof (CarClassLevel)))
            {
                // All is true for an empty sequence, so an empty CarClassTiers fails on the first
                // level.
                if (CarClassTiers.All(cct => cct.ToCarClassLevel() != classLevel))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Setting this or any other restriction property, even to null, raises the matching
        /// __isset flag. The getters never touch the flag.
        /// </summary>
        public THashSet<int> CarModels {
            get {
                return this._carModels;
            }
            set {
                __isset.carModels = true;
                this._carModels = value;
            }
        }

        public THashSet<CarClassTier> CarClassTiers {
            get {
                return this._carClassTiers;
            }
            set {
                __isset.carClassTiers = true;
                this._carClassTiers = value;
            }
        }

        public THashSet<int> CarBrands {
            get {
                return this._carBrands;
            }
            set {
                __isset.carBrands = true;
                this._carBrands = value;
            }
        }

        public THashSet<int> CarCountries {
            get {
                return this._carCountries;
            }
            set {
                __isset.carCountries = true;
                this._carCountries = value;
            }
        }

        public THashSet<int> CarEngines {
            get {
                return this._carEngines;
            }
            set {
                __isset.carEngines = true;
                this._carEngines = value;
            }
        }

        /// <summary>
        /// Read and Write carry this as field 6, but power limits are tested only through CarPower.
        /// </summary>
        public int CarPowerMinObsolette {
            get {
                return this._carPowerMinObsolette;
            }
            set {
                __isset.carPowerMinObsolette = true;
                this._carPowerMinObsolette = value;
            }
        }

        /// <summary>
        /// Carried as field 7 and, like field 6, not used by CheckCarForPower.
        /// </summary>
        public int CarPowerMaxObsolette {
            get {
                return this._carPowerMaxObsolette;
            }
            set {
                __isset.carPowerMaxObsolette = true;
                this._carPowerMaxObsolette = value;
            }
        }

        /// <summary>
        /// Written to and read from the wire as the underlying int, field 8.
        /// </summary>
        public License PlayerLicense {
            get {
                return this._playerLicense;
            }
            set {
                __isset.playerLicense = true;
                this._playerLicense = value;
            }
        }

        /// <summary>
        /// CheckCarForCPR treats a negative value as no lower bound.
        /// </summary>
        public int CarPotentialRankMin {
            get {
                return this._carPotentialRankMin;
            }
            set {
                __isset.carPotentialRankMin = true;
                this._carPotentialRankMin = value;
            }
        }

        /// <summary>
        /// CheckCarForCPR treats a negative value as no upper bound.
        /// </summary>
        public int CarPotentialRankMax {
            get {
                return this._carPotentialRankMax;
            }
            set {
                __isset.carPotentialRankMax = true;
                this._carPotentialRankMax = value;
            }
        }

        /// <summary>
        /// No longer used.
        /// </summary>
        public bool PowerInHpObsolette {
            // Carried as field 12 by Read and Write. No check in this class reads it.
            get {
                return this._powerInHpObsolette;
            }
            set {
                __isset.powerInHpObsolette = true;
                this._powerInHpObsolette = value;
            }
        }

        /// <summary>
        /// Assigning a Range marks the power restriction as set. CheckCarForPower then reads Min,
        /// Max and MetricUnits from that Range.
        /// </summary>
        public Range CarPower {
            get {
                return this._carPower;
            }
            set {
                __isset.carPower = true;
                this._carPower = value;
            }
        }

		/// <summary>
		/// Assigning a Range marks the weight restriction as set, and CheckCarForWeight reads the
		/// same three members from it.
		/// </summary>
		public Range CarWeight {
			get {
				return this._carWeight;
			}
            set {
				__isset.carWeight = true;
				this._carWeight = value;
			}
		}

        /// <summary>
        /// Values are int ids compared with the stock car's TuningAtelier cast to int, or with 1000
        /// when the car has none.
        /// </summary>
        public THashSet<int> CarTuningAteliers {
            get {
                return this._carTuningAteliers;
            }
            set {
                __isset.carTuningAteliers = true;
                this._carTuningAteliers = value;
            }
        }

        /// <summary>
        /// Reads fields until the Stop marker and dispatches on field ID. A known field is accepted
        /// only with its expected wire type; a mismatched type or an unknown ID is passed to
        /// TProtocolUtil.Skip so the stream stays aligned. Fields absent from the input keep their
        /// current values and flags, so reading into a used object can leave older restrictions in
        /// place.
        /// </summary>
        public void Read(TProtocol iprot)
        {
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                // The stop marker has no field body, so the loop exits before ReadFieldEnd.
                if (field.Type == TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == TType.Set)
                        {
                            {
                                // A fresh set replaces any earlier one, and assigning it through
                                // the property flags carModels. Duplicate ids in the input
                                // collapse into one entry in the hash set.
                                CarModels = new THashSet<int>();
                                // The set header gives the element count, and that count alone
                                // drives the loop.
                                TSet _set75 = iprot.ReadSetBegin();
                                for (int _i76 = 0; _i76 < _set75.Count; ++_i76)
                                {
                                    int _elem77;
                                    _elem77 = iprot.ReadI32();
                                    CarModels.Add(_elem77);
                                }
                                iprot.ReadSetEnd();
                            }
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.Set)
                        {
                            {
                                // Each element is a nested struct filled by CarClassTier.Read.
                                // Elements equal under CarClassTier's equality collapse into one
                                // entry.
                                CarClassTiers = new THashSet<CarClassTier>();
                                TSet _set70 = iprot.ReadSetBegin();
                                for (int _i71 = 0; _i71 < _set70.Count; ++_i71)
                                {
                                    CarClassTier _elem72;
                                    _elem72 = new CarClassTier();
                                    _elem72.Read(iprot);
                                    CarClassTiers.Add(_elem72);
                                }
                                iprot.ReadSetEnd();
                            }
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.Set)
                        {
                            {
                                CarBrands = new THashSet<int>();
                                TSet _set64 = iprot.ReadSetBegin();
                                for (int _i65 = 0; _i65 < _set64.Count; ++_i65)
                                {
                                    int _elem66;
                                    _elem66 = iprot.ReadI32();
                                    CarBrands.Add(_elem66);
                                }
                                iprot.ReadSetEnd();
                            }
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.Set)
                        {
                            {
                                CarCountries = new THashSet<int>();
                                TSet _set78 = iprot.ReadSetBegin();
                                for (int _i79 = 0; _i79 < _set78.Count; ++_i79)
                                {
                                    int _elem80;
                                    _elem80 = iprot.ReadI32();
                                    CarCountries.Add(_elem80);
                                }
                                iprot.ReadSetEnd();
                            }
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.Set)
                        {
                            {
                                CarEngines = new THashSet<int>();
                                TSet _set59 = iprot.ReadSetBegin();
                                for (int _i60 = 0; _i60 < _set59.Count; ++_i60)
                                {
                                    int _elem61;
                                    _elem61 = iprot.ReadI32();
                                    CarEngines.Add(_elem61);
                                }
                                iprot.ReadSetEnd();
                            }
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.I32)
                        {
                            CarPowerMinObsolette = iprot.ReadI32();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.I32)
                        {
                            CarPowerMaxObsolette = iprot.ReadI32();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.I32)
                        {
                            // The int is cast to License, so a number not named in License is kept
                            // as that numeric value.
                            PlayerLicense = (License)iprot.ReadI32();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 9:
                        if (field.Type == TType.I32)
                        {
                            // A negative value read here later acts as no lower bound, so it is
                            // stored without change.
                            CarPotentialRankMin = iprot.ReadI32();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.I32)
                        {
                            CarPotentialRankMax = iprot.ReadI32();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == TType.Bool)
                        {
                            PowerInHpObsolette = iprot.ReadBool();
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 13:
                        if (field.Type == TType.Struct)
                        {
                            // CarPower gets a new Range first, which raises its flag, and the
                            // nested struct is then read into that Range.
                            CarPower = new Range();
                            CarPower.Read(iprot);
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 14:
                        if (field.Type == TType.Struct)
                        {
                            CarWeight = new Range();
                            CarWeight.Read(iprot);
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 15:
                        if (field.Type == TType.Set)
                        {
                            {
                                // Same set-reading pattern as field 1, with the result feeding
                                // CheckCarForTuningAtelier.
                                CarTuningAteliers = new THashSet<int>();
                                TSet _set54 = iprot.ReadSetBegin();
                                for (int _i55 = 0; _i55 < _set54.Count; ++_i55)
                                {
                                    int _elem56;
                                    _elem56 = iprot.ReadI32();
                                    CarTuningAteliers.Add(_elem56);
                                }
                                iprot.ReadSetEnd();
                            }
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs, including 11, are skipped whole, whatever their type.
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // ReadFieldEnd runs after every field, including skipped ones.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes only flagged fields, in ID order, and the set and Range fields also need a
        /// non-null value. A flagged null is left out, so reading the output back gives an object
        /// with that flag down. The int and bool fields are written whenever they are flagged, even
        /// when the value is zero or false.
        /// </summary>
        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("EventRestrictions");
            oprot.WriteStructBegin(struc);
            // A single TField instance is reused for every field, with its name, type and ID
            // overwritten before each WriteFieldBegin.
            TField field = new TField();
            if (CarModels != null && __isset.carModels)
            {
                field.Name = "carModels";
                field.Type = TType.Set;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                {
                    // The header carries the element type I32 and the current count, which Read
                    // later uses as its exact loop bound.
                    oprot.WriteSetBegin(new TSet(TType.I32, CarModels.Count));
                    foreach (int _iter81 in CarModels)
                    {
                        oprot.WriteI32(_iter81);
                    }
                    oprot.WriteSetEnd();
                }
                oprot.WriteFieldEnd();
            }
            if (CarClassTiers != null && __isset.carClassTiers)
            {
                field.Name = "carClassTiers";
                field.Type = TType.Set;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                {
                    // Elements are written as nested structs by CarClassTier.Write, matching
                    // CarClassTier.Read on the read side.
                    oprot.WriteSetBegin(new TSet(TType.Struct, CarClassTiers.Count));
                    foreach (CarClassTier _iter82 in CarClassTiers)
                    {
                        _iter82.Write(oprot);
                    }
                    oprot.WriteSetEnd();
                }
                oprot.WriteFieldEnd();
            }
            if (CarBrands != null && __isset.carBrands)
            {
                field.Name = "carBrands";
                field.Type = TType.Set;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                {
                    oprot.WriteSetBegin(new TSet(TType.I32, CarBrands.Count));
                    foreach (int _iter83 in CarBrands)
                    {
                        oprot.WriteI32(_iter83);
                    }
                    oprot.WriteSetEnd();
                }
                oprot.WriteFieldEnd();
            }
            if (CarCountries != null && __isset.carCountries)
            {
                field.Name = "carCountries";
                field.Type = TType.Set;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                {
                    oprot.WriteSetBegin(new TSet(TType.I32, CarCountries.Count));
                    foreach (int _iter84 in CarCountries)
                    {
                        oprot.WriteI32(_iter84);
                    }
                    oprot.WriteSetEnd();
                }
                oprot.WriteFieldEnd();
            }
            if (CarEngines != null && __isset.carEngines)
            {
                field.Name = "carEngines";
                field.Type = TType.Set;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                {
                    oprot.WriteSetBegin(new TSet(TType.I32, CarEngines.Count));
                    foreach (int _iter85 in CarEngines)
                    {
                        oprot.WriteI32(_iter85);
                    }
                    oprot.WriteSetEnd();
                }
                oprot.WriteFieldEnd();
            }
            // The obsolete ints are written whenever flagged, even though no check uses them, so
            // they survive a Read and Write round trip.
            if (__isset.carPowerMinObsolette)
            {
                field.Name = "carPowerMinObsolette";
                field.Type = TType.I32;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(CarPowerMinObsolette);
                oprot.WriteFieldEnd();
            }
            if (__isset.carPowerMaxObsolette)
            {
                field.Name = "carPowerMaxObsolette";
                field.Type = TType.I32;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(CarPowerMaxObsolette);
                oprot.WriteFieldEnd();
            }
            if (__isset.playerLicense)
            {
                field.Name = "playerLicense";
                field.Type = TType.I32;
                field.ID = 8;
                oprot.WriteFieldBegin(field);
                // License is written as its underlying int, matching the cast in Read.
                oprot.WriteI32((int)PlayerLicense);
                oprot.WriteFieldEnd();
            }
            if (__isset.carPotentialRankMin)
            {
                field.Name = "carPotentialRankMin";
                field.Type = TType.I32;
                field.ID = 9;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(CarPotentialRankMin);
                oprot.WriteFieldEnd();
            }
            if (__isset.carPotentialRankMax)
            {
                field.Name = "carPotentialRankMax";
                field.Type = TType.I32;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(CarPotentialRankMax);
                oprot.WriteFieldEnd();
            }
            if (__isset.powerInHpObsolette)
            {
                field.Name = "powerInHpObsolette";
                field.Type = TType.Bool;
                field.ID = 12;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(PowerInHpObsolette);
                oprot.WriteFieldEnd();
            }
            // The Range is written as a nested struct, which Read restores through Range.Read.
            if (CarPower != null && __isset.carPower)
            {
                field.Name = "carPower";
                field.Type = TType.Struct;
                field.ID = 13;
                oprot.WriteFieldBegin(field);
                CarPower.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (CarWeight != null && __isset.carWeight)
            {
                field.Name = "carWeight";
                field.Type = TType.Struct;
                field.ID = 14;
                oprot.WriteFieldBegin(field);
                CarWeight.Write(oprot);
                oprot.WriteFieldEnd();
            }
            if (CarTuningAteliers != null && __isset.carTuningAteliers)
            {
                field.Name = "carTuningAteliers";
                field.Type = TType.Set;
                field.ID = 15;
                oprot.WriteFieldBegin(field);
                {
                    oprot.WriteSetBegin(new TSet(TType.I32, CarTuningAteliers.Count));
                    foreach (int _iter86 in CarTuningAteliers)
                    {
                        oprot.WriteI32(_iter86);
                    }
                    oprot.WriteSetEnd();
                }
                oprot.WriteFieldEnd();
            }
            // The stop marker ends the field list, and Read's loop depends on it to stop.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Two objects are equal when every field has the same flag on both sides and, where the
        /// flag is up, equal values. Values behind a lowered flag are ignored. Sets are compared
        /// with TCollections.Equals, and the scalars and Range values with System.Object.Equals.
        /// </summary>
        public override bool Equals(object that) {
            EventRestrictions thatObj = that as EventRestrictions;
            if (thatObj == null)
                return false;
            // The same instance needs no field-by-field walk.
            if (ReferenceEquals(this, thatObj))
                return true;
            return ((__isset.carModels == thatObj.__isset.carModels) && ((!__isset.carModels) || (TCollections.Equals(CarModels, thatObj.CarModels))))
                && ((__isset.carClassTiers == thatObj.__isset.carClassTiers) && ((!__isset.carClassTiers) || (TCollections.Equals(CarClassTiers, thatObj.CarClassTiers))))
                && ((__isset.carBrands == thatObj.__isset.carBrands) && ((!__isset.carBrands) || (TCollections.Equals(CarBrands, thatObj.CarBrands))))
                && ((__isset.carCountries == thatObj.__isset.carCountries) && ((!__isset.carCountries) || (TCollections.Equals(CarCountries, thatObj.CarCountries))))
                && ((__isset.carEngines == thatObj.__isset.carEngines) && ((!__isset.carEngines) || (TCollections.Equals(CarEngines, thatObj.CarEngines))))
                && ((__isset.carPowerMinObsolette == thatObj.__isset.carPowerMinObsolette) && ((!__isset.carPowerMinObsolette) || (System.Object.Equals(CarPowerMinObsolette, thatObj.CarPowerMinObsolette))))
                && ((__isset.carPowerMaxObsolette == thatObj.__isset.carPowerMaxObsolette) && ((!__isset.carPowerMaxObsolette) || (System.Object.Equals(CarPowerMaxObsolette, thatObj.CarPowerMaxObsolette))))
                && ((__isset.playerLicense == thatObj.__isset.playerLicense) && ((!__isset.playerLicense) || (System.Object.Equals(PlayerLicense, thatObj.PlayerLicense))))
                && ((__isset.carPotentialRankMin == thatObj.__isset.carPotentialRankMin) && ((!__isset.carPotentialRankMin) || (System.Object.Equals(CarPotentialRankMin, thatObj.CarPotentialRankMin))))
                && ((__isset.carPotentialRankMax == thatObj.__isset.carPotentialRankMax) && ((!__isset.carPotentialRankMax) || (System.Object.Equals(CarPotentialRankMax, thatObj.CarPotentialRankMax))))
                && ((__isset.powerInHpObsolette == thatObj.__isset.powerInHpObsolette) && ((!__isset.powerInHpObsolette) || (System.Object.Equals(PowerInHpObsolette, thatObj.PowerInHpObsolette))))
                && ((__isset.carPower == thatObj.__isset.carPower) && ((!__isset.carPower) || (System.Object.Equals(CarPower, thatObj.CarPower))))
                && ((__isset.carWeight == thatObj.__isset.carWeight) && ((!__isset.carWeight) || (System.Object.Equals(CarWeight, thatObj.CarWeight))))
                && ((__isset.carTuningAteliers == thatObj.__isset.carTuningAteliers) && ((!__isset.carTuningAteliers) || (TCollections.Equals(CarTuningAteliers, thatObj.CarTuningAteliers))));
        }

        /// <summary>
        /// Combines the fields in a fixed order, multiplying the running value by 397 and XOR-ing
        /// in each field's hash. An unset field contributes 0, which keeps the result consistent
        /// with Equals, since Equals ignores unset values. With only CarModels set, the result is
        /// simply that set's hash, because each later step multiplies by 397 and XORs with 0.
        /// </summary>
        public override int GetHashCode() {
            int hashcode = 0;
            // unchecked lets the repeated multiplication wrap on overflow instead of throwing in a
            // checked build.
            unchecked {
                hashcode = (hashcode * 397) ^ (!__isset.carModels ? 0 : TCollections.GetHashCode(CarModels));
                hashcode = (hashcode * 397) ^ (!__isset.carClassTiers ? 0 : TCollections.GetHashCode(CarClassTiers));
                hashcode = (hashcode * 397) ^ (!__isset.carBrands ? 0 : TCollections.GetHashCode(CarBrands));
                hashcode = (hashcode * 397) ^ (!__isset.carCountries ? 0 : TCollections.GetHashCode(CarCountries));
                hashcode = (hashcode * 397) ^ (!__isset.carEngines ? 0 : TCollections.GetHashCode(CarEngines));
                hashcode = (hashcode * 397) ^ (!__isset.carPowerMinObsolette ? 0 : CarPowerMinObsolette.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.carPowerMaxObsolette ? 0 : CarPowerMaxObsolette.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.playerLicense ? 0 : PlayerLicense.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.carPotentialRankMin ? 0 : CarPotentialRankMin.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.carPotentialRankMax ? 0 : CarPotentialRankMax.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.powerInHpObsolette ? 0 : PowerInHpObsolette.GetHashCode());
                // The Range fields also contribute 0 when null, so a flagged null Range does not
                // throw here.
                hashcode = (hashcode * 397) ^ (!__isset.carPower || CarPower == null ? 0 : CarPower.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.carWeight || CarWeight == null ? 0 : CarWeight.GetHashCode());
                hashcode = (hashcode * 397) ^ (!__isset.carTuningAteliers ? 0 : TCollections.GetHashCode(CarTuningAteliers));
            }
            return hashcode;
        }

        /// <summary>
        /// Lists only the flagged fields with non-null values, in ID order, as Name: value pairs
        /// separated by commas. With only CarPotentialRankMin set to 3, the result is
        /// EventRestrictions(CarPotentialRankMin: 3). With nothing flagged, it is the type name
        /// followed by empty parentheses.
        /// </summary>
        public override string ToString() {
            TStringBuilder __sb = new TStringBuilder("EventRestrictions(");
            // __first suppresses the separator before the first field listed.
            bool __first = true;
            if (CarModels != null && __isset.carModels)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarModels: ");
                __sb.Append(CarModels);
            }
            if (CarClassTiers != null && __isset.carClassTiers)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarClassTiers: ");
                __sb.Append(CarClassTiers);
            }
            if (CarBrands != null && __isset.carBrands)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarBrands: ");
                __sb.Append(CarBrands);
            }
            if (CarCountries != null && __isset.carCountries)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarCountries: ");
                __sb.Append(CarCountries);
            }
            if (CarEngines != null && __isset.carEngines)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarEngines: ");
                __sb.Append(CarEngines);
            }
            if (__isset.carPowerMinObsolette)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarPowerMinObsolette: ");
                __sb.Append(CarPowerMinObsolette);
            }
            if (__isset.carPowerMaxObsolette)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarPowerMaxObsolette: ");
                __sb.Append(CarPowerMaxObsolette);
            }
            if (__isset.playerLicense)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PlayerLicense: ");
                // License is appended through its own string form, so an unnamed value appears as
                // its number.
                __sb.Append(PlayerLicense);
            }
            if (__isset.carPotentialRankMin)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarPotentialRankMin: ");
                __sb.Append(CarPotentialRankMin);
            }
            if (__isset.carPotentialRankMax)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarPotentialRankMax: ");
                __sb.Append(CarPotentialRankMax);
            }
            if (__isset.powerInHpObsolette)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PowerInHpObsolette: ");
                __sb.Append(PowerInHpObsolette);
            }
            if (CarPower != null && __isset.carPower)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarPower: ");
                __sb.Append(CarPower == null ? "<null>" : CarPower.ToString());
            }
            if (CarWeight != null && __isset.carWeight)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarWeight: ");
                __sb.Append(CarWeight == null ? "<null>" : CarWeight.ToString());
            }
            if (CarTuningAteliers != null && __isset.carTuningAteliers)
            {
                if (!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("CarTuningAteliers: ");
                __sb.Append(CarTuningAteliers);
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
