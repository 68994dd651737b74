/*
 * Holds the crafting recipe table: Awake publishes the component as Craft.Instance and builds
 * craftingItemList, so both exist as soon as AddComponent returns, before any frame. Each
 * CraftingItem gives a product, the count one craft yields, its plural flag, a making time in
 * seconds, the list that shows it and its ingredient counts. Grill is the only recipe in the
 * Bonfire list; the other recipes fall under Common, Weapon, Buildings and Farming, the four lists
 * that have craft tabs.
 */
using UnityEngine;
using System.Collections.Generic;
using ItemType = Survival.Items.ItemType;
using TypeList = Survival.CraftingItem.CraftingItemTypeList;

namespace Survival
{
    public class Craft : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake, so the most recently added Craft wins.
        /// </summary>
        public static Craft Instance;

        public List<CraftingItem> craftingItemList;

        private void Awake()
        {
            // For example, Torch takes 1 Wood and 1 Leaf, makes 1 and takes 2 s; Bonfire takes 5
            // Wood and 3 Stone and takes 3 s.
            Instance = this;

            // product, count made, plural, making time (s), list, ingredients
            craftingItemList = new List<CraftingItem>
            {
                new CraftingItem(ItemType.Torch, 1, true, 2, TypeList.Common, new Dictionary<ItemType, int> { { ItemType.Wood, 1 }, { ItemType.Leaf, 1 } }),
                new CraftingItem(ItemType.Hammer, 1, false, 3, TypeList.Common, new Dictionary<ItemType, int> { { ItemType.Wood, 2 }, { ItemType.Stone, 2 } }),
                new CraftingItem(ItemType.Axe, 1, false, 3, TypeList.Common, new Dictionary<ItemType, int> { { ItemType.Wood, 2 }, { ItemType.Stone, 3 } }),
                new CraftingItem(ItemType.Dagger, 1, false, 3, TypeList.Weapon, new Dictionary<ItemType, int> { { ItemType.Wood, 1 }, { ItemType.Stone, 2 } }),
                new CraftingItem(ItemType.Bow, 1, false, 4, TypeList.Weapon, new Dictionary<ItemType, int> { { ItemType.Wood, 3 }, { ItemType.Leaf, 2 } }),
                new CraftingItem(ItemType.Bonfire, 1, true, 3, TypeList.Buildings, new Dictionary<ItemType, int> { { ItemType.Wood, 5 }, { ItemType.Stone, 3 } }),
                new CraftingItem(ItemType.Floor, 1, true, 3, TypeList.Buildings, new Dictionary<ItemType, int> { { ItemType.Wood, 4 } }),
                new CraftingItem(ItemType.Wall, 1, true, 3, TypeList.Buildings, new Dictionary<ItemType, int> { { ItemType.Wood, 4 } }),
                new CraftingItem(ItemType.WallWindow, 1, true, 3, TypeList.Buildings, new Dictionary<ItemType, int> { { ItemType.Wood, 4 } }),
                new CraftingItem(ItemType.WallDoor, 1, true, 3, TypeList.Buildings, new Dictionary<ItemType, int> { { ItemType.Wood, 4 } }),
                new CraftingItem(ItemType.Roof, 1, true, 3, TypeList.Buildings, new Dictionary<ItemType, int> { { ItemType.Wood, 3 }, { ItemType.Leaf, 4 } }),
                new CraftingItem(ItemType.Door, 1, true, 3, TypeList.Buildings, new Dictionary<ItemType, int> { { ItemType.Wood, 3 } }),
                new CraftingItem(ItemType.PumpkinGarden, 1, true, 3, TypeList.Farming, new Dictionary<ItemType, int> { { ItemType.Pumpkin, 1 }, { ItemType.Leaf, 2 } }),
                new CraftingItem(ItemType.Grill, 1, true, 2, TypeList.Bonfire, new Dictionary<ItemType, int> { { ItemType.Meat, 1 } })
            };
        }
    }
}
