/*
 * Drives carPlayer through a chase laid by hand in LayChase. Frames move the car and its carPos,
 * and SendMessage calls reach its other methods by name: stopping, the push button, dialog lines,
 * doors, the enemy and the restart.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CarTests : Host
{
    carPlayer car;

    /// <summary>
    /// The lines get triggerAgree, so only a trigger, not a click, advances them.
    /// </summary>
    void LayChase()
    {
        LayDialogHost();
        car = Add<carPlayer>("car");
        car.gameObject.AddComponent<Rigidbody2D>();
        car.gameObject.AddComponent<Animator>();
        car.speed = 2;
        car.game = true;
        car.carPos = Add<Rigidbody2D>("carPos");
        car.carPos.transform.position = new Vector3(0, -1, 0);
        car.button = Hidden("button");
        car.button.AddComponent<Animator>();
        car.door1 = Add<Animator>("door 1");
        car.door2 = Add<Animator>("door 2");
        car.door3 = Add<Animator>("door 3");
        car.text = new ffff[2];
        for (int i = 0; i < car.text.Length; i++)
        {
            ffff line = Add<UnityEngine.UI.Text>("Text (" + i + ")").gameObject.AddComponent<ffff>();
            line.triggerAgree = true;
        }
        car.enemy = Add<enemyCar>("enemy");
        car.enemy.speed = 10;
        car.enemy.pilot = new GameObject("pilot");
        car.enemy.posGo = new GameObject("enemy goal").transform;
        car.enemy.posGo.position = new Vector3(3, 2, 0);
    }

    [Fact]
    public void CarDrivesStopsAndPressesPushIt()
    {
        LayChase();
        Engine.Run(1f);
        // At speed 2, fifty frames of 0.02 s carry the car from x 0 to about 2, and carPos stays
        // level with it.
        Assert.Equal(2f, car.transform.position.x, 0.1f);
        Assert.Equal(car.transform.position.x, car.carPos.transform.position.x);
        car.stay = true;
        Engine.Frame();
        float x = car.transform.position.x;
        Engine.Frame(5);
        Assert.Equal(x, car.transform.position.x);
        car.gameObject.SendMessage("stayEnd");
        Assert.True(car.button.active);
        // With no joystick listed the button plays "prss"; the second test lists one and gets
        // "pressA".
        Assert.Equal("prss", car.button.GetComponent<Animator>().currentState);
        Engine.Frame();
        float speed = car.carPos.velocity.x;
        Engine.Frame();
        // carPos loses speed every frame, and one press of W puts back about 0.5 over the reading
        // taken two frames before.
        Assert.True(car.carPos.velocity.x < speed);
        Engine.Press(KeyCode.W);
        Engine.Frame();
        Assert.Equal(speed + 0.5f, car.carPos.velocity.x, 0.01f);
        car.lose = true;
        Engine.Frame();
        Assert.Equal(new Vector2(0, 0), car.carPos.velocity);
        Assert.Equal(new Vector2(0, 0), car.GetComponent<Rigidbody2D>().velocity);
        Assert.False(car.button.active);
    }

    [Fact]
    public void ChaseEventsTriggerLinesDoorsTheEnemyAndRestart()
    {
        // Loading "chase" first gives restart an active scene name to reload.
        SceneManager.LoadScene("chase");
        Engine.Frame();
        LayChase();
        Engine.joysticks = new[] { "pad" };
        Engine.Frame();
        car.gameObject.SendMessage("stayEnd");
        Assert.Equal("pressA", car.button.GetComponent<Animator>().currentState);
        car.text[1].gameObject.SetActive(false);
        car.gameObject.SendMessage("say");
        Assert.True(car.text[0].trigger);
        // text[1] was deactivated, so say triggers only the active line.
        Assert.False(car.text[1].trigger);
        car.gameObject.SendMessage("openDoor");
        Assert.Equal("open", car.door3.currentState);
        car.gameObject.SendMessage("close");
        Assert.Equal("close", car.door1.currentState);
        car.gameObject.SendMessage("enemyGo");
        Engine.Run(1f);
        Assert.False(car.enemy.pilot.active);
        Assert.Equal(car.enemy.posGo.position, car.enemy.transform.position);
        car.gameObject.SendMessage("restart");
        Engine.Frame();
        Assert.Equal("chase", SceneManager.GetActiveScene().name);
        // The car was erased with the old scene, so it now compares equal to null.
        Assert.True(car == null);
    }
}
