/*
 * Drives the example game through the same text commands a player types, via Program.Command, and
 * checks the inventory, crafting, bonfire and container screens by reading fields, UI positions,
 * labels and colours. The constructor rebuilds the scene and redirects the console into log, so
 * the stub engine's sound and ad messages can be searched afterwards. The helpers reach the bag
 * and its UI through PlayerController.Instance and Game.Instance on every read, so they see the
 * objects of the current test's scene. Tests share static engine state, which is why the assembly
 * attribute runs them one at a time.
 */
using System.Collections.Generic;
using System.IO;
using Survival;
using Survival.Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of the inventory and crafting, each on a fresh scene built as the example builds it.
public class JobTests
{
    /// <summary>
    /// Exact background colours the tests expect: green for the selected item, white otherwise,
    /// cyan for the item in hand; this Color compares field by field, so the 0.78 alpha must match
    /// exactly.
    /// </summary>
    private static readonly Color Green = new Color(0, 1, 0, 0.78f);
    private static readonly Color White = new Color(1, 1, 1, 0.78f);
    private static readonly Color Cyan = new Color(0, 1, 1, 0.78f);

    /// <summary>
    /// Collects console output once the constructor redirects it; the stub Debug.Log writes to the
    /// console.
    /// </summary>
    private readonly StringWriter log = new StringWriter();

    private static Inventory Bag
    {
        get { return PlayerController.Instance.inventory; }
    }

    private static InventoryUI UI
    {
        get { return Game.Instance.inventoryUI; }
    }

    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before every test; output written
    /// while the scene builds is not captured, since the redirect comes after it.
    /// </summary>
    public JobTests()
    {
        Program.BuildScene();
        System.Console.SetOut(log);
    }

    /// <summary>
    /// Commands run in order and each must be accepted; the command is the failure message, so a
    /// rejected one names itself and ends the test.
    /// </summary>
    private static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.True(Program.Command(command), command);
        }
    }

    /// <summary>
    /// First bag entry of the type, or null when there is none.
    /// </summary>
    private static InventoryItem Item(Items.ItemType type)
    {
        return Bag.inventory.Find(item => item.type == type);
    }

    /// <summary>
    /// Only rows placed directly in the given field and active in the hierarchy count, so rows
    /// under a hidden tab are left out; order follows craftInventory.
    /// </summary>
    private static List<UICraftingItem> Rows(RectTransform field)
    {
        return Bag.craftInventory.FindAll(row => row.transform.parent == field && row.gameObject.activeInHierarchy);
    }

    /// <summary>
    /// A chest holding Wood 2, Stone 1, Leaf 1 and Meat 3, shown beside the bag; destroy decides
    /// whether take-all removes its Container component, as the container tests check.
    /// </summary>
    private static Container Open(bool destroy)
    {
        Container container = new GameObject("Chest").AddComponent<Container>();
        container.dictionary = new Dictionary<Items.ItemType, int> { { Items.ItemType.Wood, 2 }, { Items.ItemType.Stone, 1 }, { Items.ItemType.Leaf, 1 }, { Items.ItemType.Meat, 3 } };
        Bag.ShowContainer(container, destroy);
        return container;
    }

    #region 1. Bag

    [Fact]
    public void BagShowsItemsSortedInAFourColumnGridAndTheCommonRecipes()
    {
        // The expected order (Meat, Axe, Wood, Stone, Leaf) differs from the order given, so
        // sorting decides it; positions fit a four-column grid: Wood, third, sits at x 220 on the
        // first row at y -80, and Leaf, fifth, wraps to the first column of the second row at (40,
        // -180).
        Run("give Stone 3", "give Leaf 1", "give Meat 1", "give Wood 2", "give Axe 1", "bag");

        Assert.Equal(Game.GameState.Bag, Game.Instance.state);
        Assert.True(UI.gameObject.activeSelf);
        Assert.Equal(new[] { Items.ItemType.Meat, Items.ItemType.Axe, Items.ItemType.Wood, Items.ItemType.Stone, Items.ItemType.Leaf }, Bag.inventory.ConvertAll(item => item.type));
        Assert.Equal(new Vector2(220, -80), Item(Items.ItemType.Wood).ui.rtform.anchoredPosition);
        Assert.Equal(new Vector2(40, -180), Item(Items.ItemType.Leaf).ui.rtform.anchoredPosition);
        Assert.Equal(UI.bagItemsContainer, Item(Items.ItemType.Leaf).ui.rtform.parent);
        // A stack of two shows "2", while a single Meat shows an empty label rather than "1".
        Assert.Equal("2", Item(Items.ItemType.Wood).ui.countLabel.text);
        Assert.Equal(string.Empty, Item(Items.ItemType.Meat).ui.countLabel.text);
        Assert.False(UI.bagItemsContainerScrollBar.activeSelf);
        Assert.True(Game.Instance.craftUI.activeSelf);
        Assert.True(UI.craftFieldCommon.parent.gameObject.activeSelf);
        // After opening the bag only the common tab is visible, and its rows come in this order.
        Assert.Equal(new[] { Items.ItemType.Torch, Items.ItemType.Hammer, Items.ItemType.Axe }, Rows(UI.craftFieldCommon).ConvertAll(row => row.craftingItem.type));
    }

    [Fact]
    public void ScrollBarShowsOnlyPastSixteenItems()
    {
        // Sixteen types from the enum values 0 to 15, one of each; at exactly sixteen the grid
        // needs no scroll bar.
        for (int type = 0; type < 16; type++)
        {
            Bag.SetPluralItemCount((Items.ItemType)type, 1);
        }
        Run("bag");
        Assert.False(UI.bagItemsContainerScrollBar.activeSelf);

        // The bag is closed and reopened so the grid is laid out again with a seventeenth item.
        Run("close", "give PumpkinGarden 1", "bag");
        Assert.True(UI.bagItemsContainerScrollBar.activeSelf);
    }

    #endregion

    #region 2. Select

    [Fact]
    public void SelectedItemTurnsGreenAndShowsTheUseButtonOnlyForUsableTypes()
    {
        // Select numbers are 1-based positions in the sorted bag, so 1 is Meat and 2 is Wood; only
        // Meat, a usable type, shows the Use button.
        Run("give Meat 1", "give Wood 1", "bag", "select 1");
        Assert.Equal(Green, Item(Items.ItemType.Meat).ui.background.color);
        Assert.True(UI.usingButton.activeSelf);

        Run("select 2");
        Assert.Equal(White, Item(Items.ItemType.Meat).ui.background.color);
        Assert.Equal(Green, Item(Items.ItemType.Wood).ui.background.color);
        Assert.False(UI.usingButton.activeSelf);
    }

    [Fact]
    public void UseButtonStaysHiddenBesideAContainer()
    {
        // The bag is never opened: the container view alone lets an item be selected, yet Use
        // stays hidden even for Meat.
        Run("give Meat 1");
        Open(true);
        Run("select 1");
        Assert.Equal(Items.ItemType.Meat, Bag.selectedItem.type);
        Assert.False(UI.usingButton.activeSelf);
    }

    [Fact]
    public void UseWithNothingSelectedDoesNothing()
    {
        Run("give Meat 1", "bag");
        // The hidden button's listeners are invoked directly with nothing selected; the bag must
        // stay open and the Meat untouched.
        UI.usingButton.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(Game.GameState.Bag, Game.Instance.state);
        Assert.True(Bag.IsItemExist(Items.ItemType.Meat));
    }

    #endregion

    #region 3 to 7. Use

    [Fact]
    public void EatingRaisesSatietyAndHealthWithinRangeAndClosesTheBag()
    {
        // Health starts below the 100 expected afterwards, so eating must raise it; satiety ends
        // at 1, and one of the three Grills is eaten.
        PlayerController.Instance.Health = 90;
        Run("give Grill 3", "bag", "select 1", "use");

        Assert.Equal(1f, PlayerController.Instance.Satiety);
        Assert.Equal(100f, PlayerController.Instance.Health);
        Assert.Equal(2, Bag.GetPluralItemCount(Items.ItemType.Grill));
        Assert.Equal(Game.GameState.Play, Game.Instance.state);
        Assert.False(UI.gameObject.activeSelf);
    }

    [Fact]
    public void TakenOutToolIsHeldAndShowsCyanUntilAnotherIsTakenOut()
    {
        // Dagger sorts ahead of Axe, so select 1 takes out the Dagger, and taking out a tool
        // closes the bag.
        Run("give Dagger 1", "give Axe 1", "bag", "select 1", "use");
        Assert.Equal(Items.ItemType.Dagger, PlayerController.Instance.itemInHand.type);
        Assert.Equal(Game.GameState.Play, Game.Instance.state);

        Run("bag");
        Assert.Equal(Cyan, Item(Items.ItemType.Dagger).ui.background.color);

        // Once the Axe is taken out, only it shows cyan and the Dagger goes back to white.
        Run("select 2", "use", "bag");
        Assert.Equal(Items.ItemType.Axe, PlayerController.Instance.itemInHand.type);
        Assert.Equal(White, Item(Items.ItemType.Dagger).ui.background.color);
        Assert.Equal(Cyan, Item(Items.ItemType.Axe).ui.background.color);
    }

    [Fact]
    public void TorchFromAStackIsASingleTorchAndASingleTorchIsHeldAsItIs()
    {
        // A torch taken from a stack of two becomes its own single TorchInventoryItem, leaving one
        // in the stack.
        Run("give Torch 2", "bag", "select 1", "use");
        InventoryItem torch = PlayerController.Instance.itemInHand;
        Assert.IsType<TorchInventoryItem>(torch);
        Assert.False(torch.plural);
        Assert.Equal(1, Bag.GetPluralItemCount(Items.ItemType.Torch));

        Run("bag");
        // The held torch's position is looked up and made 1-based for select; using the torch
        // already in hand keeps that same object, and the bag still holds just the stack and that
        // torch.
        Run("select " + (Bag.inventory.IndexOf(torch) + 1), "use");
        Assert.Same(torch, PlayerController.Instance.itemInHand);
        Assert.Equal(2, Bag.inventory.Count);
    }

    [Fact]
    public void MapShowsThePulsingMapButtonIsSavedAndLeavesTheBag()
    {
        Run("give Map 1", "bag", "select 1");
        Assert.True(UI.usingButton.activeSelf);

        // Waiting runs frames so the button's tween moves its scale off 1; the map is used up and
        // its use is saved in SavedData.
        Run("use", "wait 0.3");
        Assert.True(Game.Instance.mapButton.gameObject.activeSelf);
        Assert.True(Game.Instance.mapButton.GetComponent<UITween>().Enabled);
        Assert.NotEqual(1f, Game.Instance.mapButton.transform.localScale.x);
        Assert.True(SavedData.mapUsed);
        Assert.False(Bag.IsItemExist(Items.ItemType.Map));
        Assert.Equal(Game.GameState.Play, Game.Instance.state);
    }

    [Fact]
    public void BuildingItemStartsBuildingItsType()
    {
        // The garden item starts building its matching building type and hides the bag.
        Run("give PumpkinGarden 1", "bag", "select 1", "use");
        Assert.Equal(Game.GameState.Building, Game.Instance.state);
        Assert.Equal(Buildings.BuildingType.Pumpkin, Game.Instance.buildingType);
        Assert.Equal(Items.ItemType.PumpkinGarden, Game.Instance.buildingItemType);
        Assert.False(UI.gameObject.activeSelf);
    }

    #endregion

    #region 8, 9, 11. Crafting

    [Fact]
    public void TabShowsItsRecipesWithIngredientCountsGreenWhenEnoughAndRedWhenNot()
    {
        // With Wood 3 and Stone 1 the second tab lists Dagger then Bow; the Dagger's first
        // ingredient count is green and its second red, both at full alpha unlike the item
        // backgrounds.
        Run("give Wood 3", "give Stone 1", "bag", "tab 2");
        Assert.False(UI.craftFieldCommon.parent.gameObject.activeSelf);
        Assert.True(UI.craftFieldWeapon.parent.gameObject.activeSelf);
        List<UICraftingItem> rows = Rows(UI.craftFieldWeapon);
        Assert.Equal(new[] { Items.ItemType.Dagger, Items.ItemType.Bow }, rows.ConvertAll(row => row.craftingItem.type));
        Assert.Equal(new Color(0, 1, 0, 1), rows[0].ingredients[0].ingredientUI.countLabel.color);
        Assert.Equal(new Color(1, 0, 0, 1), rows[0].ingredients[1].ingredientUI.countLabel.color);

        // The fourth tab holds only PumpkinGarden.
        Run("tab 4");
        Assert.Equal(new[] { Items.ItemType.PumpkinGarden }, Rows(UI.craftFieldFarming).ConvertAll(row => row.craftingItem.type));
    }

    [Fact]
    public void CraftTakesTheIngredientsAtOnceFillsTheBarThenAddsToTheStack()
    {
        // Make 1 is the first common row, Torch: its Wood and one Leaf leave the bag at once (Leaf
        // 3 to 2), while the Torch stack grows only when the bar is full.
        Run("give Torch 2", "give Wood 1", "give Leaf 3", "bag", "make 1");
        Assert.False(Bag.IsItemExist(Items.ItemType.Wood));
        Assert.Equal(2, Bag.GetPluralItemCount(Items.ItemType.Leaf));
        Assert.True(UI.craftBar.activeSelf);

        // About half filled after one second, so a Torch takes about two; after 2.1 seconds in all
        // the stack is 3, the bar hides and the clip named inventory plays.
        Run("wait 1");
        Assert.InRange(UI.craftProgressBar.fillAmount, 0.4f, 0.6f);
        Assert.Equal(2, Bag.GetPluralItemCount(Items.ItemType.Torch));

        Run("wait 1.1");
        Assert.Equal(3, Bag.GetPluralItemCount(Items.ItemType.Torch));
        Assert.False(UI.craftBar.activeSelf);
        Assert.Contains("sound: inventory", log.ToString());
    }

    [Fact]
    public void CraftOfAToolAddsASingleItem()
    {
        // Make 2 is the Hammer; 3.1 seconds is enough for it to finish, and a tool lands as a
        // single, not plural, item.
        Run("give Wood 2", "give Stone 2", "bag", "make 2", "wait 3.1");
        Assert.False(Item(Items.ItemType.Hammer).plural);
    }

    [Fact]
    public void MakeOnAnUnavailableRecipeDoesNothing()
    {
        // One Wood is not enough for the Hammer, so nothing starts and the Wood stays.
        Run("give Wood 1", "bag", "make 2");
        Assert.False(UI.isCrafting);
        Assert.False(UI.craftBar.activeSelf);
        Assert.Equal(1, Bag.GetPluralItemCount(Items.ItemType.Wood));
    }

    [Fact]
    public void AdShowsOnTheFourthCraftAndNotBefore()
    {
        // Nine Wood and nine Leaf cover four Torch crafts; the check at the top of each pass shows
        // no ad after the first three, and the last assertion shows one after the fourth.
        Run("give Wood 9", "give Leaf 9", "bag");
        for (int craft = 1; craft <= 4; craft++)
        {
            Assert.DoesNotContain("ad shown", log.ToString());
            Run("make 1", "wait 2.1");
        }
        Assert.Contains("ad shown", log.ToString());
    }

    [Fact]
    public void BonfireListsItsRecipesAndCooksMeatIntoGrill()
    {
        // The bonfire command shows the bonfire panel in place of the crafting panel, with Grill
        // as its only recipe.
        Run("give Meat 1", "bonfire");
        Assert.True(Game.Instance.bonfireUI.activeSelf);
        Assert.False(Game.Instance.craftUI.activeSelf);
        Assert.Equal(new[] { Items.ItemType.Grill }, Rows(UI.bonfireField).ConvertAll(row => row.craftingItem.type));

        // Cooking uses up the one Meat and adds one Grill.
        Run("make 1", "wait 2.1");
        Assert.False(Bag.IsItemExist(Items.ItemType.Meat));
        Assert.Equal(1, Bag.GetPluralItemCount(Items.ItemType.Grill));
    }

    #endregion

    #region 10. Container

    [Fact]
    public void ContainerShowsItsItemsAndTakeAllMovesThemIntoTheBag()
    {
        Run("give Wood 1");
        Container container = Open(true);
        // Four item types in the chest give four cells in the container field.
        Assert.True(Game.Instance.containerUI.activeSelf);
        Assert.False(Game.Instance.craftUI.activeSelf);
        Assert.Equal("Chest", UI.containerNameLabel.text);
        Assert.Equal(4, UI.containerField.childCount);
        // The fourth cell, holding the three Meat, starts the second row at (40, -180), so this
        // grid wraps after three cells, unlike the bag's four.
        UIItem fourth = UI.containerField.GetChild(3).GetComponent<UIItem>();
        Assert.Equal(new Vector2(40, -180), fourth.rtform.anchoredPosition);
        Assert.Equal("3", fourth.countLabel.text);

        // Take-all adds to existing stacks (Wood 1 + 2 = 3), empties the dictionary and, with
        // destroy true, removes the Container component and returns to play.
        Run("takeall");
        Assert.Equal(3, Bag.GetPluralItemCount(Items.ItemType.Wood));
        Assert.Equal(3, Bag.GetPluralItemCount(Items.ItemType.Meat));
        Assert.Empty(container.dictionary);
        Assert.Null(container.gameObject.GetComponent<Container>());
        Assert.Equal(Game.GameState.Play, Game.Instance.state);
    }

    [Fact]
    public void ContainerNotToBeDestroyedKeepsItsContainer()
    {
        // With destroy false the same component survives take-all.
        Container container = Open(false);
        Run("takeall");
        Assert.Same(container, container.gameObject.GetComponent<Container>());
    }

    #endregion

    #region 12. Calls for the rest of the game

    [Fact]
    public void PluralAndIndividualItemsAreCountedFoundDroppedAndSorted()
    {
        // SetPluralItemCount sets rather than adds: 3 then 5 leaves 5.
        Bag.SetPluralItemCount(Items.ItemType.Wood, 3);
        Bag.SetPluralItemCount(Items.ItemType.Wood, 5);
        InventoryItem axe = Bag.AddIndividualItem(Items.ItemType.Axe);
        Bag.SortInventory();

        // Sorting puts the individual Axe ahead of the Wood stack; the Axe has no plural count (0)
        // yet still exists, and dropping the returned item removes it.
        Assert.Equal(new[] { Items.ItemType.Axe, Items.ItemType.Wood }, Bag.inventory.ConvertAll(item => item.type));
        Assert.Equal(5, Bag.GetPluralItemCount(Items.ItemType.Wood));
        Assert.Equal(0, Bag.GetPluralItemCount(Items.ItemType.Axe));
        Assert.True(Bag.IsItemExist(Items.ItemType.Axe));

        Bag.DropItem(axe);
        Assert.False(Bag.IsItemExist(Items.ItemType.Axe));
    }

    [Fact]
    public void SetPluralItemCountToZeroRemovesTheItem()
    {
        // With the bag open, a count of zero removes both the entry and its cell in the grid.
        Run("give Wood 2", "bag");
        Bag.SetPluralItemCount(Items.ItemType.Wood, 0);
        Assert.False(Bag.IsItemExist(Items.ItemType.Wood));
        Assert.Equal(0, UI.bagItemsContainer.childCount);
    }

    #endregion
}
