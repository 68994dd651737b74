/*
 * Central game state: Awake publishes the component as Game.Instance, and the button handlers only
 * set state, whose setter shows the inventory UI in the Bag state and hides it in the other
 * states. OnStartBuildingButton stores the building kind and its item type before switching to
 * Building, so both are set when the state changes.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

namespace Survival
{
    public class Game : MonoBehaviour
    {
        public enum GameState
        {
            Play = 0,
            Bag = 1,
            Building = 2
        }

        public static Game Instance;

        #region Variables

        public GameObject bagButton;
        public Button mapButton;

        public GameObject craftUI;
        public GameObject containerUI;
        public GameObject bonfireUI;

        public InventoryUI inventoryUI;

        public Buildings.BuildingType buildingType;
        public Items.ItemType buildingItemType;

        private GameState _state;
        public GameState state
        {
            get { return _state; }
            // inventoryUI must be assigned before the first set, or the setter throws a
            // NullReferenceException.
            set
            {
                _state = value;
                inventoryUI.gameObject.SetActive(_state == GameState.Bag);
            }
        }

        #endregion

        private void Awake()
        {
            Instance = this;
        }

        public void OnBagButton()
        {
            state = GameState.Bag;
        }

        public void OnCloseBagButton()
        {
            state = GameState.Play;
        }

        public void OnStartBuildingButton(Buildings.BuildingType _type, Items.ItemType _itemType)
        {
            buildingType = _type;
            buildingItemType = _itemType;
            state = GameState.Building;
        }

        public void ShowAdOnPause()
        {
            Advertisement.Show();
        }
    }
}
