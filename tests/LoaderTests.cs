/*
 * Checks that a click on MouseUpSceneLoader or on Toch switches the active scene, reading each
 * load after one engine frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LoaderTests : Host
{
    [Fact]
    public void ClickLoadsTheScene()
    {
        Add<MouseUpSceneLoader>("loader").gameObject.SendMessage("OnMouseUp");
        Engine.Frame();
        Assert.Equal("New Scene", SceneManager.GetActiveScene().name);
        Add<Toch>("toch").gameObject.SendMessage("OnMouseUp");
        Engine.Frame();
        Assert.Equal("New Scene 4", SceneManager.GetActiveScene().name);
    }
}
