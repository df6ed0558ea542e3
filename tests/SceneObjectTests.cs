/*
 * Tests clickable scene objects: Ups doors that walk the hero, hand over a level or load one,
 * animScr's animation-event handlers, Touch points that walk a Move player, vibor1 choices, boxes
 * that send player10 to a named object, Obji and Minka swaps, and the timed dialogNpc window. Most
 * triggers come two ways, as an OnMouseUp click or as a Joystick1Button0 press while the cursor
 * collider overlaps.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SceneObjectTests : Host
{
    animScr hero;

    Ups LayUps()
    {
        // hero is both the Animator the door plays on and the animScr whose go, agreeWalk1 and lvl
        // the door reads or writes.
        hero = Add<Animator>("hero").gameObject.AddComponent<animScr>();
        Ups ups = Add<Ups>("door", new GameObject("room"));
        ups.animGO = hero.GetComponent<Animator>();
        ups.df = false;
        ups.lvl = "house";
        return ups;
    }

    [Fact]
    public void ClickWalksTheHeroToTheOtherSide()
    {
        Ups door = LayUps();
        door.walk = true;
        door.right = true;
        door.nameAnim = "walk right";
        door.nameWalk = "arrive right";
        Ups[] points = { Add<Ups>("point 0"), Add<Ups>("point 1"), Add<Ups>("point 2"), Add<Ups>("point 3") };
        door.pointEnd = points[0];
        door.pointEnd1 = points[1];
        door.pointEnd2 = points[2];
        door.pointEnd3 = points[3];
        Engine.Frame();
        // The click plays nameAnim on the hero, marks it walking and copies nameWalk into all four
        // end points.
        door.gameObject.SendMessage("OnMouseUp");
        Assert.Equal("walk right", door.animGO.currentState);
        Assert.True(hero.go);
        Assert.True(hero.agreeWalk1);
        Assert.All(points, p => Assert.Equal("arrive right", p.nameAnim));
    }

    [Fact]
    public void UpsWaitsWhileTheHeroWalksAndIgnoresClicksWhileTimeStops()
    {
        Ups door = LayUps();
        door.walk = true;
        door.nameAnim = "walk left";
        door.hide = true;
        Engine.Frame();
        hero.go = true;
        door.gameObject.SendMessage("OnMouseUp");
        // While the hero walks, the click is ignored, and it is also ignored while timeScale is 0.
        Assert.True(door.gameObject.active);
        hero.go = false;
        Time.timeScale = 0;
        door.gameObject.SendMessage("OnMouseUp");
        Assert.True(door.gameObject.active);
        Time.timeScale = 1;
        door.gameObject.SendMessage("OnMouseUp");
        // Otherwise hide makes the click hide the door, and no animation starts even though
        // nameAnim is set.
        Assert.False(door.gameObject.active);
        Assert.Null(door.animGO.currentState);
    }

    [Fact]
    public void UpsHandsOnTheLevelShowsItsObjectOrLoadsTheLevel()
    {
        Ups door = LayUps();
        door.netral = true;
        door.df = true;
        door.ff = Hidden("note");
        Ups gate = Add<Ups>("gate");
        gate.df = false;
        gate.lvl = "yard";
        gate.hide2 = true;
        gate.hideGo = new GameObject("fence");
        gate.animGO = door.animGO;
        Engine.Frame();
        door.gameObject.SendMessage("OnMouseUp");
        // netral hands the level name to the hero, hides the parent room and, with df set, shows
        // ff.
        Assert.Equal("house", hero.lvl);
        Assert.False(door.transform.parent.gameObject.active);
        Assert.True(door.ff.active);
        gate.gameObject.SendMessage("OnTriggerEnter2D", Cursor());
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        // Under the cursor with button 0, the gate hides hideGo and loads yard.
        Assert.False(gate.hideGo.active);
        Assert.Equal("yard", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void AnimationEventsRunTheirActions()
    {
        AudioSource sound = Add<AudioSource>("gate");
        animScr gate = sound.gameObject.AddComponent<animScr>();
        gate.img = Add<SpriteRenderer>("gate image");
        gate.spr1 = new Sprite();
        gate.spr2 = new Sprite();
        gate.dialog = Hidden("dialog");
        gate.dialog1 = Hidden("dialog 1");
        gate.dialog2 = Hidden("dialog 2");
        gate.a1 = new GameObject("a1");
        gate.a2 = Hidden("a2");
        gate.a3 = Hidden("a3");
        gate.point1 = new GameObject("point 1");
        gate.point2 = new GameObject("point 2");
        gate.lvl = "garden";
        Add<nextLvl>("pad").anim = gate;
        Engine.Frame();
        // Each name is an animation-event handler, called here by message just as an animation
        // event would call it.
        foreach (string message in new[] { "show_dialog", "show_dialog1", "show_dialog2", "playAS", "kalitkaOpen", "SwithSideTrue", "DestroyPoints" })
        {
            gate.gameObject.SendMessage(message);
        }
        Assert.True(gate.dialog.active && gate.dialog1.active && gate.dialog2.active);
        Assert.True(sound.isPlaying);
        Assert.Equal(gate.spr1, gate.img.sprite);
        Assert.True(gate.rightSide);
        gate.go = gate.agreeWalk1 = true;
        foreach (string message in new[] { "kalitkaClose", "SwithSideFalse", "goFalse", "agreeWalkFalse", "hide" })
        {
            gate.gameObject.SendMessage(message);
        }
        Assert.Equal(gate.spr2, gate.img.sprite);
        Assert.False(gate.rightSide || gate.go || gate.agreeWalk1);
        Assert.False(gate.gameObject.active || gate.a1.active);
        Assert.True(gate.a2.active && gate.a3.active);
        // nextLvl still reads lvl from its animScr although the gate is now inactive, and the
        // button press loads garden.
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        // Destroyed objects compare equal to null only once the frame ends, so the points are
        // checked after one frame.
        Assert.True(gate.point1 == null && gate.point2 == null);
        Assert.Equal("garden", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TableAndDoorWalkThePlayerAlongThePoints()
    {
        Move player = Add<Move>("Player");
        player.Posi1 = new GameObject("Posi1");
        player.Posi1.transform.position = new Vector3(1, 0, 0);
        player.Posi2 = new GameObject("Posi2");
        player.Posi2.transform.position = new Vector3(1, 1, 0);
        player.Posi3 = new GameObject("Posi3");
        player.Posi3.transform.position = new Vector3(2, 1, 0);
        Touch table = Add<Touch>("Stol");
        Touch door = Add<Touch>("Dver");
        // Touch acts by its object's name: a click on Window moves nothing, and Stol walks the
        // player to Posi1.
        Add<Touch>("Window").gameObject.SendMessage("OnMouseDown");
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
        table.gameObject.SendMessage("OnMouseDown");
        Engine.Run(0.5f);
        Assert.Equal(player.Posi1.transform.position, player.transform.position);
        door.gameObject.SendMessage("OnMouseDown");
        // From Posi1, Dver walks on through Posi2 to Posi3 within 1.1 seconds. A second Dver click
        // walks back, reaching Posi2 by 0.5 seconds and Posi1 by 1.1.
        Engine.Run(1.1f);
        Assert.Equal(player.Posi3.transform.position, player.transform.position);
        door.gameObject.SendMessage("OnMouseDown");
        Engine.Run(0.5f);
        Assert.Equal(player.Posi2.transform.position, player.transform.position);
        Engine.Run(0.6f);
        Assert.Equal(player.Posi1.transform.position, player.transform.position);
    }

    [Fact]
    public void ChoiceUnderTheCursorPlaysLeavesAndGivesItsAchievement()
    {
        Add<steamAchiv>("steamContr");
        vibor1 yes = Add<vibor1>("yes", new GameObject("choices"));
        yes.nextLvl = true;
        yes.animGo = Add<Animator>("uncle");
        yes.animName = "leave";
        yes.nameAch = "NEW_ACHIEVEMENT_1_2";
        vibor1 no = Add<vibor1>("no", new GameObject("other choices"));
        Engine.Frame();
        // Calling press on the bare choice, with no cursor overlap, leaves its parent showing.
        no.press();
        Assert.True(no.transform.parent.gameObject.active);
        yes.gameObject.SendMessage("OnTriggerEnter2D", Cursor());
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        Assert.Equal("leave", yes.animGo.currentState);
        Assert.False(yes.transform.parent.gameObject.active);
        // Under the cursor, button 0 plays animName on animGo, hides the choices and records
        // nameAch through steamAchiv.
        Assert.True(Achieved("NEW_ACHIEVEMENT_1_2"));
    }

    [Fact]
    public void BoxSendsThePlayerToTheObjectItNames()
    {
        GameObject menu = new GameObject("menu");
        boxes box = Add<boxes>("box", Add<Image>("row", menu).gameObject);
        box.Text = Hidden("label");
        // Setting the component's name renames its GameObject, and that name picks the object the
        // player is sent to.
        box.name = "table";
        box.pl = Add<player10>("player");
        box.pl.speed = 2;
        new GameObject("table").transform.position = new Vector3(1, 0, 0);
        Engine.Frame();
        Assert.True(box.Text.active);
        box.gameObject.SendMessage("OnMouseUp");
        // The click hides menu, two levels up, and walks the player at speed 2 to table's (1, 0,
        // 0), clearing go on arrival.
        Assert.False(menu.active);
        Engine.Run(0.6f);
        Assert.Equal(new Vector3(1, 0, 0), box.pl.transform.position);
        Assert.False(box.pl.go);
    }

    [Fact]
    public void ClickedObjectSwapsAndTheTimedSwapWaitsASecond()
    {
        Obji obji = Add<Obji>("bag");
        obji.a1 = new GameObject("closed");
        obji.a2 = Hidden("open");
        obji.a3 = Hidden("key");
        Minka minka = Add<Minka>("cat");
        minka.a1 = new GameObject("sleeping");
        minka.a2 = Hidden("awake");
        Engine.Frame();
        obji.gameObject.SendMessage("OnMouseUp");
        Assert.False(obji.gameObject.active || obji.a1.active);
        Assert.True(obji.a2.active && obji.a3.active);
        // Minka swaps on its own about a second in: a1 still shows at 0.9 seconds and has swapped
        // by 1.1.
        Engine.Run(0.9f);
        Assert.True(minka.a1.active);
        Engine.Run(0.2f);
        Assert.False(minka.a1.active);
        Assert.True(minka.a2.active);
    }

    [Fact]
    public void NpcSpeaksForTwoSecondsAndNotAgainMeanwhile()
    {
        dialogNpc npc = Add<dialogNpc>("npc");
        npc.window = Hidden("window");
        Engine.Frame();
        npc.gameObject.SendMessage("OnMouseUp");
        Assert.True(npc.window.active);
        Engine.Run(1.5f);
        // A click during the two seconds does not restart the timer, so the window closes by 2.1
        // seconds instead of 3.5.
        npc.gameObject.SendMessage("OnMouseUp");
        Engine.Run(0.6f);
        Assert.False(npc.window.active);
        npc.gameObject.SendMessage("OnTriggerEnter2D", Cursor());
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        // Once the window has closed, the cursor press opens it again.
        Assert.True(npc.window.active);
    }
}
