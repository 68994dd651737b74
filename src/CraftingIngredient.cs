/*
 * Shows one required ingredient of a crafting row as a non-selectable item icon labelled with the
 * needed count. The constructor builds the icon, Check colors the count by whether the player's
 * stack covers it, and ResetUI puts the icon back under its row after a layout change.
 */
using UnityEngine;

namespace Survival
{
    public class CraftingIngredient
    {
        public Items.ItemType type;
        public UIItem ingredientUI;
        public int count;
        public int pos;
        public RectTransform parent;
        private bool available;

        public CraftingIngredient(Items.ItemType _type, UIItem _ingrUI, int _count, int _pos, RectTransform _parent)
        {
            type = _type;
            ingredientUI = _ingrUI;
            count = _count;
            pos = _pos;
            parent = _parent;

            available = false;

            //initialize
            ingredientUI.sprite.sprite = Items.SpriteOfItem(_type);
            ingredientUI.selectable = false;
            ingredientUI.countLabel.text = _count.ToString();
            ingredientUI.background.color = new Color(1f, 1f, 1f, 0.2f);
            // Only positions 0 and 1 are placed here, at x 160 and 240 (160 + 80 * pos) and y -50.
            // Later ingredients keep whatever position they already have.
            if (pos < 2)
            {
                ingredientUI.rtform.anchoredPosition = new Vector2(160 + 80 * pos, -50);
            }
        }

        public bool Check(Inventory inventory)
        {
            available = inventory.GetPluralItemCount(type) >= count;
            ingredientUI.countLabel.color = (available) ? new Color(0, 1, 0, 1) : new Color(1, 0, 0, 1);
            return available;
        }

        public void ResetUI()
        {
            ingredientUI.rtform.parent = parent;
            ingredientUI.rtform.localScale = Vector3.one;
            if (pos < 2)
            {
                ingredientUI.rtform.anchoredPosition = new Vector2(160 + 80 * pos, -50);
            }
        }
    }
}
