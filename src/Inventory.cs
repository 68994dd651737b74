/*
 * Holds the player's items as a list of stacked ("plural") and single entries, and rebuilds the
 * bag, crafting, container and bonfire panels from that list. The Show methods first set Mode,
 * which toggles the side panels. ResetInventory then sorts and lays out the item icons and calls
 * ResetCraftInventory, which builds one row per craftable item on first use and places the rows
 * for the current view. Stack counts are read with GetPluralItemCount and written with
 * SetPluralItemCount, and crafting, container pickup and item use all build on that pair. The
 * highlighted entry is kept in selectedItem for OnUseItemButton to act on.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

namespace Survival
{
    public class Inventory : MonoBehaviour
    {
        /// <summary>
        /// Chooses which side panel is shown next to the bag. Bag is 0, so it is the value the
        /// backing field holds before anything assigns Mode.
        /// </summary>
        public enum InventoryMode
        {
            Bag = 0,
            Contairer = 1,
            Bonfire = 2
        }


        /// <summary>
        /// The backing field starts as Bag. Writing it directly would skip the panel toggling done
        /// in Mode's setter.
        /// </summary>
        [HideInInspector]
        InventoryMode mode;

        private InventoryMode Mode
        {
            get { return mode; }
            // Each assignment shows exactly one of the craft, container and bonfire panels and
            // hides the other two.
            set
            {
                mode = value;
                Game.Instance.craftUI.SetActive(mode == InventoryMode.Bag);
                Game.Instance.containerUI.SetActive(mode == InventoryMode.Contairer);
                Game.Instance.bonfireUI.SetActive(mode == InventoryMode.Bonfire);
            }
        }


        #region Variables

        /// <summary>
        /// Every owned entry, stacked or single. After ResetInventory sorts it by item type, its
        /// order is the display order.
        /// </summary>
        public List<InventoryItem> inventory;
        /// <summary>
        /// Crafting rows, created once by CreateCraftInventory and reused on every layout. The list
        /// is null until the first layout.
        /// </summary>
        public List<UICraftingItem> craftInventory;

        public bool isCrafting;

        /// <summary>
        /// The highlighted entry, or null. ResetInventory clears it and OnSelectItem replaces it.
        /// </summary>
        public InventoryItem selectedItem;
        /// <summary>
        /// The container and its destroy flag are stored by ResetContainerInventory so that the
        /// take-all handler can act on them later.
        /// </summary>
        private Container container;
        private bool destroyContainer;

        /// <summary>
        /// Makes CreateCraftInventory instantiate the rows only on the first layout.
        /// </summary>
        private bool isCraftingInventoryCreated;

        #endregion

        private void Awake()
        {
            // The list is created in Awake so it exists before this component's Start runs.
            inventory = new List<InventoryItem>();
            isCraftingInventoryCreated = false;
        }

        //	 Use this for initialization
        void Start()
        {
            // The bag button opens the bag view, and the use button acts on whatever is in
            // selectedItem.
            Game.Instance.bagButton.GetComponent<Button>().onClick.AddListener(() => ShowBag());
            Game.Instance.inventoryUI.usingButton.GetComponent<Button>().onClick.AddListener(() => OnUseItemButton());
        }

        private void CreateCraftInventory()
        {
            // Later calls return here, so the set of rows reflects craftingItemList as it was at
            // the first layout.
            if (isCraftingInventoryCreated) return;

            isCraftingInventoryCreated = true;

            craftInventory = new List<UICraftingItem>();

            foreach (CraftingItem item in Craft.Instance.craftingItemList)
            {
                // Each row is a new instance of the row prefab. It stays without a parent until
                // ResetUI places it in a field.
                GameObject cobj = GameObject.Instantiate(Resources.Load<GameObject>("Inventory/CraftFieldRow"));
                UICraftingItem citem = cobj.GetComponent<UICraftingItem>();
                citem.Create(item, this);
                craftInventory.Add(citem);
            }
        }

        /// <summary>
        /// Returns the count of the first stacked entry of this type, or 0 if there is none. Single
        /// entries of the same type are not counted. SetPluralItemCount adds a stacked entry only
        /// when none exists, so it never creates a second stack of one type itself.
        /// </summary>
        public int GetPluralItemCount(Items.ItemType type)
        {
            foreach (InventoryItem item in this.inventory)
            {
                if (item.type == type && item.plural)
                {
                    return item.Count;
                }
            }

            return 0;
        }

        /// <summary>
        /// Sets a type's stack to an absolute count. An existing stack is updated, or dropped when
        /// the count is 0 or less; a missing stack is created when the count is positive. Callers
        /// add or subtract by passing GetPluralItemCount plus a delta. For example, 3 wood minus 3
        /// gives 0, which removes the entry and its icon.
        /// </summary>
        public void SetPluralItemCount(Items.ItemType type, int count)
        {
            bool exist = false;
            InventoryItem target = null;

            // check exists

            foreach (InventoryItem item in this.inventory)
            {
                if (item.type == type && item.plural)
                {
                    exist = true;
                    target = item;
                    break;
                }
            }

            if (exist)
            {
                if (count > 0)
                {
                    target.Count = count;
                }
                else
                {
                    DropItem(target);
                }
            }
            else
            {
                // With no stack and a count of 0 or less, nothing is created.
                if (count > 0)
                {
                    target = new InventoryItem(type, count, true, this);
                    // Links the new icon back to the entry it shows.
                    target.ui.selfInventoryItem = target;
                    this.inventory.Add(target);
                }
            }
        }

        /// <summary>
        /// Adds one unstacked entry with count 1 and returns it. A Torch gets a TorchInventoryItem
        /// so that it carries its own timer fields. Every call adds a separate entry, even for a
        /// type that is already held.
        /// </summary>
        public InventoryItem AddIndividualItem(Items.ItemType type)
        {
            InventoryItem item = null;
            if (type == Items.ItemType.Torch)
            {
                item = new TorchInventoryItem(type, 1, false, this);
            }
            else
            {
                item = new InventoryItem(type, 1, false, this);
            }
            item.ui.selfInventoryItem = item;
            this.inventory.Add(item);
            return item;
        }

        /// <summary>
        /// Only entries still in the list are removed, so dropping the same entry twice does
        /// nothing the second time. The entry's icon is deleted along with it.
        /// </summary>
        public void DropItem(InventoryItem item)
        {
            if (this.inventory.Contains(item))
            {
                this.inventory.Remove(item);
                item.ui.Delete();
            }
        }

        public void SortInventory()
        {
            // Orders entries by InventoryItem.CompareTo, which compares the numeric value of the
            // item type.
            inventory.Sort();
        }

        /// <summary>
        /// Rebuilds the bag grid: it clears the selection, sorts, and places every icon in a
        /// 4-column grid. The icon at index i goes to (40 + 90 * (i % 4), -80 - 100 * (i / 4)), so
        /// index 5 lands at (130, -180). At the end it refreshes the crafting rows.
        /// </summary>
        public void ResetInventory(InventoryUI inventoryUI)
        {
            // The selection is cleared and the use button hidden because no entry is highlighted
            // after the relayout.
            if (selectedItem != null)
            {
                selectedItem.ui.Unselect();
                selectedItem = null;
                Game.Instance.inventoryUI.usingButton.SetActive(false);
            }

            inventory.Sort();

            int itemPos = 0;
            foreach (var item in inventory)
            {
                item.ui.rtform.SetParent(inventoryUI.bagItemsContainer);
                item.ui.rtform.localScale = Vector3.one;
                item.ui.rtform.anchoredPosition = new Vector2(40 + 90 * (itemPos % 4), -80 - 100 * (itemPos / 4));

                item.ui.selectable = true;
                // Each icon is made selectable again and shown unselected.
                item.ui.Unselect();

                ++itemPos;
            }

            // Up to 16 icons fit the base height of 450 without a scrollbar. Beyond that, the
            // height grows by 100 for each row past 3, with the row count truncated. For example,
            // 17 icons give 450 + 100 * (int)(4.25 - 3) = 550, and 20 icons give 650.
            if (itemPos > 16)
            {
                float height = 450 + 100 * (int)(itemPos / 4f - 3);

                inventoryUI.bagItemsContainer.sizeDelta = new Vector2(0, height);

                Game.Instance.inventoryUI.bagItemsContainerScrollBar.SetActive(true);
            }
            else
            {
                inventoryUI.bagItemsContainer.sizeDelta = new Vector2(0, 450);

                Game.Instance.inventoryUI.bagItemsContainerScrollBar.SetActive(false);
            }

            // The crafting rows depend on the current stack counts, so they are re-checked after
            // every bag relayout. Passing false leaves the field's position as it is.
            ResetCraftInventory(false);
        }

        /// <summary>
        /// Lays out the crafting rows for the current view. In Bag mode only rows of
        /// inventoryUI.list are placed, in Bonfire mode only Bonfire rows, and in Container mode
        /// none. Rows stack from y -50 downward, 110 apart. The field height is 110 per row,
        /// clamped to the range 240 to 10000. When startPos is true, the field is moved to y =
        /// -maxFieldHeight / 2; for example, 3 rows give 330 and y -165.
        /// </summary>
        public void ResetCraftInventory(bool startPos)
        {
            // Rows are created here on first use, so craftInventory is never null below this call.
            CreateCraftInventory();

            int fieldPos_y = -50;
            int maxFieldHeight = 0;

            if (Mode == InventoryMode.Bag)
            {
                foreach (UICraftingItem item in craftInventory)
                {
                    // Rows from other lists are skipped and left where they are; their fields are
                    // hidden further down.
                    if (item.craftingItem.list != Game.Instance.inventoryUI.list) continue;

                    item.gameObject.SetActive(true);

                    switch (item.craftingItem.list)
                    {
                        case CraftingItem.CraftingItemTypeList.Common: item.ResetUI(fieldPos_y, 100, Game.Instance.inventoryUI.craftFieldCommon); break;
                        case CraftingItem.CraftingItemTypeList.Weapon: item.ResetUI(fieldPos_y, 100, Game.Instance.inventoryUI.craftFieldWeapon); break;
                        case CraftingItem.CraftingItemTypeList.Buildings: item.ResetUI(fieldPos_y, 100, Game.Instance.inventoryUI.craftFieldBuildings); break;
                        case CraftingItem.CraftingItemTypeList.Farming: item.ResetUI(fieldPos_y, 100, Game.Instance.inventoryUI.craftFieldFarming); break;
                    }

                    // Recomputes the row's available flag and recolors its ingredient counts from
                    // the current stacks.
                    item.Check();

                    fieldPos_y -= 110;
                    maxFieldHeight += 110;
                }
            }
            else if (Mode == InventoryMode.Bonfire)
            {
                foreach (UICraftingItem item in craftInventory)
                {
                    if (item.craftingItem.list != CraftingItem.CraftingItemTypeList.Bonfire) continue;

                    item.ResetUI(fieldPos_y, 100, Game.Instance.inventoryUI.bonfireField);
                    item.Check();

                    fieldPos_y -= 110;
                    maxFieldHeight += 110;
                }

            }

            // find field, where item
            RectTransform nextField = Game.Instance.inventoryUI.craftFieldCommon;
            // Each category field's parent is hidden unless that category matches
            // inventoryUI.list, and the matching field becomes nextField. The choice follows list,
            // not Mode: Common is the fallback, and Bonfire wins when list is Bonfire.
            if (Game.Instance.inventoryUI.list == CraftingItem.CraftingItemTypeList.Common)
            {
                nextField = Game.Instance.inventoryUI.craftFieldCommon;
            }
            else
            {
                Game.Instance.inventoryUI.craftFieldCommon.parent.gameObject.SetActive(false);
            }

            if (Game.Instance.inventoryUI.list == CraftingItem.CraftingItemTypeList.Weapon)
            {
                nextField = Game.Instance.inventoryUI.craftFieldWeapon;
            }
            else
            {
                Game.Instance.inventoryUI.craftFieldWeapon.parent.gameObject.SetActive(false);
            }

            if (Game.Instance.inventoryUI.list == CraftingItem.CraftingItemTypeList.Buildings)
            {
                nextField = Game.Instance.inventoryUI.craftFieldBuildings;
            }
            else
            {
                Game.Instance.inventoryUI.craftFieldBuildings.parent.gameObject.SetActive(false);
            }

            if (Game.Instance.inventoryUI.list == CraftingItem.CraftingItemTypeList.Farming)
            {
                nextField = Game.Instance.inventoryUI.craftFieldFarming;
            }
            else
            {
                Game.Instance.inventoryUI.craftFieldFarming.parent.gameObject.SetActive(false);
            }

            if (Game.Instance.inventoryUI.list == CraftingItem.CraftingItemTypeList.Bonfire)
            {
                nextField = Game.Instance.inventoryUI.bonfireField;
            }

            // The chosen field's parent is activated after the others were hidden. Its height uses
            // the row total counted in the loops above.
            nextField.parent.gameObject.SetActive(true);
            nextField.sizeDelta = new Vector2(0, Mathf.Clamp(maxFieldHeight, 240, 10000));
            if (startPos) nextField.anchoredPosition = new Vector2(0, -maxFieldHeight / 2);
        }

        /// <summary>
        /// Clears and refills the container panel from the container's type-to-count entries, laid
        /// out in a 3-column grid. It then rebinds the take-all button and stores the container and
        /// destroy flag.
        /// </summary>
        private void ResetContainerInventory(Container _container, bool _destroy)
        {
            int maxIter = 0;
            // Each pass detaches the first child of containerField, which lowers childCount, and
            // destroys that child's own first child. The 100-pass cap ends the loop even if
            // children remain.
            while (Game.Instance.inventoryUI.containerField.childCount > 0 && maxIter < 100)
            {
                Transform childTr = Game.Instance.inventoryUI.containerField.GetChild(0);
                childTr.parent = null;
                Destroy(childTr.GetChild(0).gameObject);
                ++maxIter;
            }

            // A message is logged when more than 90 passes were needed.
            if (maxIter > 90)
            {
                Debug.Log("owerflow");
            }

            // Removing the old listeners before adding one below leaves a single take-all handler.
            // Without this, repeated opens would make one click run the handler several times.
            Game.Instance.inventoryUI.containerTakeAllButton.onClick.RemoveAllListeners();

            Game.Instance.inventoryUI.containerNameLabel.text = _container.name;

            if (_container.dictionary != null)
            {
                int itemPos = 0;
                foreach (var itemKeyValue in _container.dictionary)
                {

                    GameObject ItemGObj = GameObject.Instantiate(Resources.Load<GameObject>("Inventory/InventoryItem"));
                    UIItem ItemUI = ItemGObj.GetComponent<UIItem>();
                    ItemUI.sprite.sprite = Items.SpriteOfItem(itemKeyValue.Key);
                    // A count of 1 shows no number, the same as the bag icons.
                    ItemUI.countLabel.text =
                        (itemKeyValue.Value == 1) ?
                        string.Empty : itemKeyValue.Value.ToString();

                    ItemUI.rtform.SetParent(Game.Instance.inventoryUI.containerField);
                    ItemUI.rtform.localScale = Vector3.one;
                    // The icon at index i goes to (40 + 90 * (i % 3), -80 - 100 * (i / 3)), so
                    // index 4 lands at (130, -180).
                    ItemUI.rtform.anchoredPosition = new Vector2(40 + 90 * (itemPos % 3), -80 - 100 * (itemPos / 3));

                    // Container icons are shown as not selectable.
                    ItemUI.selectable = false;
                    ItemUI.Unselect();

                    ++itemPos;
                }
            }

            Game.Instance.inventoryUI.containerTakeAllButton.onClick.AddListener(() => OnTakeAllInContainer());

            container = _container;
            destroyContainer = _destroy;
        }

        /// <summary>
        /// True if any entry, stacked or single, has this type, whatever its count.
        /// </summary>
        public bool IsItemExist(Items.ItemType type)
        {
            foreach (InventoryItem item in inventory)
            {
                if (item.type == type) return true;
            }

            return false;
        }

        /// <summary>
        /// Mode must be set before ResetInventory, because ResetCraftInventory branches on Mode.
        /// </summary>
        public void ShowBag()
        {
            Mode = InventoryMode.Bag;
            ResetInventory(Game.Instance.inventoryUI);
        }

        public void ShowContainer(Container _container, bool _destroy)
        {
            Mode = InventoryMode.Contairer;
            ResetInventory(Game.Instance.inventoryUI);
            // The container contents are drawn after the bag relayout. The game state switch below
            // is not done by ShowBag.
            ResetContainerInventory(_container, _destroy);

            Game.Instance.state = Game.GameState.Bag;
        }

        public void ShowBonfire()
        {
            Mode = InventoryMode.Bonfire;
            ResetInventory(Game.Instance.inventoryUI);

            Game.Instance.state = Game.GameState.Bag;
        }

        /// <summary>
        /// Highlights the entry and shows the use button only for usable types, and only while in
        /// Bag mode. Any previous selection is cleared first.
        /// </summary>
        public void OnSelectItem(InventoryItem item)
        {
            // reset previous 
            if (selectedItem != null)
            {
                selectedItem.ui.Unselect();
                selectedItem = null;
                Game.Instance.inventoryUI.usingButton.SetActive(false);
            }

            //set current 
            selectedItem = item;
            item.ui.Select();

            // Stone always hides the button. Types with no case here, such as Wood and Leaf, leave
            // the button unchanged.
            switch (item.type)
            {
                case Items.ItemType.Map: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;

                case Items.ItemType.Meat: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.Grill: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.Pumpkin: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;

                case Items.ItemType.Torch: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.Dagger: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.Hammer: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.Axe: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.Bow: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;

                case Items.ItemType.Stone: Game.Instance.inventoryUI.usingButton.SetActive(false); break;

                case Items.ItemType.Bonfire: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.Floor: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.Wall: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.WallWindow: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.WallDoor: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.Roof: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.Door: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
                case Items.ItemType.PumpkinGarden: Game.Instance.inventoryUI.usingButton.SetActive(Mode == InventoryMode.Bag); break;
            }
        }

        /// <summary>
        /// Moves every container entry into the player's stacks, adding each count to the existing
        /// stack. For example, 2 wood held plus 3 in the container gives 5. The bag closes
        /// afterwards, even when no container is set.
        /// </summary>
        public void OnTakeAllInContainer()
        {
            if (container != null)
            {
                if (container.dictionary != null)
                {
                    // The keys are collected and removed after the loop so that the dictionary
                    // isn't changed while it is being enumerated.
                    List<Items.ItemType> takenTypes = new List<Items.ItemType>();
                    foreach (var kvp in container.dictionary)
                    {
                        SetPluralItemCount(kvp.Key, GetPluralItemCount(kvp.Key) + kvp.Value);
                        takenTypes.Add(kvp.Key);
                    }

                    foreach (var type in takenTypes)
                    {
                        container.dictionary.Remove(type);
                    }
                }

                // For a container shown with the destroy flag, its layer is reset to 0 and the
                // Container component itself is destroyed, not its GameObject.
                if (destroyContainer)
                {
                    container.gameObject.layer = 0;
                    Destroy(container);
                }
            }

            Game.Instance.OnCloseBagButton();
        }

        /// <summary>
        /// Applies the selected entry's effect and does nothing without a selection. Food raises
        /// Satiety, raises Health by a fraction of maxHealth, and takes one from its stack; with
        /// maxHealth 100, a Grill adds 0.75 satiety and 30 health. Tools are handed to the player
        /// and Map is used up. Building items start placement without closing the bag.
        /// </summary>
        public void OnUseItemButton()
        {
            if (selectedItem == null) return;

            switch (selectedItem.type)
            {
                case Items.ItemType.Meat:
                    {
                        PlayerController.Instance.Satiety += 0.35f;

                        PlayerController.Instance.Health += PlayerController.Instance.maxHealth * 0.15f;

                        SetPluralItemCount(Items.ItemType.Meat, GetPluralItemCount(Items.ItemType.Meat) - 1);

                        Game.Instance.OnCloseBagButton();
                    }
                    break;

                case Items.ItemType.Grill:
                    {
                        PlayerController.Instance.Satiety += 0.75f;

                        PlayerController.Instance.Health += PlayerController.Instance.maxHealth * 0.3f;

                        SetPluralItemCount(Items.ItemType.Grill, GetPluralItemCount(Items.ItemType.Grill) - 1);

                        Game.Instance.OnCloseBagButton();
                    }
                    break;

                case Items.ItemType.Pumpkin:
                    {
                        PlayerController.Instance.Satiety += 0.35f;

                        PlayerController.Instance.Health += PlayerController.Instance.maxHealth * 0.15f;

                        SetPluralItemCount(Items.ItemType.Pumpkin, GetPluralItemCount(Items.ItemType.Pumpkin) - 1);

                        Game.Instance.OnCloseBagButton();
                    }
                    break;

                case Items.ItemType.Torch:
                    {
                        // A stacked torch is split: one is taken off the stack, and a separate
                        // TorchInventoryItem is created so that the held torch has its own entry.
                        if (selectedItem.plural)
                        {
                            SetPluralItemCount(Items.ItemType.Torch, GetPluralItemCount(Items.ItemType.Torch) - 1);
                            InventoryItem item = AddIndividualItem(Items.ItemType.Torch);
                            PlayerController.Instance.TakeOutTorch(item);

                            Game.Instance.OnCloseBagButton();
                        }
                        else
                        {
                            PlayerController.Instance.TakeOutTorch(selectedItem);
                            Game.Instance.OnCloseBagButton();
                        }
                    }
                    break;

                case Items.ItemType.Dagger:
                    {
                        PlayerController.Instance.TakeOutDagger(selectedItem);
                        Game.Instance.OnCloseBagButton();
                    }
                    break;

                case Items.ItemType.Hammer:
                    {
                        PlayerController.Instance.TakeOutHammer(selectedItem);
                        Game.Instance.OnCloseBagButton();
                    }
                    break;

                case Items.ItemType.Axe:
                    {
                        PlayerController.Instance.TakeOutAxe(selectedItem);
                        Game.Instance.OnCloseBagButton();
                    }
                    break;

                case Items.ItemType.Bow:
                    {
                        PlayerController.Instance.TakeOutBow(selectedItem);
                        Game.Instance.OnCloseBagButton();
                    }
                    break;

                case Items.ItemType.Map:
                    {
                        // The map button is shown and its tween enabled only while it is still
                        // hidden, so using a second map changes nothing on screen. The flag is
                        // still set and the entry removed.
                        if (!Game.Instance.mapButton.gameObject.activeSelf)
                        {
                            Game.Instance.mapButton.gameObject.SetActive(true);
                            Game.Instance.mapButton.gameObject.GetComponent<UITween>().Enabled = true;
                        }

                        SavedData.mapUsed = true;

                        DropItem(selectedItem);

                        Game.Instance.OnCloseBagButton();
                    }
                    break;

                // Building items aren't removed here, and the bag stays open. Placement is handed
                // to Game together with the item type.
                case Items.ItemType.Bonfire:
                    {
                        Game.Instance.OnStartBuildingButton(Buildings.BuildingType.Bonfire, selectedItem.type);
                    }
                    break;

                case Items.ItemType.Floor:
                    {
                        Game.Instance.OnStartBuildingButton(Buildings.BuildingType.Floor, selectedItem.type);
                    }
                    break;

                case Items.ItemType.Wall:
                    {
                        Game.Instance.OnStartBuildingButton(Buildings.BuildingType.Wall, selectedItem.type);
                    }
                    break;

                case Items.ItemType.WallWindow:
                    {
                        Game.Instance.OnStartBuildingButton(Buildings.BuildingType.WallWindow, selectedItem.type);
                    }
                    break;

                case Items.ItemType.WallDoor:
                    {
                        Game.Instance.OnStartBuildingButton(Buildings.BuildingType.WallDoor, selectedItem.type);
                    }
                    break;

                case Items.ItemType.Roof:
                    {
                        Game.Instance.OnStartBuildingButton(Buildings.BuildingType.Roof, selectedItem.type);
                    }
                    break;

                case Items.ItemType.Door:
                    {
                        Game.Instance.OnStartBuildingButton(Buildings.BuildingType.Door, selectedItem.type);
                    }
                    break;

                case Items.ItemType.PumpkinGarden:
                    {
                        // PumpkinGarden maps to the Pumpkin building type.
                        Game.Instance.OnStartBuildingButton(Buildings.BuildingType.Pumpkin, selectedItem.type);
                    }
                    break;

            }
        }
    }
}
