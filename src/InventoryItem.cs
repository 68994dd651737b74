/*
 * One bag entry: an item type with a count, a stacked-or-single flag, and its own icon created
 * from the item prefab in the constructor. Entries sort by type. TorchInventoryItem adds timer
 * fields for single torches.
 */
using UnityEngine;
using System;

namespace Survival
{
    public class InventoryItem : IComparable<InventoryItem>
    {
        public Items.ItemType type;

        public bool plural = true;

        public InventoryItem(Items.ItemType _type, int _count, bool _plural, Inventory playerInv)
        {
            type = _type;
            count = _count;
            plural = _plural;

            sprite = Items.SpriteOfItem(_type);

            GameObject uiObj = GameObject.Instantiate(Resources.Load<GameObject>("Inventory/InventoryItem"));
            this.ui = uiObj.GetComponent<UIItem>();

            this.ui.sprite.sprite = sprite;
            this.ui.playerInventory = playerInv;
            this.ui.countLabel.text =
                (_count == 1) ?
                string.Empty : _count.ToString();
        }

        /// <summary>
        /// Leaves ui unset, so the Count setter, which writes the icon's label, needs ui assigned
        /// first.
        /// </summary>
        public InventoryItem() { }

        private int count;
        public int Count
        {
            get { return count; }
            // Keeps the label in step with the count, blank for 1 as in the constructor.
            set
            {
                count = value;
                ui.countLabel.text =
                (value == 1) ?
                string.Empty : value.ToString();
            }
        }

        public Sprite sprite;
        public UIItem ui;

        public int CompareTo(InventoryItem other)
        {
            // A null entry sorts first; otherwise the order follows the numeric item type values.
            if (other == null) return 1;

            return type.CompareTo(other.type);
        }
    }

    public class TorchInventoryItem : InventoryItem
    {
        public float torchTime = 10;
        public float torchTimer = 10;

        public TorchInventoryItem(Items.ItemType _type, int _count, bool _plural, Inventory playerInv) : base(_type, _count, _plural, playerInv)
        {
            // Both timers start at 120, replacing the field defaults of 10.
            torchTime = torchTimer = 120;
        }
    }
}
