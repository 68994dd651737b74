/*
 * Defines the item types and maps each one to its icon sprite, loaded from the Resources folder.
 */
using UnityEngine;

namespace Survival
{
    public class Items
    {
        /// <summary>
        /// The explicit numbers also fix the bag order, since InventoryItem sorts by this value.
        /// Map sorts first, and the building pieces from Bonfire to PumpkinGarden sort last.
        /// </summary>
        public enum ItemType
        {
            Map = 0,
            Meat = 1,
            Grill = 2,
            Pumpkin = 3,
            Torch = 4,
            Dagger = 5,
            Hammer = 6,
            Axe = 7,
            Bow = 8,
            Wood = 9,
            Stone = 10,
            Leaf = 11,
            Bonfire = 12,
            Floor = 13,
            Wall = 14,
            WallWindow = 15,
            WallDoor = 16,
            Roof = 17,
            Door = 18,
            PumpkinGarden = 19
        }

        /// <summary>
        /// Each of the 20 types has its own case. The sprite is loaded by path on every call rather
        /// than cached, and Resources.Load returns null when no asset exists at that path, so a
        /// moved or renamed image leaves only that type without an icon. Torch and Bonfire point to
        /// two different fire-place images.
        /// </summary>
        public static Sprite SpriteOfItem(ItemType type)
        {
            string path = string.Empty;

            switch (type)
            {
                case ItemType.Map: path = "Inventory/Pics/Map"; break;
                case ItemType.Meat: path = "Inventory/Pics/LowPoly/meat-slice-silhouette"; break;
                case ItemType.Grill: path = "Inventory/Pics/LowPoly/thick-steak"; break;
                case ItemType.Pumpkin: path = "Inventory/Pics/Pumpkin"; break;
                case ItemType.Torch: path = "Inventory/Pics/LowPoly/fire-place"; break;
                case ItemType.Dagger: path = "Inventory/Pics/LowPoly/dagger"; break;
                case ItemType.Hammer: path = "Inventory/Pics/LowPoly/hammer-outline"; break;
                case ItemType.Axe: path = "Inventory/Pics/LowPoly/ax"; break;
                case ItemType.Bow: path = "Inventory/Pics/LowPoly/hawkeye-bow-and-arrow"; break;
                case ItemType.Wood: path = "Inventory/Pics/LowPoly/stack"; break;
                case ItemType.Stone: path = "Inventory/Pics/LowPoly/stone"; break;
                case ItemType.Leaf: path = "Inventory/Pics/Leaf"; break;
                case ItemType.Bonfire: path = "Inventory/Pics/LowPoly/fire-place (1)"; break;
                case ItemType.Floor: path = "Inventory/Pics/Floor"; break;
                case ItemType.Wall: path = "Inventory/Pics/Wall"; break;
                case ItemType.WallWindow: path = "Inventory/Pics/WallWindow"; break;
                case ItemType.WallDoor: path = "Inventory/Pics/WallDoor"; break;
                case ItemType.Roof: path = "Inventory/Pics/Roof"; break;
                case ItemType.Door: path = "Inventory/Pics/Door"; break;
                case ItemType.PumpkinGarden: path = "Inventory/Pics/PumpkinGarden"; break;
            }

            return Resources.Load<Sprite>(path);
        }
    }
}
