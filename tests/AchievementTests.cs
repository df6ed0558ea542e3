using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AchievementTests : Host
{
    [Fact]
    public void AnimalsCountOncePerObjectAndTheFifthSetsTheFlag()
    {
        steamAchiv steam = Add<steamAchiv>("steamContr");
        // Starting from 3, the first cat's click makes 4 and the second cat's click makes 5, the
        // count that flips steam.cat.
        PlayerPrefs.SetInt("cat", 3);
        animals first = Add<animals>("cat 1");
        animals second = Add<animals>("cat 2");
        first.cat = second.cat = true;
        animals bird = Add<animals>("bird");
        Engine.Frame();
        first.gameObject.SendMessage("OnMouseDown");
        // A repeated click on the same object adds nothing, as the 4 below shows.
        first.gameObject.SendMessage("OnMouseDown");
        bird.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(4, PlayerPrefs.GetInt("cat"));
        Assert.Equal(1, PlayerPrefs.GetInt("bird"));
        Assert.False(steam.cat);
        second.gameObject.SendMessage("OnMouseDown");
        Assert.True(steam.cat);
        Engine.Frame();
        Assert.True(Achieved("NEW_ACHIEVEMENT_1_3"));
        Assert.False(Achieved("NEW_ACHIEVEMENT_1_4"));
    }

    [Fact]
    public void EachFlagStoresItsAchievementAndGiveAchStoresByName()
    {
        steamAchiv steam = Add<steamAchiv>("steamContr");
        Engine.Frame();
        steam.school = steam.garage = steam.uncle = steam.cat = steam.bird = true;
        steam.giveAch("NEW_ACHIEVEMENT_1_2");
        Engine.Frame();
        foreach (string number in new[] { "1_2", "1_3", "1_4", "1_5", "1_6", "1_7" })
        {
            Assert.True(Achieved("NEW_ACHIEVEMENT_" + number));
        }
    }

    [Fact]
    public void IdleAchievementAfter300SecondsOutsideTheFirstScene()
    {
        Engine.scenesInBuild = new[] { "mainMenu", "street" };
        SceneManager.LoadScene("mainMenu");
        Engine.Frame();
        Add<steamAchiv>("steamContr");
        Engine.Run(301f);
        Assert.False(Achieved("NEW_ACHIEVEMENT_1_0"));
        SceneManager.LoadScene("street");
        Engine.Frame();
        Add<steamAchiv>("steamContr");
        Engine.Run(200f);
        // The click restarts the idle time: 400 s pass in all but only 200 since the click, so
        // nothing yet, and 101 more make it past 300.
        Engine.Press(KeyCode.Mouse0);
        Engine.Run(200f);
        Assert.False(Achieved("NEW_ACHIEVEMENT_1_0"));
        Engine.Run(101f);
        Assert.True(Achieved("NEW_ACHIEVEMENT_1_0"));
    }
}
