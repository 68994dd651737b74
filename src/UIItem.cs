/*
 * Shows one inventory entry as a UI slot, passes clicks to the player's inventory when selectable,
 * and tints its background for selected, used or plain state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Survival
{
    public class UIItem : MonoBehaviour
    {
        bool deleted;
        public RectTransform rtform;
        public Image background;
        public Image sprite;
        public Text countLabel;

        public InventoryItem selfInventoryItem;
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
                {
                    
                }
            }
        }

        public void OnSelect()
        {
            // A null inventory or a non-selectable slot makes the click do nothing.
            if(selectable && playerInventory != null)
            {
                playerInventory.OnSelectItem(selfInventoryItem);
            }
        }

        public void Unselect()
        {
            if (deleted)
                return;
            // Used entries turn cyan, others white, both at 0.78 alpha.
            background.color = used ? new Color(0, 1, 1, 0.78f) : new Color(1, 1, 1, 0.78f);
        }

        public void Select()
        {
            background.color = new Color(0, 1, 0, 0.78f);
        }

        public void Delete()
        {
            Destroy(this.gameObject);
            // Unity destroys the object only at frame end, so this flag makes Unselect calls in
            // that window return early.
            deleted = true;
        }
    }
}
