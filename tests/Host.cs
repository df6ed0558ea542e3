using Steamworks;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

// The stand-in engine is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test lays its scene from scratch, as a scene file would: objects, components and fields.
/// </summary>
public abstract class Host
{
    protected Host()
    {
        Engine.Reset();
        SteamUserStats.ResetAllStats(true);
    }

    protected static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject obj = new GameObject(name);
        obj.transform.parent = parent?.transform;
        return obj.AddComponent<T>();
    }

    protected static GameObject Hidden(string name)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(false);
        return obj;
    }

    /// <summary>The cursor's collider, for the overlap messages.</summary>
    protected static Collider2D Cursor()
    {
        Collider2D cursor = Add<Collider2D>("cursor");
        cursor.gameObject.tag = "cursor";
        return cursor;
    }

    /// <summary>What every dialog line finds: "FontEditor" with two fonts, and "pause" with its hidden menu.</summary>
    protected static pause LayDialogHost()
    {
        FontContainer fonts = Add<FontContainer>("FontEditor");
        fonts.standart = new Font();
        fonts.tr = new Font();
        pause menu = Add<pause>("pause");
        menu.paus = false;
        menu.obj = Hidden("menu");
        menu.sl_sfx = Add<Slider>("slider");
        menu.am = new AudioMixer();
        return menu;
    }

    protected static bool Achieved(string name) => SteamUserStats.GetAchievement(name, out bool achieved) && achieved;
}
