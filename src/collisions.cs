using UnityEngine;
/// <summary>
/// Sits on one side of the box: a ball of the side's own colour is caught and scores, any other ends the game.
/// </summary>
public class collisions : MonoBehaviour
{
    public bool gameover;
    public gamemanager gameManager;
    public soundmanager soundManager;
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == tag)
        {
            soundManager.PlayColliderSound();
            gameManager.pointCounts();
            Destroy(collision.gameObject);
        }
        else
        {
            gameover = true;
            soundManager.gameover();
            gameManager.EndGame();
        }
    }
}
