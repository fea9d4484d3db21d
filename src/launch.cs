/*
 * Spawns a random ball prefab every two seconds, restarting the timer after each spawn.
 */
using UnityEngine;
public class launch : MonoBehaviour
{
    public GameObject[] balls;
    private float time;
    private void Update()
    {
        time += Time.deltaTime;
        if (time > 2)
        {
            Instantiate(balls[Random.Range(0, balls.Length)] );
            time = 0;
        }
    }
}
