/*
 * Unlocks Steam achievements in two ways: an idle one after 300 seconds outside scene 0 with no
 * left click, and one per public flag on every frame that flag is true. giveAch lets other scripts
 * unlock any achievement by name.
 */
using UnityEngine;
using Steamworks;


public class steamAchiv : MonoBehaviour
{
    public CGameID m_GameID;
    public AppId_t appID;
    public bool school;
    public bool garage;
    public bool uncle;
    public bool cat;
    public bool bird;
    /// <summary>
    /// Seconds of idle time left; each left click in Update sets it back to 300.
    /// </summary>
    float timer = 300;

    void Start()
    {
        appID = SteamUtils.GetAppID();
        m_GameID = new CGameID(SteamUtils.GetAppID());
    }

    void FixedUpdate()
    {
        print(Application.loadedLevel);
        if (Application.loadedLevel != 0)
        {
            if (timer > 0)
            {
                // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so this counts
                // down in physics steps.
                timer -= Time.deltaTime;
            }
            else
            {
                // Once the timer is at or below zero, this runs on every physics step until a
                // click resets it.
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_0");
                SteamUserStats.StoreStats();
            }
        }
    }

    void Update()
    {
        // Read each frame: a click on a frame with no physics step would be missed in FixedUpdate.
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            timer = 300;
        }
        // Nothing here clears the flags, so a set flag re-sends its achievement and stores stats
        // every frame.
        if (school)
        {
            SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_5");
            SteamUserStats.StoreStats();
        }
        if (garage)
        {
            SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_6");
            SteamUserStats.StoreStats();
        }
        if (uncle)
        {
            SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_7");
            SteamUserStats.StoreStats();
        }
        if (cat)
        {
            SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_3");
            SteamUserStats.StoreStats();
        }
        if (bird)
        {
            SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_4");
            SteamUserStats.StoreStats();
        }
    }

    public void giveAch(string name)
    {
        // Unlocks only when SteamAPI.Init returns true.
        if (SteamAPI.Init())
        {
            SteamUserStats.SetAchievement(name);
            SteamUserStats.StoreStats();
        }
    }
}
