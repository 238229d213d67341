/*
 * Builds a rain-catching scene and runs it from the command line. Load first makes the drop and
 * splash templates and clears them out of the scene, so they remain only as references, and then
 * adds the live objects. Main plays one second per argument and logs the player's position and the
 * score text.
 */
using TMPro;
using UnityEngine;

public class RainScene
{
    public static void Load()
    {
        GameObject splash = new("Rain Splash");
        splash.AddComponent<DestroyIn1seconds>();
        GameObject drop = new("Rain Drop");
        drop.AddComponent<Rigidbody2D>().velocity = new(0, -5, 0);
        drop.AddComponent<RainScript>().rainSplashEffect = splash;
        // Every new GameObject joins the scene, so clearing here keeps the templates from being
        // updated, moved or found by name.
        GameObject.scene.Clear();

        new GameObject("Game Manager").AddComponent<ScoreScript>();
        GameObject spawn = new("Rain Spawn");
        spawn.transform.position = new(4, 5, 0);
        spawn.AddComponent<RainSpawn>().rainDrop = drop;
        GameObject ground = new("Ground") { tag = "Ground" };
        ground.transform.position = new(0, -4.5f, 0);
        ground.AddComponent<Collider2D>().size = new(20, 1, 0);
        GameObject player = new("Player") { tag = "Player" };
        player.transform.position = new(0, -3.5f, 0);
        player.AddComponent<Collider2D>().size = new(1, 1, 0);
        PlayerMovementScript movement = player.AddComponent<PlayerMovementScript>();
        movement.playerRB = player.AddComponent<Rigidbody2D>();
        movement.boundaryIndicator = new("Boundary");
        movement.boundaryIndicator.transform.position = new(4, 0, 0);
        movement.movementParticles = new("Movement Particles");
        GameObject scoreText = new("Score Text");
        scoreText.AddComponent<TMP_Text>();
        scoreText.AddComponent<ScoreTextScript>();
    }

    public static void Main(string[] args)
    {
        Load();
        // Each argument, such as "-1", sets the axis for 50 frames of 0.02 s, and float.Parse
        // throws on text that isn't a number.
        foreach (string axis in args)
        {
            Input.axes["Horizontal"] = float.Parse(axis);
            PlayerLoop.Run(1);
            Debug.Log($"Player at {GameObject.Find("Player").transform.position.x:0.00}, {GameObject.Find("Score Text").GetComponent<TMP_Text>().text}");
        }
    }
}
