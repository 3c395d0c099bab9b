using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FloorGameOver : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 1;//indica que el tiempo en el juego funciona 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Frapuchino" || collision.tag == "Cafe")
        {
            // Pausing stops physics and spawning; the restart wait uses real time so it still
            // finishes at time scale zero.
            Time.timeScale = 0;//Indica que el tiempo del juego se detiene
            SoundManager.instance.StopMusic();//Nos dirige a la funcion StopMusic para detenerla musica
            SoundManager.instance.PlayFallingFrapu();//Nos dirige al sonido cuando el frapucchino cae
            StartCoroutine(RestartGame());//Esta rutna la nomina RestarGame trabaja espesificamente con la pertinencia del reinicio 
        }
    }
    /// <summary>
    /// Reloading the scene resets the score, and FloorGameOver.Start sets the time scale back to 1.
    /// </summary>
    IEnumerator RestartGame()
    {
        yield return new WaitForSecondsRealtime(2f);//Nos da un espera indicada 
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);//Indicamos que deseamos volver a cargar la escena actual
    }
}
