/*
 * Spawns one random ball prefab at a time, keeps the score and compares it with a saved high score
 * when the game ends. Update launches a ball once 3.5 seconds have passed and lounchBall is set.
 * pointCounts adds a point and sets lounchBall again, so the next ball follows. In level "3" the
 * round ends at five points by loading level 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class gamemanager : MonoBehaviour
{
    public GameObject[] balls;
    private int point;
    private int highscore;
    private Text highscoreText;
    private Text pointText;
    public GameObject points;
    public GameObject highscores;
    /// <summary>
    /// This timer is never reset, so after the first 3.5 seconds each re-armed launch happens on
    /// the very next frame.
    /// </summary>
    private float time;
    public bool lounchBall = true;
    private void Start()
    {
        pointText = points.GetComponent<Text>();
        highscoreText = highscores.GetComponent<Text>();
        highscoreText.enabled = false;
        // GetInt returns 0 when no high score has been saved yet.
        highscore = PlayerPrefs.GetInt("highscore");
        Application.targetFrameRate = 60;
    }
    private void Update()
    {
        time += Time.deltaTime;

        if (Application.loadedLevelName == "3")
        {
            // At point 4 a last ball launches. Scoring it makes point 5, which stops further
            // launches and triggers the level change below.
            if(lounchBall && time > 3.5f && point <= 4)
            {
                Instantiate(balls[Random.Range(0, balls.Length )]);
                lounchBall = false;
            }         
        } else
        {
            if (lounchBall && time > 3.5f)
            {
                Instantiate(balls[Random.Range(0, balls.Length)]);
                lounchBall = false;
            }
        }
        if (Application.loadedLevelName == "3" && point == 5)
        {
            Application.LoadLevel(1);
        }
    }
    public void pointCounts()
    {
        point ++ ;
        pointText.text = point.ToString();
        lounchBall = true;
    }

    public void EndGame()
    {
        if(point > highscore)
        {
            var highscoreColor = new Color();
            
            // Only level "1" saves the new record and shows the text; in other levels the text
            // stays hidden and is only recolored.
            if(Application.loadedLevelName == "1")
            {
                PlayerPrefs.SetInt("highscore", point);
                highscoreText.enabled = true;
                highscoreText.text = "NEW HIGH SCORE: " + point;

            }
            Debug.Log("A");
            highscoreColor.r = 0.37f;
            highscoreColor.g = 0.67f;
            highscoreColor.b = 0.34f;
            highscoreColor.a = 1;
            highscoreText.color = highscoreColor;

        }
        else
        { 
            var highscoreColor = new Color();
            highscoreText.enabled = true;
            highscoreText.text = "HIGH SCORE: " + highscore;
            highscoreColor.r = 0.17f;
            highscoreColor.g = 0.65f;
            highscoreColor.b = 0.89f;
            highscoreColor.a = 1;
            highscoreText.color = highscoreColor;
        }
    }
}
