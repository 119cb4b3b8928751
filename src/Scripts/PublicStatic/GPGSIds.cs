// Enumerate all Ids
public static class GPGSIds
{ 
    /// <summary>
    /// The class holds 27 const string ids, 25 with the achievement_ prefix and 2 with the
    /// leaderboard_ prefix, interleaved so their order carries no meaning. Const values are copied
    /// into referencing code when it is compiled, so changing one requires recompiling every
    /// assembly that uses it.
    /// </summary>
    public const string achievement_ostatni_przystanek = "GPGS_ID_PLACEHOLDER_01";
    public const string achievement_szybszy_od_passata = "GPGS_ID_PLACEHOLDER_02";
    public const string achievement_dobry_wybr_kierowniku = "GPGS_ID_PLACEHOLDER_03";
    public const string achievement_dzikuje_piknie_kierowniku = "GPGS_ID_PLACEHOLDER_04";
    public const string achievement_piwo_moje_paliwo = "GPGS_ID_PLACEHOLDER_05";
    /// <summary>
    /// One of the two leaderboard ids; the other is leaderboard_janusze.
    /// </summary>
    public const string leaderboard_najszybsi_janusze = "GPGS_ID_PLACEHOLDER_06";
    public const string achievement_poratujesz_papieroskiem = "GPGS_ID_PLACEHOLDER_07";
    public const string achievement_co_to_za_wistwo = "GPGS_ID_PLACEHOLDER_08";
    public const string achievement_a_ten_koszyczek_to_w_promocji = "GPGS_ID_PLACEHOLDER_09";
    public const string achievement_lets_cook = "GPGS_ID_PLACEHOLDER_10";
    public const string achievement_czy_to_maopolska = "GPGS_ID_PLACEHOLDER_11";
    public const string achievement_pynny_skarb = "GPGS_ID_PLACEHOLDER_12";
    public const string achievement_cyber_janusz = "GPGS_ID_PLACEHOLDER_13";
    public const string achievement_szwagier_robimy_byznes = "GPGS_ID_PLACEHOLDER_14";
    public const string achievement_kuraa = "GPGS_ID_PLACEHOLDER_15";
    public const string achievement_moe_si_jako_dogadamy = "GPGS_ID_PLACEHOLDER_16";
    public const string achievement_p_litra_na_dwch = "GPGS_ID_PLACEHOLDER_17";
    public const string achievement_ale_si_narobiem = "GPGS_ID_PLACEHOLDER_18";
    public const string achievement_cygaska_magia = "GPGS_ID_PLACEHOLDER_19";
    public const string achievement_i_cyk_500 = "GPGS_ID_PLACEHOLDER_20";
    public const string achievement_do_radomia_poprosz_kierowniku = "GPGS_ID_PLACEHOLDER_21";
    public const string achievement_cebula_rajder = "GPGS_ID_PLACEHOLDER_22";
    public const string achievement_ciekawe_skd_na_to_piniki = "GPGS_ID_PLACEHOLDER_23";
    /// <summary>
    /// The second leaderboard id; only its prefix separates it from the achievement ids, because
    /// all of them are plain strings.
    /// </summary>
    public const string leaderboard_janusze = "GPGS_ID_PLACEHOLDER_24";
    public const string achievement_czy_to_cebule = "GPGS_ID_PLACEHOLDER_25";
    public const string achievement_ryb_po_mordzie = "GPGS_ID_PLACEHOLDER_26";
    public const string achievement_nic_nie_moe_przecie_wiecznie_trwa = "GPGS_ID_PLACEHOLDER_27";
}
