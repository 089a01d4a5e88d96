/*
 * Counts down a shown value from 5 each time a fruit enters this trigger, and loads scene 2 on the
 * next entry once it has reached 1.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class Collector : MonoBehaviour
{
    int count = 5;
    Text live;
    void Awake()
    {
        live = GameObject.Find("live").GetComponent<Text>();
        live.text = count.ToString(); 
    }

    void OnTriggerEnter2D(Collider2D Target)
    {
        // Once count is 1, any collider that enters loads scene 2, even one without a fruit tag.
        if(count>1)
        {
            if(Target.tag=="Banana" || Target.tag=="Apple" || Target.tag=="Guava")
            {
               count=count-1;
               live.text = count.ToString();
            }
        }
        else
        {
            SceneManager.LoadScene(2);
        }
    }
    
}
