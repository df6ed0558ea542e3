/*
 * Tests two puzzles. In the first, Rotate tiles tagged aaw report to a Mini checker, which shows
 * its right sign, grants an achievement and moves on once seventeen are aligned, and otherwise
 * shows its wrong sign for three seconds. In the second, a zamokStrelka arrow swings while one
 * green zone shows, and each press inside that zone counts down toward the opening animation.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PuzzleTests : Host
{
    Mini mini;

    Mini LayMini()
    {
        mini = Add<Mini>("check");
        mini.a1 = Hidden("wrong");
        mini.a2 = Hidden("right");
        mini.aa = new GameObject("puzzle");
        mini.df = Hidden("next");
        return mini;
    }

    /// <summary>
    /// Points the tile at the checker through the mini field, so LayMini must run first.
    /// </summary>
    Rotate Tile(int rotan, bool mona = false, bool monad = false)
    {
        Rotate tile = Add<Rotate>("tile");
        tile.gameObject.tag = "aaw";
        tile.rotan = tile.rotan1 = tile.rotan2 = rotan;
        tile.mona = mona;
        tile.monad = monad;
        tile.min = mini.gameObject;
        return tile;
    }

    [Fact]
    public void SeventeenAlignedTilesSolveThePuzzle()
    {
        LayMini().school = true;
        Add<steamAchiv>("steamContr");
        Rotate[] tiles = new Rotate[17];
        for (int i = 0; i < tiles.Length; i++)
        {
            tiles[i] = Tile(90, mona: true);
            tiles[i].rotan1 = 180;
        }
        Engine.Frame();
        // The first frame turns each tile to 0, 90 or 180, so the start varies and the next check
        // is relative to it.
        Assert.All(tiles, t => Assert.Contains(t.transform.eulerAngles.z, new[] { 0f, 90f, 180f }));
        float z = tiles[0].transform.eulerAngles.z;
        tiles[0].gameObject.SendMessage("OnTriggerEnter2D", Cursor());
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        // A press with the cursor over the tile turns it 90 degrees, wrapping at 360.
        Assert.Equal((z + 90) % 360, tiles[0].transform.eulerAngles.z);
        Assert.Equal(17, mini.All);
        mini.gameObject.SendMessage("OnMouseUp");
        Engine.Frame();
        // With All at 17, a click on the checker shows the right sign, and steamAchiv records the
        // achievement.
        Assert.True(mini.a2.active);
        Assert.True(Achieved("NEW_ACHIEVEMENT_1_5"));
        Engine.Run(3.1f);
        // Three seconds later the puzzle hides and the next step shows.
        Assert.False(mini.aa.active);
        Assert.True(mini.df.active);
    }

    [Fact]
    public void TurnsLatchAlignmentAndMonadSnapsBackToZero()
    {
        LayMini();
        Rotate tile = Tile(180);
        tile.transform.rotation = Quaternion.Euler(0, 0, 90);
        Rotate snapping = Tile(90, monad: true);
        snapping.transform.rotation = Quaternion.Euler(0, 0, 90);
        Engine.Frame();
        Assert.Equal(0, tile.yea);
        tile.gameObject.SendMessage("OnTriggerStay2D", snapping.gameObject.AddComponent<Collider2D>());
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        // The overlap was with another tile's collider, not the cursor, so the press leaves z at
        // 90.
        Assert.Equal(90, tile.transform.eulerAngles.z);
        tile.gameObject.SendMessage("OnMouseUp");
        // A click turns it to 180, which reaches rotan and sets yea, and yea stays 1 past it at
        // 270.
        Assert.Equal(1, tile.yea);
        tile.gameObject.SendMessage("OnMouseUp");
        Assert.Equal(270, tile.transform.eulerAngles.z);
        Assert.Equal(1, tile.yea);
        tile.gameObject.SendMessage("OnMouseUp");
        Assert.Equal(0, tile.transform.eulerAngles.z);
        snapping.gameObject.SendMessage("OnMouseUp");
        // monad snaps back: from 90 the click ends on 0 instead of 180.
        Assert.Equal(0, snapping.transform.eulerAngles.z);
        Assert.Equal(2, mini.All);
    }

    [Fact]
    public void BelowSeventeenTheWrongSignShowsForThreeSeconds()
    {
        LayMini();
        Engine.Frame();
        mini.gameObject.SendMessage("OnTriggerStay2D", Add<Collider2D>("tile"));
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        // An overlap with a collider other than the cursor does not make the press count.
        Assert.False(mini.a1.active);
        mini.gameObject.SendMessage("OnTriggerEnter2D", Cursor());
        Engine.Press(KeyCode.Joystick1Button0);
        Engine.Frame();
        // Under the cursor, the checker with All below 17 shows only the wrong sign.
        Assert.True(mini.a1.active);
        Assert.False(mini.a2.active);
        Engine.Run(3.1f);
        Assert.False(mini.a1.active);
    }

    zamokStrelka arrow;

    void LayLock()
    {
        arrow = Add<zamokStrelka>("arrow", new GameObject("lock"));
        arrow.speed = 90;
        arrow.anim = Add<Animator>("lock animation");
        arrow.animGo = Add<Animator>("door");
        arrow.animName = "open";
        arrow.tht = Add<Text>("counter");
        arrow.tht.gameObject.SetActive(false);
        arrow.greenZone = new[] { Hidden("zone 0"), Hidden("zone 1"), Hidden("zone 2") };
    }

    /// <summary>A press while the arrow overlaps the zone that shows.</summary>
    void Hit()
    {
        GameObject zone = System.Array.Find(arrow.greenZone, z => z.active);
        // A fresh collider is added on each call, so every hit sends a new overlap.
        arrow.gameObject.SendMessage("OnTriggerEnter2D", zone.AddComponent<Collider2D>());
        Engine.Press(KeyCode.Mouse0);
        Engine.Frame();
    }

    [Fact]
    public void HitsInTheGreenZoneOpenTheLock()
    {
        LayLock();
        Engine.Frame();
        int hits = int.Parse(arrow.tht.text);
        // The first frame shows the counter with a target of 5 to 9 hits, lights one zone and
        // starts the arrow swinging.
        Assert.InRange(hits, 5, 9);
        Assert.Single(arrow.greenZone, z => z.active);
        Assert.True(arrow.transform.eulerAngles.z > 0);
        Hit();
        float z = arrow.transform.eulerAngles.z;
        Engine.Frame();
        // After a hit the arrow swings back the other way.
        Assert.True(arrow.transform.eulerAngles.z < z);
        for (int i = 1; i < hits; i++)
        {
            Hit();
        }
        Assert.Equal("0", arrow.tht.text);
        Assert.Equal("win", arrow.anim.currentState);
        // Three seconds after the win the door opens, and the counter and the lock object are
        // destroyed.
        Engine.Run(3.1f);
        Assert.Equal("open", arrow.animGo.currentState);
        Assert.True(arrow.tht == null);
        Assert.Null(GameObject.Find("lock"));
    }

    [Fact]
    public void PressOutsideAZoneResetsTheCount()
    {
        LayLock();
        Engine.Frame();
        string hits = arrow.tht.text;
        Hit();
        Assert.Equal((int.Parse(hits) - 1).ToString(), arrow.tht.text);
        // A press with no zone overlap restores the full count.
        Engine.Press(KeyCode.Mouse0);
        Engine.Frame();
        Assert.Equal(hits, arrow.tht.text);
    }
}
