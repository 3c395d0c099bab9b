/*
 * Builds the game's one scene in code: a player on a wide ground, a spawner with two inactive
 * drink prefabs, and score and sound objects. Load only registers Build and requests the scene;
 * the next Engine.Step clears all objects and timers and then runs Build.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The scene as Unity's editor would hold it, built in code. Sound and art are placeholders.
/// </summary>
public static class SampleScene
{
    public static void Load()
    {
        // Must come first: the scene build looks the name up, and an unregistered name throws.
        SceneManager.Register("SampleScene", Build);
        SceneManager.LoadScene("SampleScene");
    }

    static void Build()
    {
        GameObject player = new GameObject("Player") { tag = "player" };
        // The boxes meet exactly: the y gap of 1 equals (1 + 1) / 2, so the first physics step
        // counts them touching and rests the player at -4 + 1 = -3.
        player.transform.position = new Vector3(0, -3, 0);
        player.AddComponent<Collider2D>().size = new Vector3(1, 1, 0);
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.sr = player.AddComponent<SpriteRenderer>();
        movement.rb = player.AddComponent<Rigidbody2D>();
        movement.rb.drag = 2;
        movement.PlayerSpeed = 4;
        movement.JumpForce = new Vector3(0, 400, 0);
        movement.GoDownVector = new Vector3(0, -100, 0);
        movement.Impulse = new Vector3(10, 0, 0);

        GameObject ground = new GameObject("Ground") { tag = "Ground" };
        ground.transform.position = new Vector3(0, -4, 0);
        ground.AddComponent<Collider2D>().size = new Vector3(20, 1, 0);
        ground.AddComponent<FloorGameOver>();

        SpawnerScript spawner = new GameObject("Spawner").AddComponent<SpawnerScript>();
        spawner.transform.position = new Vector3(0, 5, 0);
        spawner.frapuchino = Drink<FrapuchinoCollision>("Frapuchino");
        spawner.cafe = Drink<CafeCollision>("Cafe");

        ScoreManager scoreManager = new GameObject("ScoreManager").AddComponent<ScoreManager>();
        scoreManager.score = scoreManager.gameObject.AddComponent<Text>();
        scoreManager.score.text = "Score:0";

        SoundManager soundManager = new GameObject("SoundManager").AddComponent<SoundManager>();
        // The sources' object names, SoundManager and Music, head their printed lines, which the
        // tests search for.
        soundManager.audio = soundManager.gameObject.AddComponent<AudioSource>();
        soundManager.music = new GameObject("Music").AddComponent<AudioSource>();
        soundManager.FallingFrapu = new AudioClip { name = "FallingFrapu" };
    }

    /// <summary>
    /// A prefab, kept out of play; it falls slowly enough for the player to reach it.
    /// </summary>
    static GameObject Drink<T>(string tag) where T : MonoBehaviour, new()
    {
        GameObject drink = new GameObject(tag) { tag = tag };
        // While inactive, the prefab is skipped by updates, physics and tag searches; copies from
        // Instantiate start active.
        drink.SetActive(false);
        drink.AddComponent<T>();
        Collider2D collider = drink.AddComponent<Collider2D>();
        collider.size = new Vector3(0.5f, 0.5f, 0);
        collider.isTrigger = true;
        drink.AddComponent<Rigidbody2D>().gravityScale = 0.1f;
        return drink;
    }
}
