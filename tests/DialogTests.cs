/*
 * Lays dialogs in code on top of LayDialogHost and drives them with clicks, triggers and frames. A
 * line types one letter a frame while time runs. The first click completes it, and the next hides
 * it and shows the next line. A finished line can show an object a second later, save a lock, give
 * achievements, open a link or load a scene. The other tests check fonts and texts by the language
 * saved under "lang", the language buttons and the pause image.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class DialogTests : Host
{
    pause menu;

    /// <summary>A dialog whose child 0 is a frame and the rest are lines for catscene1[0], [1], ...; only the first shows.</summary>
    ffff[] LayDialog(int count)
    {
        // The pause menu is kept so tests can set paus.
        menu = LayDialogHost();
        GameObject dialog = Add<Dialog>("dialog").gameObject;
        new GameObject("frame").transform.parent = dialog.transform;
        ffff[] lines = new ffff[count];
        for (int i = 0; i < count; i++)
        {
            lines[i] = Add<Text>("line " + i, dialog).gameObject.AddComponent<ffff>();
            lines[i].numberDialog = i;
            lines[i].One = dialog;
            lines[i].gameObject.SetActive(i == 0);
        }
        return lines;
    }

    /// <summary>
    /// The press lands in the frame that follows, where each Update sees it through GetKeyDown.
    /// </summary>
    static void Click()
    {
        Engine.Press(KeyCode.Mouse0);
        Engine.Frame();
    }

    [Fact]
    public void LineTypesInAndClicksShowItThenAdvance()
    {
        ffff[] lines = LayDialog(3);
        lines[1].gg = 5;
        lines[1].lvl = "street";
        Engine.Frame(3);
        Assert.Equal("Lin", lines[0].textComp.text);
        // The first click shows the whole line instead of advancing; the second hides it and shows
        // lines[1].
        Click();
        Assert.Equal("Line 1", lines[0].textComp.text);
        Assert.Equal(GameObject.Find("FontEditor").GetComponent<FontContainer>().standart, lines[0].textComp.font);
        Click();
        Assert.False(lines[0].gameObject.active);
        Assert.True(lines[1].gameObject.active);
        Engine.Frame();
        Click();
        Assert.Equal("Line 2", lines[1].textComp.text);
        // lines[1] carries lvl "street", so clicking past it loads that scene at the end of the
        // frame.
        Click();
        Assert.Equal("street", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ClicksDoNothingWhilePausedOrTimeStopped()
    {
        ffff[] lines = LayDialog(1);
        Engine.Frame();
        menu.paus = true;
        // While paused the click is ignored but typing goes on; with timeScale 0 neither moves, so
        // three frames leave only "Li".
        Click();
        menu.paus = false;
        Time.timeScale = 0;
        Click();
        Assert.Equal("Li", lines[0].textComp.text);
        Time.timeScale = 1;
        Click();
        Assert.Equal("Line 1", lines[0].textComp.text);
    }

    [Fact]
    public void WithTriggerAgreeOnlyTheTriggerAdvances()
    {
        ffff[] lines = LayDialog(2);
        lines[0].triggerAgree = true;
        Engine.Frame();
        Click();
        Assert.Equal("Li", lines[0].textComp.text);
        // A trigger does what a click would: it completes the line and clears itself, and the next
        // trigger advances.
        lines[0].trigger = true;
        Engine.Frame();
        Assert.Equal("Line 1", lines[0].textComp.text);
        Assert.False(lines[0].trigger);
        lines[0].trigger = true;
        Engine.Frame();
        Assert.True(lines[1].gameObject.active);
    }

    [Fact]
    public void ActionFiresASecondAfterTypingAndTheLastLineEndsTheGame()
    {
        ffff[] lines = LayDialog(1);
        lines[0].gg = 3;
        lines[0].st = Hidden("choice");
        lines[0].last = true;
        Engine.Run(1f);
        Assert.False(lines[0].st.active);
        Engine.Run(0.5f);
        Assert.True(lines[0].st.active);
        Assert.Equal("https://store.example/game", Engine.openedURL);
        Assert.Equal("mainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LockSavedByADialogOpensTheDoorOfTheNextScene()
    {
        ffff[] lines = LayDialog(2);
        lines[0].gg = 6;
        lines[0].st = Hidden("note");
        lines[0].needLock = "gate";
        lines[0].numberLock = "yard";
        lines[0].lvl = "street";
        Engine.Frame();
        Click();
        // Two clicks complete and close the line, which saves the lock and loads street.
        Click();
        Assert.Equal("street", SceneManager.GetActiveScene().name);
        Ups door = Add<Ups>("door");
        door.nameLock = "gate";
        door.lvl = "house";
        door.df = false;
        Engine.Frame();
        // The door's own lvl is house, but the lock saved under gate sends it to yard, so the save
        // outlived the scene load.
        door.gameObject.SendMessage("OnMouseUp");
        Engine.Frame();
        Assert.Equal("yard", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void DialogGivesItsAchievementsWhereSteamContrExists()
    {
        ffff[] lines = LayDialog(2);
        Add<steamAchiv>("steamContr");
        lines[0].ach = true;
        lines[0].nameAch = "NEW_ACHIEVEMENT_1_1";
        lines[0].uncleAch = true;
        Engine.Frame();
        // Completing and closing the first line gives nameAch, and with a steamContr present
        // uncleAch adds 1_7 on the next frame.
        Click();
        Engine.Frame();
        Assert.True(Achieved("NEW_ACHIEVEMENT_1_1"));
        Assert.True(Achieved("NEW_ACHIEVEMENT_1_7"));
    }

    [Fact]
    public void TurkishTakesTheTrFont()
    {
        ffff[] lines = LayDialog(1);
        Text title = Add<Text>("title");
        title.gameObject.AddComponent<defaultText>();
        PlayerPrefs.SetString("lang", "TR");
        // With TR saved before the first frame, the line and the fixed text both start in the tr
        // font.
        Engine.Frame();
        Font tr = GameObject.Find("FontEditor").GetComponent<FontContainer>().tr;
        Assert.Equal(tr, lines[0].textComp.font);
        Assert.Equal(tr, title.font);
        Assert.Equal("Metin 1", title.text);
    }

    [Fact]
    public void FixedTextShowsItsLineOrARandomOneOfItsRange()
    {
        LayDialogHost();
        Text text = Add<Text>("title");
        text.gameObject.AddComponent<defaultText>().numDialog = 1;
        TextMesh mesh = Add<TextMesh>("sign");
        defaultText sign = mesh.gameObject.AddComponent<defaultText>();
        sign.mesh = true;
        // numDialog2 2 makes the sign pick at random between the first two texts, so either one
        // passes.
        sign.numDialog2 = 2;
        Engine.Frame(2);
        Assert.Equal("Text 2", text.text);
        Assert.Equal(GameObject.Find("FontEditor").GetComponent<FontContainer>().standart, text.font);
        Assert.Contains(mesh.text, new[] { "Text 1", "Text 2" });
    }

    [Fact]
    public void PressedLanguageShowsInTheTextEnglishBefore()
    {
        LayDialogHost();
        Text title = Add<Text>("title");
        title.gameObject.AddComponent<defaultText>();
        langButton russian = Add<langButton>("RU");
        russian.lang = "RU";
        Engine.Frame();
        Assert.Equal("Text 1", title.text);
        // With no language saved the text is English; pressing RU saves it, and the next frame
        // redraws the title.
        russian.press();
        Engine.Frame();
        Assert.Equal("Текст 1", title.text);
    }

    [Fact]
    public void EachLanguageLoadsItsOwnFile()
    {
        langSystem system = Add<langSystem>("lang");
        foreach (var (code, line) in new[] { ("RU", "Текст 1"), ("EN", "Text 1"), ("CH", "文本1"), ("JP", "テキスト1"), ("ES", "Texto 1"), ("GR", "Absatz 1"), ("FR", "Texte 1"), ("TR", "Metin 1") })
        {
            PlayerPrefs.SetString("lang", code);
            // Each call reloads from the code saved under lang, checked here through the first
            // catscene2 entry.
            system.LangLoad();
            Assert.Equal(line, system.lng.catscene2[0]);
        }
    }

    [Fact]
    public void PadPressChoosesTheLanguageOnlyUnderTheCursorAndPauseImageFollows()
    {
        langButton french = Add<langButton>("FR");
        french.lang = "FR";
        Image image = Add<Image>("pause image");
        imgPause pauseImage = image.gameObject.AddComponent<imgPause>();
        pauseImage.rus = new Sprite();
        pauseImage.eng = new Sprite();
        Engine.Frame();
        // With no language saved, imgPause shows the eng sprite.
        Assert.Equal(pauseImage.eng, image.sprite);
        // Pad presses choose the language only while the cursor is over the button: not at first,
        // not after another collider's stay, only after Cursor()'s enter.
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        Assert.Equal("", PlayerPrefs.GetString("lang"));
        french.gameObject.SendMessage("OnTriggerStay2D", Add<Collider2D>("npc"));
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        Assert.Equal("", PlayerPrefs.GetString("lang"));
        french.gameObject.SendMessage("OnTriggerEnter2D", Cursor());
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        Assert.Equal("FR", PlayerPrefs.GetString("lang"));
        PlayerPrefs.SetString("lang", "RU");
        // A fresh imgPause picks rus once RU is saved.
        image.gameObject.AddComponent<imgPause>().rus = pauseImage.rus;
        Engine.Frame();
        Assert.Equal(pauseImage.rus, image.sprite);
    }
}
