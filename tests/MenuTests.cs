/*
 * Tests the pause menu, which Escape or the controller's button 7 toggles, and its sfx slider,
 * which soundButton presses move and which drives both the mixer and the saved sfx preference.
 * LayPause builds the shared scene, and Mixer reads back the mixer's sfx value.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Host
{
    /// <summary>The pause menu, with its sfx slider from -10 to 0 wired to scrSfx as the scene wires it.</summary>
    static pause LayPause()
    {
        pause menu = LayDialogHost();
        menu.sl_sfx.minValue = -10;
        menu.sl_sfx.maxValue = 0;
        menu.sl_sfx.onValueChanged += value => menu.scrSfx();
        return menu;
    }

    /// <summary>
    /// NaN when the mixer holds no sfx value, so any comparison with a number fails.
    /// </summary>
    static float Mixer(pause menu) => menu.am.GetFloat("sfx", out float value) ? value : float.NaN;

    [Fact]
    public void EscapeOpensTheMenuStoppingTimeAndTheSliderSetsTheMixer()
    {
        PlayerPrefs.SetFloat("sfx", -6);
        pause menu = LayPause();
        soundButton plus = Add<soundButton>("plus");
        plus.sl = menu.sl_sfx;
        plus.plus = true;
        Engine.Frame();
        Assert.Equal(-6, menu.sl_sfx.value);
        // The saved -6 is loaded onto the slider on the first frame, and the mixer gets half of
        // it.
        Assert.Equal(-3, Mixer(menu));
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.True(menu.obj.active);
        Assert.Equal(0, Time.timeScale);
        plus.changeValue();
        // From -6 the plus button lands on -1, still under the maximum 0, and the call works with
        // time stopped.
        Assert.Equal(-1, menu.sl_sfx.value);
        Assert.Equal(-0.5f, Mixer(menu));
        Assert.Equal(-1, PlayerPrefs.GetFloat("sfx"));
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.False(menu.obj.active);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void WithAControllerTheMenuLeavesTimeRunning()
    {
        pause menu = LayPause();
        Engine.joysticks = new[] { "pad" };
        Engine.Press(KeyCode.Joystick1Button7);
        Engine.Frame();
        Assert.True(menu.obj.active);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SoundButtonsClampUnderTheCursorAndTheMinimumKeepsTheLastLevel()
    {
        PlayerPrefs.SetFloat("sfx", -8);
        pause menu = LayPause();
        soundButton minus = Add<soundButton>("minus");
        minus.sl = menu.sl_sfx;
        Engine.Frame();
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        Assert.Equal(-8, menu.sl_sfx.value);
        minus.gameObject.SendMessage("OnTriggerEnter2D", Cursor());
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        // Without the cursor overlap the first press left -8. Under the cursor the step down
        // clamps at -10, which is saved, while the mixer keeps -4, its level from -8.
        Assert.Equal(-10, menu.sl_sfx.value);
        Assert.Equal(-10, PlayerPrefs.GetFloat("sfx"));
        Assert.Equal(-4, Mixer(menu));
    }
}
