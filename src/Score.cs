/*
 * Counts apples, bananas and guavas that enter this trigger, shows each count in its UI text, and
 * hides the fruit. Any other tag is ignored. sum adds the fruit's new count rather than 1, and
 * once it is past 15, the next entry loads scene 3.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class Score : MonoBehaviour
{
    Text AppleScore;
    Text BananaScore;
    Text GuavaScore;
    int sum;
    int AS;
    int BS;
    int GS;

    void Awake()
    {
        AppleScore = GameObject.Find("AppleScore").GetComponent<Text>();
        BananaScore = GameObject.Find("BananaScore").GetComponent<Text>();
        GuavaScore = GameObject.Find("GuavaScore").GetComponent<Text>();

        AppleScore.text = "0";
        BananaScore.text = "0";
        GuavaScore.text = "0";
    }

    void OnTriggerEnter2D(Collider2D Target)    // Fruits trigger place
    {
        // The check runs before adding, so sum can go past 15, and the scene changes only on a
        // later entry.
        if(sum <= 15)
        {
            if(Target.tag == "Apple")
            {   
                AS = AS+1;
                AppleScore.text = AS.ToString();
                // For example, three apples add 1, 2 and 3, so sum becomes 6.
                sum = sum + AS;
                Target.gameObject.SetActive(false);
            }

            else if(Target.tag == "Banana")
            {
                BS = BS+1;
                BananaScore.text = BS.ToString();
                sum = sum + BS;
                Target.gameObject.SetActive(false);
            }

            else if(Target.tag == "Guava")
            {
                GS = GS+1;
                GuavaScore.text = GS.ToString();
                sum = sum + GS;
                Target.gameObject.SetActive(false);
            }
        }
        else
        {
            SceneManager.LoadScene(3);
            Debug.Log(sum);
        }
    }
}
