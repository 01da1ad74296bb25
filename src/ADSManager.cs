/*
 * Reports whether Video or Interstitial is in the shared list of loaded ads; showing one removes
 * one such entry, then calls Countiune or ExitMain on the first SaveMe found.
 */
using Ads;
using UnityEngine;

namespace TalroDor.GeometryJump
{
    public static class ADSManager
    {
        public static bool GetVideoAdStatus() => AdNetwork.loaded.Contains("Video");

        public static bool GetInterstitialAdStatus() => AdNetwork.loaded.Contains("Interstitial");

        public static void ShowVideoAD(string from)
        {
            AdNetwork.loaded.Remove("Video");
            MonoBehaviour.FindObjectOfType<SaveMe>().Countiune();
        }

        public static void ShowInterstitial()
        {
            AdNetwork.loaded.Remove("Interstitial");
            MonoBehaviour.FindObjectOfType<SaveMe>().ExitMain();
        }
    }
}
