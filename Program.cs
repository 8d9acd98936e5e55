/*
 * Runs a text-driven simulation in which each console line is one 0.02 s step, and its words are
 * the keys held and the collision tags hit. Load builds the scene: a game manager, a player with a
 * rigidbody and a camera that follows it. Load is registered as the scene loader, so every
 * LoadScene call rebuilds all three. Each step runs FixedUpdate, gravity with a floor, the
 * collisions and then Update. It then advances the clock, runs the Invoke calls now due and prints
 * the positions and both score texts.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    static PlayerMt player;
    static FollowCam cam;
    static MonoBehaviour[] scripts;

    static void Load(int buildIndex)
    {
        var gm = new GameManager();
        player = new PlayerMt { Gm = gm, score = new(), score2 = new() };
        player.rb = new Rigidbody { transform = player.transform };
        gm.mt = player;
        cam = new FollowCam { player = player.transform, offset = new(0, 2, -5) };
        cam.transform.position = cam.offset;
        scripts = new MonoBehaviour[] { gm, player, cam };
        MonoBehaviour.invoked.Clear();
    }

    /// <summary>
    /// Only non-public instance methods are found, and a name that matches none is skipped silently
    /// by the null-conditional.
    /// </summary>
    static void Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(target, args);

    static void Main()
    {
        SceneManager.loader = Load;
        SceneManager.LoadScene(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Saving the previous set first makes GetKeyDown true only on the first line that
            // names a key.
            Input.heldBefore = Input.held;
            Input.held = new(words);
            foreach (var script in scripts.Where(s => s.enabled))
                Call(script, "FixedUpdate");
            var rb = player.rb;
            rb.AddForce(0, -9.81f, 0);
            var p = rb.transform.position + rb.velocity * Time.deltaTime;
            // The floor exists only for |x| <= 5. For example, y 0.01 moving at -1 per second
            // lands at -0.01, which is clamped to 0 with the fall stopped, while beyond x 5 the
            // player keeps falling.
            if (p.y < 0 && Math.Abs(p.x) <= 5)
            {
                p.y = 0;
                rb.velocity.y = 0;
            }
            rb.transform.position = p;
            // Each matching word sends one OnCollisionEnter, always in this fixed tag order.
            foreach (var tag in new[] { "obstacle", "midle", "fin" }.Where(words.Contains))
                Call(player, "OnCollisionEnter", new Collision { collider = new Collider { tag = tag } });
            foreach (var script in scripts.Where(s => s.enabled))
                Call(script, "Update");
            Time.time += Time.deltaTime;
            // A restart clears the list: the old scene's calls are dropped.
            foreach (var call in MonoBehaviour.invoked.ToArray())
                if (call.time <= Time.time && MonoBehaviour.invoked.Remove(call))
                    Call(call.target, call.methodName);
            Console.WriteLine($"{player.transform.position} {cam.transform.position} {player.score.text} {player.score2.text}");
        }
    }
}
