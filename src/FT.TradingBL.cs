using System;

namespace FT.TradingBL
{
    public static class CommonMethods
    {
        public enum ScripDetailsOrdinalPosition { Mkt = 0, Token = 1, InstrumentId = 2 }

        public static string FindValue(string[] arrValues, string strPosition)
        {
            int intPosition = Convert.ToInt32(strPosition);
            // A position past the end gives an empty string; a negative one throws.
            return intPosition < arrValues.Length ? arrValues[intPosition] : string.Empty;
        }

        public static bool IsLoginAllowed(string strExchangesAllowed, string strMktId)
        {
            // Entries must match exactly, spaces included, since the split pieces are not trimmed.
            return Array.IndexOf(strExchangesAllowed.Split(','), strMktId) >= 0;
        }
    }
}
