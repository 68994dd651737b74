/*
 * Player stats and the held item: Awake publishes the component as PlayerController.Instance. Each
 * set clamps Health to 0..maxHealth and Satiety to 0..1, so 140 stores 100 and -0.2 stores 0. The
 * five TakeOut methods all pass to TakeOut, which clears the used flag on the previous item's ui
 * and sets it on the new one.
 */
using UnityEngine;

namespace Survival
{
    public class PlayerController : MonoBehaviour
    {
        public static PlayerController Instance;

        #region Variables

        public Inventory inventory;

        public float maxHealth = 100;

        private float health;
        public float Health
        {
            get { return health; }
            // Clamps against maxHealth at the time of the set; lowering maxHealth later does not
            // reclamp the stored value.
            set { health = Mathf.Clamp(value, 0, maxHealth); }
        }

        private float satiety;
        public float Satiety
        {
            get { return satiety; }
            set { satiety = Mathf.Clamp01(value); }
        }

        public InventoryItem itemInHand;

        #endregion

        private void Awake()
        {
            Instance = this;
        }

        #region Hand

        public void TakeOutTorch(InventoryItem item)
        {
            TakeOut(item);
        }

        public void TakeOutDagger(InventoryItem item)
        {
            TakeOut(item);
        }

        public void TakeOutHammer(InventoryItem item)
        {
            TakeOut(item);
        }

        public void TakeOutAxe(InventoryItem item)
        {
            TakeOut(item);
        }

        public void TakeOutBow(InventoryItem item)
        {
            TakeOut(item);
        }

        /// <summary>
        /// item must not be null, since its ui is read; taking out the held item again leaves it
        /// marked used.
        /// </summary>
        private void TakeOut(InventoryItem item)
        {
            if (itemInHand != null) itemInHand.ui.used = false;

            itemInHand = item;
            itemInHand.ui.used = true;
        }

        #endregion
    }
}
