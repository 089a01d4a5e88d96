/*
 * Drops a random prefab from fruits at a random x across this object's box collider, then
 * schedules the next drop 1 to 2 seconds later, until a counter loads scene 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FruitSpawner : MonoBehaviour
{
    [SerializeField]
    public GameObject[] fruits;
    private BoxCollider2D col;
    private float x1;
    private float x2;
    private int i = 1;

    void Awake()
    {
        col = GetComponent<BoxCollider2D>();
        // Bounds are in world space, so x1 to x2 spans the collider's width around this
        // transform's x.
        x1 = transform.position.x - col.bounds.size.x / 2;
        x2 = transform.position.x + col.bounds.size.x / 2;
    }
    void Start()
    {
        StartCoroutine(SpawnFruit(1f));
    }
    IEnumerator SpawnFruit(float time)
    {
        // Real-time waiting ignores Time.timeScale.
        yield return new WaitForSecondsRealtime(time);
        Vector3 pos = transform.position;
        pos.x = Random.Range(x1, x2);

        Instantiate(fruits[Random.Range(0, fruits.Length)], pos, Quaternion.identity);
        i++;
        // i starts at 1, so 18 fruits spawn before scene 3 loads.
        if(i>=19)
        {
            SceneManager.LoadScene(3);
        }
        else
        {
            StartCoroutine(SpawnFruit(Random.Range(1f, 2f)));
        }
    }
}
