using UnityEngine;

/// <summary>
/// Awards FrapuScore's points on touching the "player" tag; the drink is destroyed so it can't
/// score twice.
/// </summary>
public class FrapuchinoCollision : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D target)
    {
        //Esta funcion indica que el objeto se colisiona
        if (target.tag == "player")
        {
            ScoreManager.scoreManager.FrapuScore();//Le indicamos que anuncie las puntaciones 
            Destroy(gameObject);//Indicamos que se destruya los objetos
        }      
    }
}
