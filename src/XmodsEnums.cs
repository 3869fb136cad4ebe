namespace Xmods.DataLib
{
    /// <summary>
    /// The 23 language slots of a string table set, by country name and by locale.
    /// </summary>
    public class XmodsEnums
    {
        public enum CountryNames
        {
            English, Chinese_Simplified, Chinese_Traditional, Czech, Danish, Dutch, Finnish, French,
            German, Greek, Hungarian, Italian, Japanese, Korean, Norwegian, Polish, Portuguese_Portugal,
            Portuguese_Brazil, Russian, Spanish_Spain, Spanish_Mexico, Swedish, Thai
        }

        public enum Locales
        {
            ENG_US, CHS_CN, CHT_CN, CZE_CZ, DAN_DK, DUT_NL, FIN_FI, FRE_FR, GER_DE, GRE_GR, HUN_HU,
            ITA_IT, JPN_JP, KOR_KR, NOR_NO, POL_PL, POR_PT, POR_BR, RUS_RU, SPA_ES, SPA_MX, SWE_SE, THA_TH
        }
    }
}
