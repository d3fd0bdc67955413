/*
 * Runs the example scene through Game.Frame and checks the reported line. Before each test, the
 * constructor clears the static object list and rebuilds the scene, because xUnit creates a fresh
 * instance for each test.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        GameObject.all.Clear();
        Game.Build();
    }

    [Fact]
    public void Walking()
    {
        Assert.StartsWith("player (12.0, 0.0, 12.0) turned (0.0, 0.0, 0.0) walking 1,", Game.Frame("1 1 0 0 w"));
        Assert.Contains("walking 0,", Game.Frame("0 0 0 0"));
    }

    [Fact]
    public void MouseLook()
    {
        Assert.Contains("turned (-45.0, 45.0, 0.0)", Game.Frame("0 0 9 9"));
    }

    [Fact]
    public void ThirdPersonOrbit()
    {
        Assert.Contains("follower (-3.2, 3.8, 12.0)", Game.Frame("0 1 90 9 w"));
    }

    [Fact]
    public void Highlight()
    {
        // Gives the first Selectable created, the red box at (0, 0, 5), which lies on the player's
        // starting forward line.
        var box = GameObject.FindGameObjectWithTag("Selectable");
        var materials = box.GetComponent<MaterialSwitch>();
        Assert.EndsWith("text 'A red box'", Game.Frame("0 0 0 0"));
        Assert.Same(materials.GetHighlight(), box.GetComponent<Renderer>().material);
        Game.Frame("0 0 9 0");
        Assert.EndsWith("text ''", Game.Frame("0 0 0 0"));
        Assert.Same(materials.GetDefault(), box.GetComponent<Renderer>().material);
        Assert.EndsWith("text 'A blue ball'", Game.Frame("0 0 0 9"));
        Assert.EndsWith("text ''", Game.Frame("0 0 0 0"));
    }
}
