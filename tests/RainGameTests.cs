/*
 * Checks catching, splashing, spawning and player movement by running the scene for set times and
 * reading objects back by name. The constructor reloads the scene for each test, but static values
 * such as Time.time, running coroutines, ScoreScript.Score and Input.axes carry over between
 * tests.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.GameObject;

public class RainGameTests
{
    public RainGameTests() => RainScene.Load();

    [Fact]
    public void Catch()
    {
        ScoreScript.Score = 5;
        Find("Rain Spawn").GetComponent<RainSpawn>().SpawnRain(new(0, -2, 0), 1, 2);
        PlayerLoop.Run(0.5f);
        Assert.Equal("Drops: 1", Find("Score Text").GetComponent<TMPro.TMP_Text>().text);
        Assert.Null(Find("Rain Drop"));
    }

    [Fact]
    public void Splash()
    {
        Find("Rain Spawn").GetComponent<RainSpawn>().SpawnRain(new(3, -4, 0), 1, 2);
        PlayerLoop.Run(1.42f);
        Assert.NotNull(Find("Rain Splash"));
        Assert.Equal(0, ScoreScript.Score);
        PlayerLoop.Run(0.2f);
        Assert.Null(Find("Rain Splash"));
    }

    [Fact]
    public void Spawn()
    {
        // 0.98 s is 49 frames with no drop yet, and 1.02 s more, 100 frames in all, must bring
        // one.
        PlayerLoop.Run(0.98f);
        Assert.Null(Find("Rain Drop"));
        PlayerLoop.Run(1.02f);
        Assert.InRange(Find("Rain Drop").transform.position.x, -4, 4);
    }

    [Fact]
    public void MoveAndBoundary()
    {
        Input.axes["Horizontal"] = -1;
        PlayerLoop.Run(2);
        GameObject particles = Find("Movement Particles");
        Assert.InRange(Find("Player").transform.position.x, -4.01f, -3.98f);
        Assert.True(particles.activeSelf);
        Assert.Equal(180, particles.transform.rotation.eulerAngles.y);
        // Resetting the static axis also keeps it from moving the player in later tests.
        Input.axes["Horizontal"] = 0;
        PlayerLoop.Run(0.02f);
        Assert.False(particles.activeSelf);
    }
}
