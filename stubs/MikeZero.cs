// Stand-in for the outside unit library (LANNOLOR.Generic.MikeZero): the item types the program
// names and a small table of their units. An unknown item gives false from every look-up.
using System.Collections.Generic;

namespace LANNOLOR.Generic.MikeZero
{
    public enum eumItem
    {
        eumIItemUndefined = 0,
        eumIWaterLevel = 1,
        eumIWaterDepth = 2,
        eumIDischarge = 3,
        eumISourceDischarge = 4,
        eumIFlow = 5,
        eumIVelocity = 6,
        eumIFlowVelocity = 7,
        eumIDirection = 8,
        eumIGeographicalCoordinate = 9,
        eumIBathymetry = 10
    }

    public static class EUMWrapper
    {
        private class Unit
        {
            public int Key;
            public string Abbreviation;
        }

        private static readonly Dictionary<int, Unit> Units = new Dictionary<int, Unit>
        {
            { 1000, new Unit { Key = 1000, Abbreviation = "m" } },
            { 1800, new Unit { Key = 1800, Abbreviation = "m^3/s" } },
            { 2000, new Unit { Key = 2000, Abbreviation = "m/s" } },
            { 2400, new Unit { Key = 2400, Abbreviation = "deg" } }
        };

        // Item -> unit key.
        private static readonly Dictionary<eumItem, int> ItemUnits = new Dictionary<eumItem, int>
        {
            { eumItem.eumIWaterLevel, 1000 },
            { eumItem.eumIWaterDepth, 1000 },
            { eumItem.eumIDischarge, 1800 },
            { eumItem.eumISourceDischarge, 1800 },
            { eumItem.eumIFlow, 1800 },
            { eumItem.eumIVelocity, 2000 },
            { eumItem.eumIFlowVelocity, 2000 },
            { eumItem.eumIDirection, 2400 },
            { eumItem.eumIGeographicalCoordinate, 2400 }
        };

        public static bool eumGetItemUserUnit(int itemKey, out int unitKey)
        {
            return ItemUnits.TryGetValue((eumItem)itemKey, out unitKey);
        }

        public static bool eumGetUnitAbbreviation(int unitKey, out string abbreviation)
        {
            Unit unit;
            abbreviation = Units.TryGetValue(unitKey, out unit) ? unit.Abbreviation : null;
            return unit != null;
        }

        /// <summary>The seq-th unit (1-based) of an item; each item here has one.</summary>
        public static bool eumGetItemUnitSeq(int itemKey, int seq, out int unitKey, out string unitAbbreviation)
        {
            unitAbbreviation = null;
            // Only seq 1 exists here, and any other seq fails; the EUM library lists several units
            // for most items and succeeds for each of them.
            if (seq != 1 || !eumGetItemUserUnit(itemKey, out unitKey))
            {
                unitKey = 0;
                return false;
            }
            return eumGetUnitAbbreviation(unitKey, out unitAbbreviation);
        }

        public static bool eumGetItemTypeKey(int itemKey, out string itemTypeKey)
        {
            int unitKey;
            itemTypeKey = eumGetItemUserUnit(itemKey, out unitKey) ? ((eumItem)itemKey).ToString() : null;
            return itemTypeKey != null;
        }
    }
}
