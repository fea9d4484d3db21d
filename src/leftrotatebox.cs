/*
 * Turns this object in 90-degree steps about the y axis when the screen is tapped: a tap on the
 * left half subtracts 90 from the target angle and a tap on the right half adds 90.
 */
using UnityEngine;
using UnityEngine.UI;
public class leftrotatebox : MonoBehaviour
{
    private float angle;
    private float degree = 45f;
    /// <summary>
    /// Starts above the 0.3 second cooldown so the first tap counts at once.
    /// </summary>
    private float timepadding = 0.5f;
    public GameObject cube1;
    public GameObject cube2;
    public GameObject cube3;
    public GameObject cube4;
    public soundmanager soundManager;


    void Start()
    {
    }

    void Update()
    {
        timepadding += Time.deltaTime;
        if (timepadding >= 0.3f && Input.GetMouseButtonDown(0))
        {
            soundManager.button();
            timepadding = 0;
            // Rotation is refused once any of the four cubes' collisions children reports
            // gameover, though the button sound still plays.
            if (!cube1.GetComponentInChildren<collisions>().gameover && !cube2.GetComponentInChildren<collisions>().gameover && !cube3.GetComponentInChildren<collisions>().gameover && !cube4.GetComponentInChildren<collisions>().gameover)
            {
                if (Input.mousePosition.x < Screen.width * 0.5f)
                {
                    degree -= 90f;
                }
                else
                {
                    degree += 90f;
                }
            }  
        }

            angle = Mathf.LerpAngle(transform.rotation.z, degree, 1 * Time.deltaTime);
            // Moves a tenth of the remaining way each frame, so the turn slows as it nears the
            // target.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, degree, 0), .1f);
            
    }
}
