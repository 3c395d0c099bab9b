using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Does the host's part: loads the scene, then for each line "SECONDS [KEY ...]" holds those keys
// for that long and prints the time, the player's place and the score.
if (args.Length > 0)
{
    UnityEngine.Random.InitState(int.Parse(args[0]));
}
SampleScene.Load();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    Input.Hold(words.Skip(1).Select(word => Enum.Parse<KeyCode>(word, true)).ToArray());
    for (int step = (int)Math.Round(float.Parse(words[0], CultureInfo.InvariantCulture) / Time.fixedDeltaTime); step > 0; step--)
    {
        Engine.Step();
    }
    GameObject player = GameObject.FindGameObjectsWithTag("player")[0];
    string facing = player.GetComponent<SpriteRenderer>().flipX ? "left" : "right";
    Console.WriteLine(FormattableString.Invariant(
        $"[{Time.unscaledTime:0.00}] player at ({player.transform.position.x:0.00}, {player.transform.position.y:0.00}) facing {facing}, {ScoreManager.scoreManager.score.text}"));
}
