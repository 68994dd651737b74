// Does Unity's part for the Survival scripts: builds the scene in code, runs frames,
// turns typed commands into clicks and world events, and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Survival.Example
{
    /// <summary>
    /// BuildScene must run first: it fills the three static fields, and its AddComponent calls run
    /// each Awake at once, which sets Game.Instance and PlayerController.Instance for Command and
    /// Screen.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Every RunFrame here gets 1/60 s; wait S runs frames while a running total, starting at
        /// one frame, stays under S, and Command adds one more, so wait 1 comes to about 60 frames
        /// and wait 0 to one.
        /// </summary>
        private const float Frame = 1f / 60;
        private const string Usage = "usage: bag | select N | use | tab 1-4 | make N | takeall | close | wait S | give ITEM N | open NAME ITEM=N ... | bonfire";

        /// <summary>
        /// Root for Draw and for the Shown test; a button under any other root is never clickable.
        /// </summary>
        private static GameObject canvas;
        private static Button closeButton;
        private static Button[] tabButtons;

        /// <summary>
        /// Reprints the screen only for accepted commands; the loop ends when input runs out and
        /// ReadLine gives null.
        /// </summary>
        public static void Main()
        {
            BuildScene();
            Console.Write(Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                if (Command(line)) Console.Write(Screen());
            }
        }

        // The scene that Unity would load, built in code on a cleared stand-in scene, and its first frame.
        public static void BuildScene()
        {
            // Empties the object list and saved preferences, so a second BuildScene starts from
            // nothing and mapUsed reads false.
            Engine.Clear();
            canvas = new GameObject("Canvas");
            GameObject bagButton = Child("BagButton", canvas);
            bagButton.AddComponent<Button>();
            Button mapButton = Child("MapButton", canvas).AddComponent<Button>();
            // Starts inactive, so Draw leaves it off the screen and Click ignores it until
            // something activates it.
            mapButton.gameObject.AddComponent<UITween>();
            mapButton.gameObject.SetActive(false);

            GameObject bag = Child("Bag", canvas);
            InventoryUI ui = bag.AddComponent<InventoryUI>();
            // The cast holds because every GameObject's transform is created as a RectTransform.
            ui.bagItemsContainer = (RectTransform)Child("BagItems", bag).transform;
            ui.bagItemsContainerScrollBar = Child("ScrollBar", bag);
            ui.usingButton = Child("UseButton", bag);
            ui.usingButton.AddComponent<Button>();
            closeButton = Child("CloseButton", bag).AddComponent<Button>();

            GameObject craftUI = Child("Craft", bag);
            string[] lists = { "Common", "Weapon", "Buildings", "Farming" };
            RectTransform[] fields = new RectTransform[4];
            tabButtons = new Button[4];
            for (int i = 0; i < 4; i++)
            {
                // A copy of i for the lambda: the for variable is shared, so capturing i would
                // make all four tabs call SwitchList(4) once the loop ends.
                int list = i;
                tabButtons[i] = Child("Tab" + lists[i], craftUI).AddComponent<Button>();
                tabButtons[i].onClick.AddListener(() => ui.SwitchList(list));
                // Each panel, named Panel plus the list name, gets a Field child whose transform
                // becomes that list's craft field.
                fields[i] = (RectTransform)Child("Field", Child("Panel" + lists[i], craftUI)).transform;
            }
            ui.craftFieldCommon = fields[0];
            ui.craftFieldWeapon = fields[1];
            ui.craftFieldBuildings = fields[2];
            ui.craftFieldFarming = fields[3];
            ui.craftBar = Child("CraftBar", bag);
            ui.craftProgressBar = Child("Progress", ui.craftBar).AddComponent<Image>();
            ui.craftBar.SetActive(false);

            GameObject containerUI = Child("Container", bag);
            ui.containerNameLabel = Child("Name", containerUI).AddComponent<Text>();
            ui.containerField = (RectTransform)Child("Field", containerUI).transform;
            ui.containerTakeAllButton = Child("TakeAllButton", containerUI).AddComponent<Button>();
            GameObject bonfireUI = Child("Bonfire", bag);
            ui.bonfireField = (RectTransform)Child("Field", Child("Panel", bonfireUI)).transform;

            GameObject player = new GameObject("Player");
            PlayerController controller = player.AddComponent<PlayerController>();
            controller.inventory = player.AddComponent<Inventory>();
            controller.Health = 40;
            controller.Satiety = 0.3f;
            new GameObject("Craft").AddComponent<Craft>();
            UISounds sounds = new GameObject("Sounds").AddComponent<UISounds>();
            sounds.source = sounds.gameObject.AddComponent<AudioSource>();

            Game game = new GameObject("Game").AddComponent<Game>();
            game.bagButton = bagButton;
            game.mapButton = mapButton;
            game.craftUI = craftUI;
            game.containerUI = containerUI;
            game.bonfireUI = bonfireUI;
            game.inventoryUI = ui;
            // Assigned after inventoryUI, because the state setter shows or hides inventoryUI's
            // object; Play hides the bag from the start.
            game.state = Game.GameState.Play;
            bagButton.GetComponent<Button>().onClick.AddListener(() => game.OnBagButton());
            closeButton.onClick.AddListener(() => game.OnCloseBagButton());
            Engine.RunFrame(Frame);
        }

        // One command, then one frame; false, with the usage, for anything it does not know.
        public static bool Command(string line)
        {
            // Empty entries are dropped, so repeated spaces don't change the word count.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Inventory inventory = PlayerController.Instance.inventory;
            InventoryUI ui = Game.Instance.inventoryUI;
            // Only rows a player could see, in list order, so make N counts visible rows only; an
            // empty list while craftInventory is null.
            List<UICraftingItem> rows = inventory.craftInventory == null ? new List<UICraftingItem>() : inventory.craftInventory.FindAll(row => Shown(row.gameObject));
            int n = 0;
            // True only for exactly two words with an integer of 1 or more, so select 0 or tab 2 3
            // falls to the usage.
            bool number = words.Length == 2 && int.TryParse(words[1], out n) && n >= 1;
            float seconds;
            Items.ItemType type;
            switch (words.Length == 0 ? string.Empty : words[0])
            {
                case "bag": Click(Game.Instance.bagButton.GetComponent<Button>()); break;
                case "select" when number && n <= inventory.inventory.Count: Click(inventory.inventory[n - 1].ui.GetComponent<Button>()); break;
                case "use": Click(ui.usingButton.GetComponent<Button>()); break;
                case "tab" when number && n <= 4: Click(tabButtons[n - 1]); break;
                // Clicks the Button on the row's child at index 3, the fourth.
                case "make" when number && n <= rows.Count: Click(rows[n - 1].transform.GetChild(3).GetComponent<Button>()); break;
                case "takeall": Click(ui.containerTakeAllButton); break;
                case "close": Click(closeButton); break;
                // Invariant culture, so wait 0.5 reads as half a second under any locale.
                case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds):
                    for (float time = Frame; time < seconds; time += Frame)
                    {
                        Engine.RunFrame(Frame);
                    }
                    break;
                // No lower bound on N here, so give Wood -2 lowers the Wood count by 2; the item
                // name must match exactly, case included.
                case "give" when words.Length == 3 && Enum.TryParse(words[1], out type) && int.TryParse(words[2], out n):
                    inventory.SetPluralItemCount(type, inventory.GetPluralItemCount(type) + n);
                    break;
                // open Chest Wood=3 Stone=2 makes a Container named Chest holding 3 Wood and 2
                // Stone; a repeated item keeps its last count.
                case "open" when words.Length > 1:
                    Dictionary<Items.ItemType, int> items = new Dictionary<Items.ItemType, int>();
                    for (int i = 2; i < words.Length; i++)
                    {
                        string[] pair = words[i].Split('=');
                        // A bad pair prints the usage through the default case and returns false
                        // before any container or frame exists.
                        if (pair.Length != 2 || !Enum.TryParse(pair[0], out type) || !int.TryParse(pair[1], out n)) return Command(string.Empty);
                        items[type] = n;
                    }
                    // Not under the canvas, so Draw never shows it.
                    Container container = new GameObject(words[1]).AddComponent<Container>();
                    container.dictionary = items;
                    inventory.ShowContainer(container, true);
                    break;
                case "bonfire": inventory.ShowBonfire(); break;
                default:
                    Console.WriteLine(Usage);
                    return false;
            }
            // Runs even when Click ignored a hidden button, so such a command still returns true
            // and reprints the screen.
            Engine.RunFrame(Frame);
            return true;
        }

        // The screen: each active object under the canvas, then the player and the game.
        public static string Screen()
        {
            StringBuilder screen = new StringBuilder();
            Draw(canvas.transform, 0, screen);
            PlayerController player = PlayerController.Instance;
            // Health keeps at most one decimal, so 37.46 prints as 37.5; satiety keeps two; the
            // hand shows - when empty.
            screen.AppendFormat(CultureInfo.InvariantCulture, "state {0}, health {1:0.#}/{2}, satiety {3:0.##}, hand {4}, map used {5}", Game.Instance.state, player.Health, player.maxHealth, player.Satiety, player.itemInHand == null ? "-" : player.itemInHand.type.ToString(), SavedData.mapUsed);
            if (Game.Instance.state == Game.GameState.Building) screen.AppendFormat(", building {0} from {1}", Game.Instance.buildingType, Game.Instance.buildingItemType);
            return screen.AppendLine().ToString();
        }

        /// <summary>
        /// Depth-first, two spaces per level, children in the order they were parented; an inactive
        /// object hides its whole subtree, as each level tests activeSelf.
        /// </summary>
        private static void Draw(Transform transform, int depth, StringBuilder screen)
        {
            if (!transform.gameObject.activeSelf) return;
            screen.Append(' ', depth * 2).Append(transform.name);
            // Position, a fill below 1 and a scale other than 1 are printed only when they differ
            // from the defaults, so plain objects show just their name.
            Vector2 position = ((RectTransform)transform).anchoredPosition;
            if (position.x != 0 || position.y != 0) screen.Append(" at ").Append(position);
            Image image = transform.GetComponent<Image>();
            if (image != null) screen.Append(" image ").Append(image.sprite == null ? "-" : image.sprite.name).Append(' ').Append(image.color);
            if (image != null && image.fillAmount < 1) screen.AppendFormat(CultureInfo.InvariantCulture, " fill {0:0.##}", image.fillAmount);
            Text text = transform.GetComponent<Text>();
            if (text != null) screen.Append(" text \"").Append(text.text).Append("\" ").Append(text.color);
            if (transform.localScale.x != 1) screen.AppendFormat(CultureInfo.InvariantCulture, " scale {0:0.##}", transform.localScale.x);
            screen.AppendLine();
            for (int i = 0; i < transform.childCount; i++)
            {
                Draw(transform.GetChild(i), depth + 1, screen);
            }
        }

        /// <summary>
        /// Children keep creation order, which GetChild indices and Draw follow.
        /// </summary>
        private static GameObject Child(string name, GameObject parent)
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }

        // What a player can see and click: active, and on the canvas.
        private static bool Shown(GameObject gameObject)
        {
            // Climbs to the top ancestor; an active button inside an inactive panel still fails
            // activeInHierarchy.
            Transform root = gameObject.transform;
            while (root.parent != null) root = root.parent;
            return gameObject.activeInHierarchy && root == canvas.transform;
        }

        private static void Click(Button button)
        {
            if (Shown(button.gameObject)) button.onClick.Invoke();
        }
    }
}
