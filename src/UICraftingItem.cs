/*
 * One crafting row: it shows the product's icon and output count, builds a CraftingIngredient for
 * each required ingredient, and tracks whether the player can afford the item.
 * Inventory.ResetCraftInventory calls ResetUI and Check on each row. The make button passes an
 * affordable row to InventoryUI.CraftItem.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Survival
{
    public class UICraftingItem : MonoBehaviour
    {
        public RectTransform rtform;
        public RectTransform ingrRTform;

        public Image background;
        public Image sprite;
        public Text countLabel;

        public UICraftingItem selfInventoryItem;
        public Inventory playerInventory;

        public bool selectable;

        private bool _used;
        public bool used
        {
            get { return _used; }
            set
            {
                _used = value;

                if (_used)
                { }
            }
        }

        public CraftingItem craftingItem;

        public List<CraftingIngredient> ingredients;

        /// <summary>
        /// Holds the result of the last Check; OnMakeButton relies on it rather than checking
        /// again.
        /// </summary>
        public bool available;

        public void OnMakeButton()
        {
            if (available && playerInventory != null)
            {
                Game.Instance.inventoryUI.CraftItem(this);
            }
        }

        public void Create(CraftingItem crItem, Inventory playerInv)
        {
            craftingItem = crItem;
            playerInventory = playerInv;

            sprite.sprite = Items.SpriteOfItem(craftingItem.type);
            countLabel.text = craftingItem.itemCount.ToString();

            ingredients = new List<CraftingIngredient>();

            int ingrPos = 0;
            // Ingredient positions count up from 0 in the order of itemIngredients. Each
            // ingredient gets its own new item icon, which ResetUI later places under ingrRTform.
            foreach (var kvp in craftingItem.itemIngredients)
            {
                GameObject ingredientObj = GameObject.Instantiate(Resources.Load<GameObject>("Inventory/InventoryItem"));
                UIItem ingredientUI = ingredientObj.GetComponent<UIItem>();

                CraftingIngredient ingredient = new CraftingIngredient(kvp.Key, ingredientUI, kvp.Value, ingrPos++, ingrRTform);

                ingredients.Add(ingredient);
            }
        }

        public bool Check()
        {
            bool enableCraft = true;
            // Every ingredient is checked even after one fails, so each count label is recolored;
            // only the result stays false once it turns false. A row with no ingredients is always
            // available.
            foreach (var ingredient in ingredients)
            {
                bool ingredientAvailable = ingredient.Check(playerInventory);

                if (enableCraft) enableCraft = ingredientAvailable;
            }

            available = enableCraft;
            return available;
        }

        /// <summary>
        /// Moves the row into the given field at y = pos with the given height, then re-attaches
        /// its ingredient icons under the row.
        /// </summary>
        public void ResetUI(float pos, float height, RectTransform _list)
        {
            rtform.parent = _list;
            rtform.localScale = Vector3.one;
            rtform.anchoredPosition = new Vector2(0, pos);
            rtform.sizeDelta = new Vector2(0, height);

            foreach (var ingredient in ingredients)
            {
                ingredient.ResetUI();
            }
        }
    }
}
