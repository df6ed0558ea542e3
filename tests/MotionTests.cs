/*
 * Checks the scene's moving pieces, frame by frame. Each test lays its own objects, runs
 * Engine.Frame or Engine.Run, and compares positions or state against numbers worked out from the
 * fields it set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MotionTests : Host
{
    [Fact]
    public void CrowdMakesPeopleWhoWalkAwayAndVanish()
    {
        GameObject man = Engine.Prefab("man");
        man.tag = "people";
        man.AddComponent<SpriteRenderer>();
        man.AddComponent<move>().gg = false;
        manGener crowd = Add<manGener>("crowd");
        crowd.people = new[] { man };
        crowd.maxTimer = 10;
        crowd.speed = 0.1f;
        crowd.layer = 3;
        crowd.posCreate = new GameObject("spawn").transform;
        crowd.posCreate.position = new Vector3(5, 0, 0);
        // One frame spawns the first person at once, with sorting order 3 taken from layer and
        // with no parent.
        Engine.Frame();
        GameObject first = Assert.Single(GameObject.FindGameObjectsWithTag("people"));
        Assert.Equal(3, first.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Null(first.transform.parent);
        // Ten more frames carry it from x 5 to x 4, 0.1 per frame to the left, and by then a
        // second person has spawned.
        Engine.Frame(10);
        Assert.Equal(4f, first.transform.position.x, 0.001f);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("people").Length);
        // Given long enough, the walker is destroyed, while the prefab it was cloned from
        // survives.
        Engine.Run(50f);
        Assert.True(first == null);
        Assert.True(man);
    }

    [Fact]
    public void TrainMovesLeftAndJumpsBack()
    {
        poezd train = Add<poezd>("train");
        train.transform.position = new Vector3(2, 1, 0);
        train.speed = 0.5f;
        train.pos = new GameObject("end").transform;
        train.pos.position = new Vector3(1, 0, 0);
        train.startPos = new GameObject("start").transform;
        Engine.Frame();
        Assert.Equal(new Vector3(1.5f, 1, 0), train.transform.position);
        // Each frame moves it 0.5 left and keeps y. The first frame gives 1.5, and the second ends
        // back at the start (2, 1, 0) rather than at the end marker's x 1.
        Engine.Frame();
        Assert.Equal(new Vector3(2, 1, 0), train.transform.position);
    }

    [Fact]
    public void CameraEasesTowardItsTargetKeepingItsDepth()
    {
        BasicCameraFollow follow = Add<BasicCameraFollow>("camera");
        follow.transform.position = new Vector3(0, 0, -10);
        follow.moveSpeed = 100;
        follow.followTarget = new GameObject("hero");
        follow.followTarget.transform.position = new Vector3(4, 2, 0);
        Engine.Frame();
        Vector3 first = follow.transform.position;
        Engine.Frame(200);
        // After one frame the camera is only part of the way to (4, 2). Two hundred frames bring
        // it within 0.05, and z stays -10.
        Assert.True(first.x > 0 && first.x < 1 && first.y > 0);
        Assert.Equal(4f, follow.transform.position.x, 0.05f);
        Assert.Equal(2f, follow.transform.position.y, 0.05f);
        Assert.Equal(-10f, follow.transform.position.z);
    }

    [Fact]
    public void HeroSwaysAroundItsStart()
    {
        HeroMover hero = Add<HeroMover>("hero");
        hero.transform.position = new Vector3(1, 1, 0);
        hero.Amplitude = 2;
        Engine.Frame(10);
        // Expected x is the start 1 plus Amplitude 2 times sin(4 × time), and y and z stay at the
        // start.
        Assert.Equal(new Vector3(1 + 2 * Mathf.Sin(Time.time * 4), 1, 0), hero.transform.position);
    }

    [Fact]
    public void WheelSpinsOnTheArrowsAndDrivesTheMotionAmount()
    {
        Rigidbody body = Add<Rigidbody>("wheel");
        ExampleWheelController wheel = body.gameObject.AddComponent<ExampleWheelController>();
        wheel.acceleration = 10;
        wheel.motionVectorRenderer = Add<SpriteRenderer>("motion");
        int amount = Shader.PropertyToID("_MotionAmount");
        Engine.Hold(KeyCode.UpArrow);
        Engine.Frame(5);
        // Holding Up for five frames gives a motion amount of 0.01. After 9.9 more seconds the
        // spin is -100 about x and the amount stops at 0.25.
        Assert.Equal(0.01f, wheel.motionVectorRenderer.material.GetFloat(amount), 0.0001f);
        Engine.Run(9.9f);
        Assert.Equal(-100, body.angularVelocity.x, 0.001f);
        Assert.Equal(0.25f, wheel.motionVectorRenderer.material.GetFloat(amount));
        Engine.Release(KeyCode.UpArrow);
        Engine.Hold(KeyCode.DownArrow);
        Engine.Run(20f);
        // Holding Down long enough drives the amount to the opposite bound, -0.25.
        Assert.Equal(-0.25f, wheel.motionVectorRenderer.material.GetFloat(amount));
    }

    [Fact]
    public void PlayerMovesToItsPointAndThePointFollowsTheMouse()
    {
        playerMoving player = Add<playerMoving>("player");
        player.pos = new GameObject("point").transform;
        player.pos.position = new Vector3(3, 4, 0);
        player.speed = 5;
        player.go = true;
        Camera camera = Add<Camera>("camera");
        camera.gameObject.tag = "MainCamera";
        camera.transform.position = new Vector3(1, 0, -10);
        Engine.Frame(10);
        // Ten frames move the player a distance of 1 toward (3, 4), which along the 3-4-5
        // direction is (0.6, 0.8).
        Assert.Equal(new Vector3(0.6f, 0.8f, 0), player.transform.position);
        Engine.mousePosition = new Vector3(1920, 1080, 0);
        player.MoveTargetToMouse();
        // The mouse at (1920, 1080) is the top-right screen corner. With the camera at x 1 it maps
        // to half-height 5 and half-width 5 × 16/9, at the camera's z.
        Assert.Equal(new Vector3(1 + 5 * 16 / 9f, 5, -10), player.pos.position);
    }

    [Fact]
    public void PlayerDrawsAboveAnNpcLowerOnScreenAndBelowAHigherOne()
    {
        // The list gives the draw order. The player at y 1, above the npc, takes 9, the layer
        // after the npc's 4, and at y -1 it takes 17, the layer before it.
        Engine.sortingLayers = new[] { 0, 17, 4, 9 };
        SpriteRenderer player = Add<SpriteRenderer>("player");
        player.gameObject.AddComponent<playerLayer>();
        player.transform.position = new Vector3(0, 1, 0);
        SpriteRenderer npc = Add<SpriteRenderer>("npc");
        npc.gameObject.tag = "npc";
        npc.sortingLayerID = 4;
        Collider2D overlap = npc.gameObject.AddComponent<Collider2D>();
        Engine.Frame();
        player.gameObject.SendMessage("OnTriggerStay2D", overlap);
        Assert.Equal(9, player.sortingLayerID);
        player.transform.position = new Vector3(0, -1, 0);
        player.gameObject.SendMessage("OnTriggerStay2D", overlap);
        Assert.Equal(17, player.sortingLayerID);
    }

    [Fact]
    public void BadgePlaysOnceAControllerIsSeen()
    {
        Animator badge = Add<Animator>("badge");
        badge.gameObject.AddComponent<joyDisplay>();
        Engine.Frame();
        Assert.Null(badge.currentState);
        Engine.joysticks = new[] { "pad" };
        Engine.Frame();
        // With no joystick listed the animator has no state, and once one appears it plays active.
        Assert.Equal("active", badge.currentState);
    }

    [Fact]
    public void PointerMovesTowardTheChosenButton()
    {
        strelka pointer = Add<strelka>("pointer");
        pointer.buttons = new[] { new GameObject("0"), new GameObject("1"), new GameObject("2"), new GameObject("3") };
        pointer.buttons[1].transform.position = new Vector3(0, 3, 0);
        pointer.speed = 10;
        pointer.go2 = true;
        Engine.Frame(5);
        // go2 sends the pointer toward the second button at (0, 3), and five frames at speed 10
        // cover 1 unit.
        Assert.Equal(new Vector3(0, 1, 0), pointer.transform.position);
    }

    [Fact]
    public void LastLevelSavesTheSceneIndex()
    {
        Engine.scenesInBuild = new[] { "mainMenu", "street" };
        SceneManager.LoadScene("street");
        Engine.Frame();
        Add<saveScr>("save");
        // The load is applied on the frame, so saveScr, added afterwards, sees street at build
        // index 1.
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("lastLvl"));
    }
}
