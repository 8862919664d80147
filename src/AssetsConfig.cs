using System.Collections.Generic;

/// <summary>
/// What this client build carries of the game's assets.
/// </summary>
public static class AssetsConfig
{
	/// <summary>
	/// Asset names of the stock cars whose models ship with this build (the cars the physics check
	/// of the UI tests validates). The shop lists only these, and the map offers a client update
	/// before a race against any other.
	/// </summary>
	public static readonly HashSet<string> STOCK_CARS_WHITELIST = new HashSet<string>
	{
		"alfa_gt_v6", "alfa_8c", "agera", "barracuda", "bmw_135i", "bmw_e92", "bmw_m6", "bmw_z4",
		"bmw_e36", "camaro", "camaro_zl1_1969", "chevrolet_camaro_z28_2014", "ccx", "corvette_z06",
		"chevrolet_corvette_1971", "corvette_zr1", "chrysler_300c", "dodge_challenger_392", "srt_4",
		"viper_gts", "dodge_challenger_1970", "dodge_chargerrt_1970", "ford_focus_rs",
		"mustang_boss_429", "ford_mustang_boss_302", "ford_gt", "honda_nsx", "infinity_g37", "mx5",
		"mazda_rx8", "mb_a45_amg", "mb_sl65_amg", "mb_sls_amg", "mb_c63_amg", "nissan_350z",
		"skyline_gtr_r34", "gtr_r35", "pontiac_firebird_raiii", "pagani_huayra", "saleen_s7", "ssc",
		"xkr_s", "zonda", "subaru_brz", "golf_gti", "subaru_sti_2011", "gt500", "mini_jcv", "ruf_ctr3",
		"ruf_rt12r", "bmw_m4", "audi_r8_v10plus", "audi_rs3", "audi_s5", "audi_rs7", "impala",
		"pontiac_gto_1970", "shelby_gt500_1969", "ford_fairlane_thunderbolt",
		"chevrolet_chevelle_ss_1970", "rx7", "silvia", "toyota_supra_1997", "xj220", "honda_s2000",
		"sti", "cadillac_ctsv_2011", "viper_acr", "dodge_chargersrt_2015", "dodge_challengersrt_2015",
		"chevrolet_corvette_2014", "bmw_m2", "tank1", "tank2", "impala_ny", "scirocco", "clio_v6",
		"renault_megane_rs_2009", "mb_s65_amg", "audi_tt_2017", "jaguar_f_svr", "ford_gt_2017",
		"mclaren_650s_gt3", "mclaren_675lt", "mclaren_570gt", "mclaren_p1", "jaguar_cx75",
		"jaguar_e_1961", "bugatti_chiron", "mx5_rf", "honda_civic", "koenigsegg_one",
		"koenigsegg_regera", "mb_b250", "mb_gt3", "dodge_dart", "mb_gtr", "mb_sl65_amg_2013",
		"acura_nsx", "terracuda", "matikainen", "mb_c63_amg_2015", "cayman", "corvette_zr1_2019",
		"porsche_918", "mitsu_evo_10", "dodge_demon_2018", "mb_w177", "dodge_durango", "porsche_911",
		"camaro_zl1_2018", "lotus_elise260", "lotus_311_430", "lotus_evoragt430", "lotus_exige_cup430",
		"nissan_370", "ford_focus_2019", "audi_rs3_2018", "audi_rs5", "audi_sq5"
	};
}
