using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    static int Active => SceneManager.GetActiveScene().buildIndex;
    /// <summary>
    /// Any tagged object counts, including those Hit makes, because the prototypes are already out
    /// of loaded.
    /// </summary>
    static GameObject[] Fruits() => GameObject.loaded.Where(gameObject => gameObject.tag != null).ToArray();
    static string Label(string name) => GameObject.Find(name).GetComponent<Text>().text;

    static void Load(int scene)
    {
        SceneManager.LoadScene(scene);
        Program.Build(scene);
    }

    /// <summary>
    /// Each tag gets a new object, so "Rock" stands for a tag that no fruit carries.
    /// </summary>
    static void Hit(string target, params string[] tags)
    {
        foreach (var tag in tags) GameObject.Find(target).SendMessage("OnTriggerEnter2D", new GameObject(tag) { tag = tag }.AddComponent<Collider2D>());
    }

    [Fact]
    public void PlayAndRestartLoadTheGame()
    {
        foreach (var scene in new[] { 0, 2, 3 })
        {
            Load(scene);
            Program.Step("");
            Assert.Equal(1, Active);
        }
    }

    [Fact]
    public void SpawnerDropsEighteenFruitsOneAtATimeWithinItsWidth()
    {
        Load(1);
        MonoBehaviour.Advance(0.75f);
        Assert.Empty(Fruits());
        var count = 0;
        // Counts are read before each advance, and loading scene 3 clears loaded, so count keeps
        // the last tally seen in scene 1.
        for (var step = 0; step < 200 && Active == 1; step++, MonoBehaviour.Advance(0.25f))
        {
            var fruits = Fruits();
            Assert.InRange(fruits.Length, count, count + 1);
            Assert.All(fruits, fruit => Assert.InRange(fruit.transform.position.x, -4, 4));
            count = fruits.Length;
        }
        Assert.Equal(17, count);
        Assert.Equal(3, Active);
    }

    [Fact]
    public void BasketCountsEachKindUntilTheTallyPassesFifteen()
    {
        Load(1);
        // Rock scores nothing and stays active, while the four fruits are counted and deactivated.
        Hit("basket", "Apple", "Banana", "Guava", "Banana", "Rock");
        Assert.Equal(new[] { "1", "2", "1" }, new[] { "AppleScore", "BananaScore", "GuavaScore" }.Select(Label));
        Assert.Single(Fruits(), fruit => fruit.activeSelf);
        Hit("basket", "Apple", "Apple", "Apple", "Apple");
        Assert.Equal(1, Active);
        Hit("basket", "Rock");
        Assert.Equal(3, Active);
    }

    [Fact]
    public void GroundTakesALifeForEachFruitMissedAndEndsAtTheLast()
    {
        Load(1);
        Hit("ground", "Rock");
        Assert.Equal("5", Label("live"));
        // Each fruit costs one life, taking 5 down to 1.
        Hit("ground", "Apple", "Banana", "Guava", "Apple");
        Assert.Equal("1", Label("live"));
        // At one life, even a Rock on the ground ends the game.
        Hit("ground", "Rock");
        Assert.Equal(2, Active);
    }

    [Fact]
    public void DragMovesTheBasketKeepingWhereItWasGrabbed()
    {
        Load(1);
        var basket = GameObject.Find("basket");
        // The grab is 0.5 right of the basket's x 0, so dragging to 2.5 sets x to 2, while y
        // follows the mouse in full.
        Input.mousePosition = new Vector3(0.5f, -3, 0);
        basket.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(2.5f, -1, 0);
        basket.SendMessage("OnMouseDrag");
        Assert.Equal(new Vector3(2, -1, 0), basket.transform.position);
        Assert.Equal(basket.transform.position, basket.GetComponent<Dragable>().Ultimapos);
    }
}
