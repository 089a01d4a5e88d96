// Plays the Unity engine's part: builds each scene with the real scripts and takes the player's moves.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Names of the Text objects built in scene 1, printed in this order after each move.
    /// </summary>
    static string[] labels = { "live", "AppleScore", "BananaScore", "GuavaScore" };
    static int Active => SceneManager.GetActiveScene().buildIndex;

    public static void Main()
    {
        // shown starts at -1, which no scene has, so the first pass always builds; later passes
        // rebuild only after a script has switched scenes.
        for (var shown = -1; ; )
        {
            if (Active != shown) Build(shown = Active);
            var line = Console.ReadLine();
            if (line == null) return;
            Step(line);
        }
    }

    public static void Build(int scene)
    {
        Console.WriteLine("scene " + scene);
        if (scene == 1)
        {
            foreach (var label in labels) new GameObject(label).AddComponent<Text>();
            var fruits = new[] { "Apple", "Banana", "Guava" }.Select(tag => new GameObject(tag) { tag = tag }.AddComponent<Collider2D>().gameObject).ToArray();
            // Once out of loaded, the prototypes never fall in Step and never get Start.
            GameObject.loaded.RemoveAll(fruits.Contains);
            var spawner = new GameObject("spawner") { transform = { position = { y = 5 } } };
            spawner.AddComponent<BoxCollider2D>().bounds.size.x = 8;
            spawner.AddComponent<FruitSpawner>().fruits = fruits;
            var basket = new GameObject("basket") { transform = { position = { y = -3 } } };
            basket.AddComponent<Score>();
            basket.AddComponent<Dragable>();
            new GameObject("ground") { transform = { position = { y = -4 } } }.AddComponent<Collector>();
        }
        else if (scene == 0) new GameObject("button").AddComponent<LoadGame>();
        else new GameObject("button").AddComponent<restart>();
        // Start is sent only once every object exists, and over a copy of the list, so a Start may
        // add objects without breaking the loop.
        foreach (var gameObject in GameObject.loaded.ToList()) gameObject.SendMessage("Start");
    }

    public static void Step(string line)
    {
        // Outside scene 1 any line, even an empty one, presses the button.
        if (Active != 1)
        {
            GameObject.Find("button").SendMessage(Active == 0 ? "PlayGame" : "restartGame");
            return;
        }
        var basket = GameObject.Find("basket");
        var ground = GameObject.Find("ground");
        // A number grabs the basket at its own position and drags the mouse to that x; any other
        // line only advances time.
        if (float.TryParse(line, out var x))
        {
            Input.mousePosition = basket.transform.position;
            basket.SendMessage("OnMouseDown");
            Input.mousePosition.x = x;
            basket.SendMessage("OnMouseDrag");
        }
        var to = basket.transform.position;
        // Ten 0.1 s frames per line, cut short if a hit changes the scene.
        for (var frame = 0; frame < 10 && Active == 1; frame++)
        {
            MonoBehaviour.Advance(0.1f);
            // TakeWhile stops once another scene loads, since the remaining objects belong to the
            // scene just cleared.
            foreach (var fruit in GameObject.loaded.Where(gameObject => gameObject.tag != null && gameObject.activeSelf).ToList().TakeWhile(fruit => Active == 1))
            {
                var y = fruit.transform.position.y -= 1;
                // Each frame a fruit drops one unit; at the basket's height and within 1 unit
                // sideways it is caught (basket at x 2: 2.8 caught, 3.5 missed), and at the
                // ground's height it lands.
                var target = y == to.y && Math.Abs(fruit.transform.position.x - to.x) <= 1 ? basket : y == ground.transform.position.y ? ground : null;
                target?.SendMessage("OnTriggerEnter2D", fruit.GetComponent<Collider2D>());
            }
        }
        if (Active == 1) Console.WriteLine(string.Join(" ", labels.Select(label => label + " " + GameObject.Find(label).GetComponent<Text>().text)));
    }
}
