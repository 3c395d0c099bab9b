using UnityEngine;

/// <summary>
/// Gives CafeScore's points when a collider tagged exactly "player" enters this trigger, then
/// removes the drink.
/// </summary>
public class CafeCollision : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "player")
        {
            ScoreManager.scoreManager.CafeScore();//Eso indica que va a ser anunciado cada vez que la funcion CafeScore se ejcute
            Destroy(gameObject); 
        }
    }
}
