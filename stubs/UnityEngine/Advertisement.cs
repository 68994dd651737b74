// A plain stand-in for the ad service that the game shows its ads through: it shows no ad, it only says so.
namespace UnityEngine.Advertisements
{
    /// <summary>
    /// Only logs "ad shown"; Unity's Advertisement.Show displays an ad.
    /// </summary>
    public static class Advertisement
    {
        public static void Show()
        {
            Debug.Log("ad shown");
        }
    }
}
