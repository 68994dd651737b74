/*
 * Drives timed crafting. CraftItem takes the ingredients from the player's stacks at once and
 * starts a timer. Update advances the timer on unscaled time and fills the progress bar. On
 * completion it adds the product, refreshes the inventory, plays a sound and counts crafts toward
 * showing an ad. SwitchList changes which crafting category is shown and lays the rows out again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Survival
{
    public class InventoryUI : MonoBehaviour
    {
        #region Variables

        public RectTransform bagItemsContainer;
        public GameObject bagItemsContainerScrollBar;
        public GameObject usingButton;

        /// <summary>
        /// This flag and craftTimer track a single craft; a new CraftItem call overwrites both.
        /// </summary>
        public bool isCrafting;
        private float craftTimer;
        private UICraftingItem craftingItem;

        [HideInInspector]
        public CraftingItem.CraftingItemTypeList list;

        public RectTransform craftFieldCommon;
        public RectTransform craftFieldWeapon;
        public RectTransform craftFieldBuildings;
        public RectTransform craftFieldFarming;

        public GameObject craftBar;
        public Image craftProgressBar;

        public RectTransform containerField;
        public Text containerNameLabel;
        public Button containerTakeAllButton;

        /// <summary>
        /// Counts completed crafts, starting at 1 in Start. When it passes 4, it goes back to 0 and
        /// an ad is shown.
        /// </summary>
        public int craftingCount;

        public RectTransform bonfireField;

        #endregion

        // Use this for initialization
        void Start()
        {
            usingButton.SetActive(false);
            craftingCount = 1;
        }

        // Update is called once per frame
        void Update()
        {
            if (isCrafting)
            {
                if (craftTimer > 0)
                {
                    // Unscaled time keeps the craft progressing even when the game's time scale is
                    // changed. The fill is 1 minus remaining / makingTime; for example, makingTime
                    // 2 with 0.5 left gives 0.75.
                    craftTimer -= Time.unscaledDeltaTime;
                    craftProgressBar.fillAmount = 1.0f - Mathf.Clamp01(craftTimer / craftingItem.craftingItem.makingTime);
                }
                else
                {
                    // Stacked products add itemCount to their stack. Single products add exactly
                    // one entry, whatever itemCount is.
                    if (craftingItem.craftingItem.plural)
                    {
                        PlayerController.Instance.inventory.SetPluralItemCount(craftingItem.craftingItem.type, PlayerController.Instance.inventory.GetPluralItemCount(craftingItem.craftingItem.type) + craftingItem.craftingItem.itemCount);
                    }
                    else
                    {
                        PlayerController.Instance.inventory.AddIndividualItem(craftingItem.craftingItem.type);
                    }

                    isCrafting = false;

                    craftBar.SetActive(false);

                    craftingItem.playerInventory.ResetInventory(this);

                    UISounds.PlaySound("inventory");

                    ++craftingCount;
                    // Counting from 1, the first ad follows the 4th craft, when the count reaches
                    // 5. After the reset to 0, an ad follows every 5th craft.
                    if (craftingCount > 4)
                    {
                        craftingCount = 0;

                        Game.Instance.ShowAdOnPause();
                    }
                }
            }
        }

        #region Craft

        /// <summary>
        /// Ingredients are deducted when crafting starts, not when it finishes. Each ingredient
        /// reduces the first stacked entry of its type. Exceptions in that loop are swallowed, so
        /// the relayout after it still runs.
        /// </summary>
        public void CraftItem(UICraftingItem item)
        {
            isCrafting = true;
            craftBar.SetActive(true);

            craftProgressBar.fillAmount = 0;

            craftingItem = item;

            craftTimer = craftingItem.craftingItem.makingTime;

            try
            {
                foreach (var ingredient in craftingItem.craftingItem.itemIngredients)
                {
                    foreach (InventoryItem invItem in craftingItem.playerInventory.inventory)
                    {
                        if (invItem.type == ingredient.Key && invItem.plural)
                        {
                            craftingItem.playerInventory.SetPluralItemCount(invItem.type, craftingItem.playerInventory.GetPluralItemCount(invItem.type) - ingredient.Value);
                            // The break stops the enumeration right after SetPluralItemCount,
                            // which may have removed the entry from the list being enumerated.
                            break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            craftingItem.playerInventory.ResetInventory(this);
        }

        #endregion

        #region Interface

        /// <summary>
        /// The values 1, 2 and 3 pick Weapon, Buildings and Farming, and any other value picks
        /// Common. An unchanged list returns early; otherwise the rows are laid out again with the
        /// field moved to its start position.
        /// </summary>
        public void SwitchList(int _list)
        {
            CraftingItem.CraftingItemTypeList desiredList = CraftingItem.CraftingItemTypeList.Common;

            switch (_list)
            {
                case 1: desiredList = CraftingItem.CraftingItemTypeList.Weapon; break;
                case 2: desiredList = CraftingItem.CraftingItemTypeList.Buildings; break;
                case 3: desiredList = CraftingItem.CraftingItemTypeList.Farming; break;
            }

            if (list == desiredList) return;

            list = desiredList;

            // reset 
            PlayerController.Instance.inventory.ResetCraftInventory(true);
        }

        #endregion
    }
}
