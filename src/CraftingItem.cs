/*
 * A recipe record: the constructor copies its six arguments into public fields in order, and the
 * ingredient dictionary is kept by reference, so later changes to the dictionary that was passed
 * in show up in the recipe.
 */
using System.Collections.Generic;

namespace Survival
{
    public class CraftingItem
    {
        /// <summary>
        /// Bonfire is the fifth list and has no craft tab of its own.
        /// </summary>
        public enum CraftingItemTypeList
        {
            Common = 0,
            Weapon = 1,
            Buildings = 2,
            Farming = 3,
            Bonfire = 4
        }

        public Items.ItemType type;
        public int itemCount;
        public bool plural;
        public float makingTime;
        public CraftingItemTypeList list;
        public Dictionary<Items.ItemType, int> itemIngredients;

        public CraftingItem(Items.ItemType _type, int _itemCount, bool _plural, float _makingTime, CraftingItemTypeList _list, Dictionary<Items.ItemType, int> _itemIngredients)
        {
            type = _type;
            itemCount = _itemCount;
            plural = _plural;
            makingTime = _makingTime;
            list = _list;
            itemIngredients = _itemIngredients;
        }
    }
}
