/*
 * Drives the scene through fixed 0.02-second steps and checks walking, dashing, jumping, diving,
 * catching, spawning and the round's end. Every test starts from a fresh scene and seed 3, so
 * drink positions repeat. Run holds its keys, which stay held until the next Hold, and steps
 * round(seconds / 0.02) times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, through the scene that example/ builds. The engine's state is static, so the
/// tests stay in this one class, which xunit runs one test at a time.
/// </summary>
public class GameTests
{
    readonly StringWriter screen = new StringWriter();

    public GameTests()
    {
        // Redirected before the first load, so the scene's printed lines, such as sounds and
        // score, can be searched.
        Console.SetOut(screen);
        UnityEngine.Random.InitState(3);
        Reload();
    }

    static void Reload()
    {
        // Load only requests the scene; this one step builds it during its first flush, so Player
        // exists afterwards.
        SampleScene.Load();
        Run(0.02f);
    }

    static void Run(float seconds, params KeyCode[] keys)
    {
        Input.Hold(keys);
        for (int step = (int)Math.Round(seconds / Time.fixedDeltaTime); step > 0; step--)
        {
            Engine.Step();
        }
    }

    static GameObject Player => GameObject.FindGameObjectsWithTag("player")[0];

    static float X => Player.transform.position.x;

    static float Y => Player.transform.position.y;

    static GameObject[] Drinks()
    {
        // Only active objects are found, so the inactive prefabs are never counted.
        return GameObject.FindGameObjectsWithTag("Frapuchino").Concat(GameObject.FindGameObjectsWithTag("Cafe")).ToArray();
    }

    [Fact]
    public void WalkingFlipsTheSpriteAndStopsAtTheEdges()
    {
        Run(2.5f, KeyCode.D);
        Assert.Equal(4.22f, X);
        Assert.False(Player.GetComponent<SpriteRenderer>().flipX);
        Run(2.5f, KeyCode.A);
        Assert.Equal(-4.22f, X);
        Assert.True(Player.GetComponent<SpriteRenderer>().flipX);
    }

    static float XAfterHalfASecond(params KeyCode[] keys)
    {
        Reload();
        Run(0.5f, keys);
        return X;
    }

    [Fact]
    public void DashingWithKGoesFartherThanWalking()
    {
        Assert.True(XAfterHalfASecond(KeyCode.D, KeyCode.K) > XAfterHalfASecond(KeyCode.D));
        Assert.True(XAfterHalfASecond(KeyCode.A, KeyCode.K) < XAfterHalfASecond(KeyCode.A));
    }

    [Fact]
    public void HoldingSpaceJumpsOncePerLandingOnTheGround()
    {
        float ground = Y;
        float previous = Y;
        bool rising = false;
        int jumps = 0;
        Input.Hold(KeyCode.Space);
        for (int step = 0; step < 150; step++)
        {
            Engine.Step();
            // The first rise after falling or resting counts as one jump, and it must start from
            // the resting height.
            if (Y > previous && !rising)
            {
                Assert.Equal(ground, previous);
                jumps++;
            }
            rising = Y > previous;
            previous = Y;
        }
        Assert.True(jumps > 1);
    }

    static int StepsToLandAfterAJump(params KeyCode[] keys)
    {
        Reload();
        Run(0.1f, KeyCode.Space);
        Input.Hold(keys);
        int steps = 0;
        // Counts steps until the player is back at -3, where resting puts it exactly; the cap ends
        // a run that never lands.
        for (float ground = -3; Y > ground && steps < 500; steps++)
        {
            Engine.Step();
        }
        return steps;
    }

    [Fact]
    public void HoldingSDivesDownSooner()
    {
        Assert.True(StepsToLandAfterAJump(KeyCode.S) < StepsToLandAfterAJump());
    }

    [Fact]
    public void CatchingADrinkScoresItAndRemovesIt()
    {
        Dictionary<string, float> points = new Dictionary<string, float> { ["Frapuchino"] = 150, ["Cafe"] = 100 };
        HashSet<string> caught = new HashSet<string>();
        float score = 0;
        for (int second = 0; second < 4; second++)
        {
            Run(1);
            foreach (GameObject drink in Drinks())
            {
                // 0.6 above the player is within the half heights 0.5 + 0.25, and the drink's box
                // is a trigger, so the next step reports a new trigger contact to both objects.
                drink.transform.position = Player.transform.position + new Vector3(0, 0.6f, 0);
                Engine.Step();
                score += points[drink.tag];
                Assert.Equal(score, ScoreManager.scoreManager.Score);
                Assert.Equal("Score:" + score, ScoreManager.scoreManager.score.text);
                // A destroyed object leaves at the end of the step that destroyed it.
                Assert.DoesNotContain(drink, Drinks());
                caught.Add(drink.tag);
            }
        }
        Assert.Equal(points.Keys.ToHashSet(), caught);
    }

    [Fact]
    public void ADrinkAppearsEachSecondWithinReachAndEachHalfSecondFrom3000()
    {
        for (int second = 1; second <= 3; second++)
        {
            Run(1);
            AssertDrinksWithinReach(second);
        }
        Reload();
        ScoreManager.scoreManager.Score = 3000;
        Run(3);
        AssertDrinksWithinReach(5);
    }

    static void AssertDrinksWithinReach(int count)
    {
        Assert.Equal(count, Drinks().Length);
        Assert.All(Drinks(), drink => Assert.InRange(drink.transform.position.x, -4.22f, 4.22f));
    }

    [Fact]
    public void ADrinkOnTheGroundEndsTheRoundAndTheSceneReloadsTwoSecondsLater()
    {
        ScoreManager.scoreManager.Score = 250;
        Run(1);
        // At y -3.3 the drink is 0.7 above the ground's centre, within 0.5 + 0.25, while x 3 keeps
        // it clear of the player at 0.
        Drinks()[0].transform.position = new Vector3(3, -3.3f, 0);
        Run(0.02f);
        // With timeScale 0, game time and physics stand still, so only real-time timers can still
        // come due.
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("Music stops", screen.ToString());
        Assert.Contains("SoundManager plays FallingFrapu", screen.ToString());
        // 1.92 seconds after the landing the reload has not come; 0.2 more passes the two-second
        // mark.
        Run(1.9f);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(250, ScoreManager.scoreManager.Score);
        Run(0.2f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, ScoreManager.scoreManager.Score);
        Assert.Equal("Score:0", ScoreManager.scoreManager.score.text);
    }
}
