// A stand-in for the Steam client's API: the calls the game's scripts make, answered as a running
// client would, with no client or server behind them.
using System.Collections.Generic;

namespace Steamworks
{
    public struct AppId_t
    {
        public uint m_AppId;
    }

    public struct CGameID
    {
        public ulong m_GameID;

        public CGameID(AppId_t appId)
        {
            m_GameID = appId.m_AppId;
        }
    }

    public static class SteamUtils
    {
        /// <summary>No app is registered with the stand-in, so the id is 0.</summary>
        public static AppId_t GetAppID() => new AppId_t();
    }

    public static class SteamAPI
    {
        /// <summary>True: the stand-in client is running.</summary>
        public static bool Init() => true;
    }

    /// <summary>SetAchievement marks an achievement; StoreStats stores what is marked.</summary>
    public static class SteamUserStats
    {
        static readonly HashSet<string> marked = new HashSet<string>(), stored = new HashSet<string>();

        public static bool SetAchievement(string name) => marked.Add(name) || true;

        public static bool StoreStats()
        {
            stored.UnionWith(marked);
            return true;
        }

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = stored.Contains(name);
            return true;
        }

        public static bool ResetAllStats(bool achievementsToo)
        {
            marked.Clear();
            stored.Clear();
            return true;
        }
    }
}
