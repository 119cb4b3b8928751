// Stand-in for the Unity Ads service (UnityEngine.Monetization). No ad is fetched or shown: a placement is ready
// once the service is initialized, and showing it says on the console which ad it was.
using System;

namespace UnityEngine.Monetization
{
    public static class Monetization
    {
        internal static bool initialized;

        public static void Initialize(string gameId, bool testMode) { initialized = true; }
        public static bool IsReady(string placementId) { return initialized; }
        public static PlacementContent GetPlacementContent(string placementId) { return new ShowAdPlacementContent(placementId); }
    }

    public class PlacementContent
    {
        public string placementId { get; private set; }
        public PlacementContent(string placementId) { this.placementId = placementId; }
    }

    public class ShowAdPlacementContent : PlacementContent
    {
        public ShowAdPlacementContent(string placementId) : base(placementId) { }
        public void Show() { Console.WriteLine("Ad shown: " + placementId); }
    }
}
