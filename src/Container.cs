/*
 * Scene component that carries item counts by type for an opened container.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Survival
{
    public class Container : MonoBehaviour
    {
        public Dictionary<Items.ItemType, int> dictionary;
    }
}
