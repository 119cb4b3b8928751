// Stand-in for the Google Play Games sign-in service behind Unity's Social API: no one signs in,
// and asking for its UI only says so on the console.
using System;

namespace UnityEngine
{
    public static class Social
    {
        public static void ShowAchievementsUI() { Console.WriteLine("Achievements UI asked for"); }
        public static void ShowLeaderboardUI() { Console.WriteLine("Leaderboard UI asked for"); }
    }
}
