/*
 * Resolves a car factory and an asset manager in setup, then runs one coroutine per car and
 * variant in a fixed sequence from an empty scene. Each coroutine loads the car's prefab, skips
 * the car if it is absent, and creates one stock car record. It builds a drag-race car and then a
 * garage car from that same record, checks each against its expected number, and destroys each
 * before the next frame. The only state shared across checks is the assert flag, which the last
 * step of the test reads to decide whether to throw. Setup must run first, since every check uses
 * both resolved services.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using N2O.Engine;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;
using Random = System.Random;
using Car = EVTELIX.Cars.Car;

/// <summary>
/// Test that builds every listed car and trim twice, once for the drag race and once for the
/// garage, and compares one coordinate of each build with a stored reference. A mismatch logs a
/// warning and sets assert, which fails the test after the last car. The run carries on, so one
/// bad car never hides failures in the cars after it.
/// </summary>
public class UITestCarPhysics : UITest {
    /// <summary>
    /// Builds the race and garage cars from a stock car record; it is null until Init runs.
    /// </summary>
    private CarFactory factory;
    /// <summary>
    /// Loads car prefabs by asset name, and a missing prefab is how a car is found to be absent
    /// from the build; it is null until Init runs.
    /// </summary>
    private CarAssetManager assetManager;
    /// <summary>
    /// Becomes true on the first mismatch in any check and is never set back to false in this
    /// class. A failure early in the list therefore still fails the test after later cars pass.
    /// </summary>
    private bool assert = false;

    /// <summary>
    /// Marked as setup, so it runs before the test method; ValidateCar would throw on a null
    /// factory or asset manager otherwise.
    /// </summary>
    [UISetUp]
    public void Init() {
        // Both services come from the dependency injector, so the test builds cars through the
        // same factory setup the injector provides elsewhere.
        factory = DependencyInjector.Resolve<CarFactory>();
        assetManager = DependencyInjector.Resolve<CarAssetManager>();
    }

    /// <summary>
    /// Returns IEnumerable so the test runner can step through it across frames; every yield hands
    /// control back until that step finishes.
    /// </summary>
    [UITest]
    public IEnumerable ValidatePhysics() {
        // Starts from an empty scene, so the checks begin with no other objects loaded in it.
        yield return LoadEmptyScene();
        // Each line waits for its ValidateCar coroutine to finish before the next starts, so the
        // 209 checks never overlap. The arguments are asset name, variant, expected race
        // TrackPosition and expected garage x position. Mathf.Approximately passes when the
        // difference is below about one millionth of the larger magnitude. For a race value of
        // -0.0003013841, a result off by more than roughly 3e-10 logs a warning.
        yield return StartCoroutine(ValidateCar("alfa_gt_v6", CustomizationVariant.R, -0.0003013841f, -0.00647249f));
        yield return StartCoroutine(ValidateCar("alfa_gt_v6", CustomizationVariant.S, -0.0003069847f, -0.005282653f));
        // The garage reference here is -1.231539e-05, so the allowed difference shrinks to about
        // 1.2e-11; small references are matched almost exactly.
        yield return StartCoroutine(ValidateCar("alfa_8c", CustomizationVariant.R, -0.0004899557f, -1.231539e-05f));
        yield return StartCoroutine(ValidateCar("alfa_8c", CustomizationVariant.S, -0.0003772055f, -0.002968578f));
        yield return StartCoroutine(ValidateCar("agera", CustomizationVariant.R, -0.002404916f, -0.004334876f));
        yield return StartCoroutine(ValidateCar("barracuda", CustomizationVariant.R, -0.004168943f, 7.224284e-05f));
        yield return StartCoroutine(ValidateCar("barracuda", CustomizationVariant.S, -5.80852e-05f, -0.006396793f));
        yield return StartCoroutine(ValidateCar("bmw_135i", CustomizationVariant.R, -0.003395733f, -1.395872e-05f));
        yield return StartCoroutine(ValidateCar("bmw_135i", CustomizationVariant.S, -0.0002640307f, -0.002787926f));
        yield return StartCoroutine(ValidateCar("bmw_e92", CustomizationVariant.R, -0.005157318f, -8.588739e-06f));
        yield return StartCoroutine(ValidateCar("bmw_e92", CustomizationVariant.S, -0.002660191f, -0.004539313f));
        yield return StartCoroutine(ValidateCar("bmw_m6", CustomizationVariant.R, -0.002069454f, -1.184806e-05f));
        yield return StartCoroutine(ValidateCar("bmw_m6", CustomizationVariant.S, -0.0006391677f, -0.005694364f));
        yield return StartCoroutine(ValidateCar("bmw_z4", CustomizationVariant.R, -0.002717309f, -1.220094e-05f));
        yield return StartCoroutine(ValidateCar("bmw_z4", CustomizationVariant.S, 0.0008190581f, -0.00355636f));
        yield return StartCoroutine(ValidateCar("bmw_e36", CustomizationVariant.R, -0.007109472f, -9.535633e-06f));
        yield return StartCoroutine(ValidateCar("bmw_e36", CustomizationVariant.S, -0.001226637f, -0.002763848f));
        yield return StartCoroutine(ValidateCar("camaro", CustomizationVariant.R, -0.006613679f, -1.098436e-06f));
        yield return StartCoroutine(ValidateCar("camaro", CustomizationVariant.S, -0.008890891f, -0.005011175f));
        yield return StartCoroutine(ValidateCar("camaro_zl1_1969", CustomizationVariant.R, 0.001054473f, 5.044519e-05f));
        yield return StartCoroutine(ValidateCar("camaro_zl1_1969", CustomizationVariant.S, 0.002858799f, -0.006089775f));
        // Some cars have a third line for variant A. Every variant is a separate call with its own
        // stock car record and its own pair of expected values.
        yield return StartCoroutine(ValidateCar("camaro_zl1_1969", CustomizationVariant.A, 0.001145498f, -0.004895695f));
        yield return StartCoroutine(ValidateCar("chevrolet_camaro_z28_2014", CustomizationVariant.R, -0.005851219f, 5.528372e-07f));
        yield return StartCoroutine(ValidateCar("chevrolet_camaro_z28_2014", CustomizationVariant.S, -0.0001371067f, -0.002867148f));
        yield return StartCoroutine(ValidateCar("ccx", CustomizationVariant.R, 0.001153979f, 0.0001905756f));
        yield return StartCoroutine(ValidateCar("corvette_z06", CustomizationVariant.R, -0.005736924f, -3.789912e-07f));
        yield return StartCoroutine(ValidateCar("corvette_z06", CustomizationVariant.S, -0.001072742f, -0.006546607f));
        yield return StartCoroutine(ValidateCar("chevrolet_corvette_1971", CustomizationVariant.R, -0.005380473f, 0.0001331514f));
        yield return StartCoroutine(ValidateCar("chevrolet_corvette_1971", CustomizationVariant.S, 0.0008391176f, -0.003760876f));
        yield return StartCoroutine(ValidateCar("corvette_zr1", CustomizationVariant.R, -0.0006336329f, -1.144347e-06f));
        yield return StartCoroutine(ValidateCar("chrysler_300c", CustomizationVariant.R, -0.002436234f, -7.159493e-07f));
        yield return StartCoroutine(ValidateCar("chrysler_300c", CustomizationVariant.S, 0.002639176f, -0.003760008f));
        yield return StartCoroutine(ValidateCar("chrysler_300c", CustomizationVariant.A, 0.000559883f, -0.003794362f));
        yield return StartCoroutine(ValidateCar("dodge_challenger_392", CustomizationVariant.R, -0.005025821f, -0.004006743f));
        yield return StartCoroutine(ValidateCar("dodge_challenger_392", CustomizationVariant.S, -0.0007379193f, -0.007489293f));
        yield return StartCoroutine(ValidateCar("srt_4", CustomizationVariant.R, 0.002819707f, -0.006347717f));
        yield return StartCoroutine(ValidateCar("srt_4", CustomizationVariant.S, 0.002841683f, -0.005656246f));
        yield return StartCoroutine(ValidateCar("viper_gts", CustomizationVariant.R, -0.0007274692f, -0.001849645f));
        yield return StartCoroutine(ValidateCar("dodge_challenger_1970", CustomizationVariant.R, -0.00305917f, 3.907233e-05f));
        yield return StartCoroutine(ValidateCar("dodge_challenger_1970", CustomizationVariant.S, -0.003728974f, -0.005428963f));
        yield return StartCoroutine(ValidateCar("dodge_challenger_1970", CustomizationVariant.A, 0.0004879875f, -0.004664525f));
        yield return StartCoroutine(ValidateCar("dodge_chargerrt_1970", CustomizationVariant.R, -0.003648921f, 8.591334e-05f));
        yield return StartCoroutine(ValidateCar("dodge_chargerrt_1970", CustomizationVariant.S, 0.0001413288f, -0.00632695f));
        // The race reference for this variant is far from the values on the lines before it.
        // References are per variant and are never derived from another variant of the same car.
        yield return StartCoroutine(ValidateCar("dodge_chargerrt_1970", CustomizationVariant.V, 0.1384765f, -0.01111774f));
        yield return StartCoroutine(ValidateCar("ford_focus_rs", CustomizationVariant.R, 0.0004788116f, -0.005154205f));
        yield return StartCoroutine(ValidateCar("ford_focus_rs", CustomizationVariant.S, 0.0009644234f, -0.003258878f));
        yield return StartCoroutine(ValidateCar("mustang_boss_429", CustomizationVariant.R, -0.006398571f, 9.668628e-05f));
        yield return StartCoroutine(ValidateCar("mustang_boss_429", CustomizationVariant.S, -0.001932526f, -0.005193265f));
        yield return StartCoroutine(ValidateCar("mustang_boss_429", CustomizationVariant.A, -0.0003936616f, -0.005570792f));
        yield return StartCoroutine(ValidateCar("ford_mustang_boss_302", CustomizationVariant.R, -0.003761133f, -4.166427e-06f));
        yield return StartCoroutine(ValidateCar("ford_mustang_boss_302", CustomizationVariant.S, -0.0006279644f, -0.002069709f));
        yield return StartCoroutine(ValidateCar("ford_gt", CustomizationVariant.R, -0.001624352f, -0.002614445f));
        yield return StartCoroutine(ValidateCar("honda_nsx", CustomizationVariant.R, -0.002349191f, -0.003910805f));
        yield return StartCoroutine(ValidateCar("honda_nsx", CustomizationVariant.S, -0.001891041f, -0.004191827f));
        yield return StartCoroutine(ValidateCar("infinity_g37", CustomizationVariant.R, -0.002879498f, 0.0002154027f));
        yield return StartCoroutine(ValidateCar("infinity_g37", CustomizationVariant.S, -0.0008393641f, -0.005481854f));
        yield return StartCoroutine(ValidateCar("mx5", CustomizationVariant.R, -0.003213055f, -7.055969e-06f));
        yield return StartCoroutine(ValidateCar("mx5", CustomizationVariant.S, -0.002097202f, -3.55907e-06f));
        yield return StartCoroutine(ValidateCar("mazda_rx8", CustomizationVariant.R, -0.001948117f, -2.718307e-07f));
        yield return StartCoroutine(ValidateCar("mazda_rx8", CustomizationVariant.S, -0.001129749f, -5.959191e-07f));
        yield return StartCoroutine(ValidateCar("mb_a45_amg", CustomizationVariant.R, -0.005043245f, -0.004713901f));
        yield return StartCoroutine(ValidateCar("mb_a45_amg", CustomizationVariant.S, 0.0006795581f, -0.00293304f));
        yield return StartCoroutine(ValidateCar("mb_sl65_amg", CustomizationVariant.R, 0.0001370674f, -0.002256505f));
        yield return StartCoroutine(ValidateCar("mb_sls_amg", CustomizationVariant.R, 0.001549193f, -0.00255496f));
        yield return StartCoroutine(ValidateCar("mb_sls_amg", CustomizationVariant.A, -0.0005847092f, -0.002563532f));
        yield return StartCoroutine(ValidateCar("mb_c63_amg", CustomizationVariant.R, -0.006801395f, -1.668787e-05f));
        yield return StartCoroutine(ValidateCar("mb_c63_amg", CustomizationVariant.S, -0.001562918f, 0.001958349f));
        yield return StartCoroutine(ValidateCar("nissan_350z", CustomizationVariant.R, -0.00111451f, -4.563816e-06f));
        yield return StartCoroutine(ValidateCar("nissan_350z", CustomizationVariant.S, -0.001546268f, -0.005917279f));
        yield return StartCoroutine(ValidateCar("skyline_gtr_r34", CustomizationVariant.R, 0.001368136f, -0.004377459f));
        yield return StartCoroutine(ValidateCar("skyline_gtr_r34", CustomizationVariant.S, 6.188655e-05f, -0.004349413f));
        yield return StartCoroutine(ValidateCar("skyline_gtr_r34", CustomizationVariant.A, 0.0004157088f, -0.003837876f));
        yield return StartCoroutine(ValidateCar("gtr_r35", CustomizationVariant.R, 0.001731638f, -0.004287706f));
        yield return StartCoroutine(ValidateCar("pontiac_firebird_raiii", CustomizationVariant.R, -0.002601244f, 0.0001748891f));
        yield return StartCoroutine(ValidateCar("pontiac_firebird_raiii", CustomizationVariant.S, -9.290412e-06f, -0.006716247f));
        yield return StartCoroutine(ValidateCar("pagani_huayra", CustomizationVariant.R, -0.0006282241f, -0.00244324f));
        yield return StartCoroutine(ValidateCar("saleen_s7", CustomizationVariant.R, -0.0007656788f, -0.001537301f));
        yield return StartCoroutine(ValidateCar("ssc", CustomizationVariant.R, -0.001474532f, -0.001770079f));
        yield return StartCoroutine(ValidateCar("xkr_s", CustomizationVariant.R, -0.002098097f, -1.215337e-05f));
        yield return StartCoroutine(ValidateCar("xkr_s", CustomizationVariant.S, -0.0006414115f, -0.002156515f));
        yield return StartCoroutine(ValidateCar("zonda", CustomizationVariant.R, -0.0002904218f, -0.002381148f));
        yield return StartCoroutine(ValidateCar("subaru_brz", CustomizationVariant.R, -0.003666154f, 5.762611e-07f));
        yield return StartCoroutine(ValidateCar("subaru_brz", CustomizationVariant.S, -0.001142554f, -0.00288095f));
        yield return StartCoroutine(ValidateCar("subaru_brz", CustomizationVariant.A, 5.012952e-05f, -0.001888381f));
        yield return StartCoroutine(ValidateCar("golf_gti", CustomizationVariant.R, -0.0002149347f, -0.004762454f));
        yield return StartCoroutine(ValidateCar("golf_gti", CustomizationVariant.S, -0.0002232492f, -0.003519446f));
        yield return StartCoroutine(ValidateCar("subaru_sti_2011", CustomizationVariant.R, -0.0008471987f, -0.006721173f));
        yield return StartCoroutine(ValidateCar("subaru_sti_2011", CustomizationVariant.S, -0.000655156f, -0.00512018f));
        yield return StartCoroutine(ValidateCar("gt500", CustomizationVariant.R, -0.002478409f, -1.814559e-05f));
        yield return StartCoroutine(ValidateCar("gt500", CustomizationVariant.S, -0.0004316675f, -0.00292643f));
        yield return StartCoroutine(ValidateCar("mini_jcv", CustomizationVariant.R, -0.0005173829f, -0.003477285f));
        yield return StartCoroutine(ValidateCar("mini_jcv", CustomizationVariant.S, 0.005240783f, -0.002720975f));
        yield return StartCoroutine(ValidateCar("ruf_ctr3", CustomizationVariant.R, -0.00153678f, -0.001874298f));
        yield return StartCoroutine(ValidateCar("ruf_rt12r", CustomizationVariant.R, -0.004991551f, -0.001946336f));
        // This car lists variant G before R and S; the order only affects the order of log output,
        // because each check builds and destroys its own cars.
        yield return StartCoroutine(ValidateCar("bmw_m4", CustomizationVariant.G, 0.001574453f, -0.002282218f));
        yield return StartCoroutine(ValidateCar("bmw_m4", CustomizationVariant.R, -0.003521058f, -6.656608e-06f));
        yield return StartCoroutine(ValidateCar("bmw_m4", CustomizationVariant.S, 0.0015858f, -0.002565785f));
        yield return StartCoroutine(ValidateCar("audi_r8_v10plus", CustomizationVariant.R, -0.000127232f, 0.001445949f));
        yield return StartCoroutine(ValidateCar("audi_rs3", CustomizationVariant.R, 0.01042887f, 0.0007893138f));
        yield return StartCoroutine(ValidateCar("audi_rs3", CustomizationVariant.S, 0.002772254f, 0.001798608f));
        yield return StartCoroutine(ValidateCar("audi_s5", CustomizationVariant.R, 0.002474882f, 0.0002736697f));
        yield return StartCoroutine(ValidateCar("audi_s5", CustomizationVariant.S, 0.0005785099f, 0.000587767f));
        yield return StartCoroutine(ValidateCar("audi_rs7", CustomizationVariant.R, 0.005552639f, -0.007606566f));
        yield return StartCoroutine(ValidateCar("audi_rs7", CustomizationVariant.S, 0.001249773f, -0.005999544f));
        yield return StartCoroutine(ValidateCar("impala", CustomizationVariant.R, -0.002488272f, 0.0001844329f));
        yield return StartCoroutine(ValidateCar("impala", CustomizationVariant.S, 0.003233664f, -0.002331979f));
        yield return StartCoroutine(ValidateCar("pontiac_gto_1970", CustomizationVariant.R, -0.003207942f, 6.026538e-05f));
        yield return StartCoroutine(ValidateCar("pontiac_gto_1970", CustomizationVariant.S, -0.01263541f, -0.003760652f));
        yield return StartCoroutine(ValidateCar("shelby_gt500_1969", CustomizationVariant.R, -0.006665836f, 2.990433e-06f));
        yield return StartCoroutine(ValidateCar("shelby_gt500_1969", CustomizationVariant.S, -0.0005868137f, -0.00445221f));
        // Only variant S is listed for this car, so no other trim of it is checked.
        yield return StartCoroutine(ValidateCar("ford_fairlane_thunderbolt", CustomizationVariant.S, -0.02446329f, 7.340349e-06f));
        yield return StartCoroutine(ValidateCar("chevrolet_chevelle_ss_1970", CustomizationVariant.R, -0.005778423f, 7.744742e-05f));
        yield return StartCoroutine(ValidateCar("chevrolet_chevelle_ss_1970", CustomizationVariant.S, 0.002986459f, -0.003036984f));
        yield return StartCoroutine(ValidateCar("rx7", CustomizationVariant.R, -0.00352218f, -7.565171e-06f));
        // A reference of 1.35924e-09 gives a tolerance near 1.4e-15. In practice the race build
        // must reproduce this value to nearly the last bit.
        yield return StartCoroutine(ValidateCar("rx7", CustomizationVariant.S, 1.35924e-09f, -0.002165128f));
        yield return StartCoroutine(ValidateCar("silvia", CustomizationVariant.R, -0.004314481f, -5.046197e-06f));
        yield return StartCoroutine(ValidateCar("silvia", CustomizationVariant.S, 0.0007057676f, -0.003181424f));
        yield return StartCoroutine(ValidateCar("toyota_supra_1997", CustomizationVariant.R, -0.001872658f, -0.002788448f));
        yield return StartCoroutine(ValidateCar("toyota_supra_1997", CustomizationVariant.S, 2.676219e-05f, -0.004756284f));
        yield return StartCoroutine(ValidateCar("xj220", CustomizationVariant.R, -1.452493e-05f, -0.001927679f));
        yield return StartCoroutine(ValidateCar("honda_s2000", CustomizationVariant.R, -0.004838713f, 6.527466e-06f));
        yield return StartCoroutine(ValidateCar("honda_s2000", CustomizationVariant.S, -0.0002671732f, -0.003253291f));
        yield return StartCoroutine(ValidateCar("sti", CustomizationVariant.R, 0.001433863f, -0.006740116f));
        yield return StartCoroutine(ValidateCar("sti", CustomizationVariant.S, 0.005792707f, -0.006051879f));
        yield return StartCoroutine(ValidateCar("cadillac_ctsv_2011", CustomizationVariant.R, -0.003416884f, 5.369972e-06f));
        yield return StartCoroutine(ValidateCar("cadillac_ctsv_2011", CustomizationVariant.S, -0.002468852f, -0.006189643f));
        yield return StartCoroutine(ValidateCar("viper_acr", CustomizationVariant.R, 0.0007072015f, -0.002461112f));
        yield return StartCoroutine(ValidateCar("dodge_chargersrt_2015", CustomizationVariant.R, -0.003426389f, 9.871313e-06f));
        yield return StartCoroutine(ValidateCar("dodge_chargersrt_2015", CustomizationVariant.S, 0.002172531f, -0.00343898f));
        yield return StartCoroutine(ValidateCar("dodge_challengersrt_2015", CustomizationVariant.R, -0.002788691f, 1.433792e-05f));
        yield return StartCoroutine(ValidateCar("dodge_challengersrt_2015", CustomizationVariant.S, 0.001455621f, -0.003441218f));
        yield return StartCoroutine(ValidateCar("chevrolet_corvette_2014", CustomizationVariant.R, -0.005403967f, 5.339941e-08f));
        yield return StartCoroutine(ValidateCar("chevrolet_corvette_2014", CustomizationVariant.S, -0.001463565f, -0.0004953846f));
        yield return StartCoroutine(ValidateCar("chevrolet_corvette_2014", CustomizationVariant.A, -0.001463528f, -0.0005230825f));
        yield return StartCoroutine(ValidateCar("bmw_m2", CustomizationVariant.R, -0.00364049f, -4.028631e-06f));
        yield return StartCoroutine(ValidateCar("bmw_m2", CustomizationVariant.S, 0.001717358f, -0.002553025f));
        // These two entries list only variant S, like other single-variant cars in the list.
        yield return StartCoroutine(ValidateCar("tank1", CustomizationVariant.S, 0.03327629f, -0.00251057f));
        yield return StartCoroutine(ValidateCar("tank2", CustomizationVariant.S, 0.01113625f, -0.002931104f));
        yield return StartCoroutine(ValidateCar("impala_ny", CustomizationVariant.R, -0.001683523f, -1.644749e-05f));
        yield return StartCoroutine(ValidateCar("scirocco", CustomizationVariant.R, -0.000681632f, -0.002680042f));
        yield return StartCoroutine(ValidateCar("scirocco", CustomizationVariant.S, 0.0001571075f, -0.001781959f));
        yield return StartCoroutine(ValidateCar("clio_v6", CustomizationVariant.R, -0.006075187f, 2.880414e-05f));
        yield return StartCoroutine(ValidateCar("clio_v6", CustomizationVariant.S, -0.0001281257f, -3.628759e-06f));
        yield return StartCoroutine(ValidateCar("renault_megane_rs_2009", CustomizationVariant.R, -0.002126564f, -3.760733e-06f));
        yield return StartCoroutine(ValidateCar("renault_megane_rs_2009", CustomizationVariant.S, 0.001331456f, -0.001606326f));
        yield return StartCoroutine(ValidateCar("mb_s65_amg", CustomizationVariant.R, -0.004409427f, -1.158221e-05f));
        yield return StartCoroutine(ValidateCar("mb_s65_amg", CustomizationVariant.S, -0.001610208f, 0.001510927f));
        yield return StartCoroutine(ValidateCar("audi_tt_2017", CustomizationVariant.R, 0.006191843f, 0.0003193255f));
        yield return StartCoroutine(ValidateCar("audi_tt_2017", CustomizationVariant.S, 0.003202504f, 0.001692047f));
        yield return StartCoroutine(ValidateCar("jaguar_f_svr", CustomizationVariant.R, -0.0005316511f, -1.478335e-06f));
        yield return StartCoroutine(ValidateCar("jaguar_f_svr", CustomizationVariant.S, -0.002040971f, -0.004896558f));
        // Variants H and S of this car share identical expected values on this line and the next.
        // Both builds must therefore land on the same numbers, and a change that splits them fails
        // one of the two.
        yield return StartCoroutine(ValidateCar("ford_gt_2017", CustomizationVariant.H, -0.0003528708f, -0.002289727f));
        yield return StartCoroutine(ValidateCar("ford_gt_2017", CustomizationVariant.S, -0.0003528708f, -0.002289727f));
        yield return StartCoroutine(ValidateCar("mclaren_650s_gt3", CustomizationVariant.R, -0.002625855f, -0.002102767f));
        yield return StartCoroutine(ValidateCar("mclaren_675lt", CustomizationVariant.R, -0.003196646f, -0.001852397f));
        yield return StartCoroutine(ValidateCar("mclaren_570gt", CustomizationVariant.R, 0.00221126f, -0.005230318f));
        yield return StartCoroutine(ValidateCar("mclaren_p1", CustomizationVariant.R, -9.034562e-05f, -0.001705528f));
        yield return StartCoroutine(ValidateCar("jaguar_cx75", CustomizationVariant.R, 0.0001155593f, -0.002557071f));
        yield return StartCoroutine(ValidateCar("jaguar_e_1961", CustomizationVariant.R, -0.009496597f, -2.646866e-05f));
        yield return StartCoroutine(ValidateCar("jaguar_e_1961", CustomizationVariant.S, -0.002251321f, -0.003662237f));
        yield return StartCoroutine(ValidateCar("bugatti_chiron", CustomizationVariant.R, -0.0001500752f, -0.004719776f));
        yield return StartCoroutine(ValidateCar("mx5_rf", CustomizationVariant.R, -0.004066716f, -1.930444e-05f));
        yield return StartCoroutine(ValidateCar("mx5_rf", CustomizationVariant.S, -0.001768649f, -0.004491839f));
        yield return StartCoroutine(ValidateCar("honda_civic", CustomizationVariant.R, 0.002772578f, 3.252767e-07f));
        yield return StartCoroutine(ValidateCar("honda_civic", CustomizationVariant.S, 0.001216764f, 0.001995863f));
        yield return StartCoroutine(ValidateCar("koenigsegg_one", CustomizationVariant.R, 0.001216093f, -0.001214535f));
        yield return StartCoroutine(ValidateCar("koenigsegg_regera", CustomizationVariant.R, 0.0003016378f, -7.976944e-05f));
        yield return StartCoroutine(ValidateCar("mb_b250", CustomizationVariant.R, -0.001536852f, 3.412163e-06f));
        yield return StartCoroutine(ValidateCar("mb_b250", CustomizationVariant.S, 0.0005685389f, -0.002531146f));
        yield return StartCoroutine(ValidateCar("mb_gt3", CustomizationVariant.R, 0.0001005992f, -0.001689312f));
        yield return StartCoroutine(ValidateCar("dodge_dart", CustomizationVariant.R, -0.0126396f, -0.008230576f));
        yield return StartCoroutine(ValidateCar("mb_gtr", CustomizationVariant.R, -1.246498e-05f, -0.001556689f));
        yield return StartCoroutine(ValidateCar("mb_sl65_amg_2013", CustomizationVariant.R, -0.003243243f, -4.624276e-06f));
        yield return StartCoroutine(ValidateCar("mb_sl65_amg_2013", CustomizationVariant.S, 0.001319408f, -0.003008597f));
        yield return StartCoroutine(ValidateCar("acura_nsx", CustomizationVariant.R, -0.0006335732f, 5.833963e-05f));
        yield return StartCoroutine(ValidateCar("terracuda", CustomizationVariant.S, -0.0008555761f, -0.003476978f));
        yield return StartCoroutine(ValidateCar("matikainen", CustomizationVariant.S, -0.0009841713f, -1.798011e-06f));
        yield return StartCoroutine(ValidateCar("mb_c63_amg_2015", CustomizationVariant.R, -0.009961219f, -1.29746e-05f));
        yield return StartCoroutine(ValidateCar("mb_c63_amg_2015", CustomizationVariant.S, -0.0002165144f, 0.0005459575f));
        yield return StartCoroutine(ValidateCar("cayman", CustomizationVariant.R, -0.00495824f, -2.248006e-06f));
        yield return StartCoroutine(ValidateCar("cayman", CustomizationVariant.S, -0.001187359f, -0.002645544f));
        yield return StartCoroutine(ValidateCar("corvette_zr1_2019", CustomizationVariant.R, -0.001431239f, -0.001104313f));
        yield return StartCoroutine(ValidateCar("porsche_918", CustomizationVariant.R, -0.001585768f, -0.002120129f));
        yield return StartCoroutine(ValidateCar("mitsu_evo_10", CustomizationVariant.R, 0.002282138f, 7.083159e-06f));
        yield return StartCoroutine(ValidateCar("mitsu_evo_10", CustomizationVariant.S, -0.0005719808f, 0.001184682f));
        yield return StartCoroutine(ValidateCar("dodge_demon_2018", CustomizationVariant.R, 0.0002870423f, -0.003443134f));
        yield return StartCoroutine(ValidateCar("mb_w177", CustomizationVariant.R, -0.001258406f, -0.002565406f));
        yield return StartCoroutine(ValidateCar("mb_w177", CustomizationVariant.S, -0.0007102625f, -0.002128967f));
        yield return StartCoroutine(ValidateCar("dodge_durango", CustomizationVariant.R, 0.006216331f, -0.004576638f));
        yield return StartCoroutine(ValidateCar("dodge_durango", CustomizationVariant.S, -0.00444505f, -0.003826223f));
        yield return StartCoroutine(ValidateCar("porsche_911", CustomizationVariant.R, 0.0004509443f, -0.00297929f));
        yield return StartCoroutine(ValidateCar("camaro_zl1_2018", CustomizationVariant.R, -0.005137034f, -2.632869e-05f));
        yield return StartCoroutine(ValidateCar("camaro_zl1_2018", CustomizationVariant.S, -0.002745453f, -0.003564733f));
        yield return StartCoroutine(ValidateCar("lotus_elise260", CustomizationVariant.R, -0.007002928f, 4.398813e-06f));
        yield return StartCoroutine(ValidateCar("lotus_elise260", CustomizationVariant.S, -0.00356563f, -0.001715534f));
        yield return StartCoroutine(ValidateCar("lotus_311_430", CustomizationVariant.R, -0.002582625f, -0.000583548f));
        yield return StartCoroutine(ValidateCar("lotus_evoragt430", CustomizationVariant.R, -0.006336909f, -9.302874e-06f));
        yield return StartCoroutine(ValidateCar("lotus_evoragt430", CustomizationVariant.S, -0.002321079f, -0.001154139f));
        yield return StartCoroutine(ValidateCar("lotus_exige_cup430", CustomizationVariant.R, -0.002028853f, -0.0007888881f));
        // Here S comes before R; as elsewhere, the order changes only the sequence of warnings and
        // prints.
        yield return StartCoroutine(ValidateCar("nissan_370", CustomizationVariant.S, 0.0003658452f, -0.006148313f));
        yield return StartCoroutine(ValidateCar("nissan_370", CustomizationVariant.R, -0.0007921068f, -8.696235e-06f));
        yield return StartCoroutine(ValidateCar("ford_focus_2019", CustomizationVariant.S, 0.0007756235f, -0.004777365f));
        yield return StartCoroutine(ValidateCar("ford_focus_2019", CustomizationVariant.R, 0.002511684f, -0.003568853f));
        yield return StartCoroutine(ValidateCar("audi_rs3_2018", CustomizationVariant.S, 0.00210241f, -0.002832176f));
        yield return StartCoroutine(ValidateCar("audi_rs3_2018", CustomizationVariant.R, 0.004004184f, -0.004117418f));
        yield return StartCoroutine(ValidateCar("audi_rs5", CustomizationVariant.S, 0.001123065f, -0.006281613f));
        yield return StartCoroutine(ValidateCar("audi_rs5", CustomizationVariant.R, -0.003312181f, -0.006667576f));
        yield return StartCoroutine(ValidateCar("audi_sq5", CustomizationVariant.S, 0.001722697f, -0.003877217f));
        // Last check in the list. Once its coroutine finishes, every car has been tried and the
        // flag holds the combined result.
        yield return StartCoroutine(ValidateCar("audi_sq5", CustomizationVariant.R, 0.01419459f, -0.005267272f));
        // The flag is read only here, after all checks, so every mismatch is logged before the
        // test fails.
        if (assert) {
            // The exception carries no car name; the warnings logged by ValidateCar list each
            // expected and actual value.
            throw new Exception("Car physics validation failed for one or more cars, see warnings above");
        }
    }

    /// <summary>
    /// Runs as a coroutine started by the test and yields twice per car, once after each build is
    /// destroyed. Race and garage results are checked on different quantities: TrackPosition of the
    /// race component, and the x coordinate of the garage object's transform. Mismatches only set
    /// the shared flag and log; nothing here throws.
    /// </summary>
    private IEnumerator ValidateCar(string assetName, CustomizationVariant variant, float racePosition, float garagePosition) {
        // The asset manager is asked first, so a car with no prefab never reaches the factory.
        var prefab = assetManager.LoadCarPrefab(assetName);
        // An absent prefab skips the whole car without setting the flag. Removing a car from the
        // build therefore never fails the test, and its reference values go unchecked.
        if (prefab == null) {
            print(assetName + " is not included in the build, will be ignored");
            // Ends the coroutine at once, so the caller's yield completes in the same step and
            // moves on to the next car.
            yield break;
        }

        print("Validating physics for: " + assetName);
        // The asset name is passed as both of the first two arguments. One record is created per
        // call and reused for both builds below, so the two results differ only by the component
        // type requested.
        var sc = offlineModeManager.CreateStockCar(assetName, assetName, variant);
        
        // Builds a car carrying the CarDragRace component from the stock record through the
        // factory's builder chain.
        var cr = factory.Car().For(sc).Create<CarDragRace>();
        // Compares against the expected race value with the relative tolerance noted above. Equal
        // values or a difference inside it pass; anything else marks the run as failed.
        if (!Mathf.Approximately(cr.TrackPosition, racePosition)) {
            assert = true;
            // The message prints the expected value first and the measured value second.
            Debug.LogWarning("Race validation failed: " + racePosition + " != " + cr.TrackPosition);
        }
        // DestroyImmediate removes the race car right away rather than at the end of the frame. It
        // is gone before the garage car is built, so the two builds never share the scene.
        DestroyImmediate(cr.gameObject);
        // Waits one frame before the garage build, so each build starts in a new frame after the
        // previous car is gone.
        yield return null;

        // Built from the same stock record as the race car, with CarGarage as the requested
        // component.
        var cg = factory.Car().For(sc).Create<CarGarage>();
        // Checks only the x coordinate of the garage car's world position; y and z are not
        // compared.
        if (!Mathf.Approximately(cg.transform.position.x, garagePosition)) {
            assert = true;
            // Expected value first, then measured x, matching the race warning format.
            Debug.LogWarning("Garage validation failed: " + garagePosition + " != " + cg.transform.position.x);
        }
        // Destroyed immediately, so the next car in the list starts with neither of this car's
        // builds left in the scene.
        DestroyImmediate(cg.gameObject);
        // Waits one more frame before the coroutine ends and the test moves on to the next car.
        yield return null;
    }
}
