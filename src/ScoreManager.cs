using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static singleton assigned in Start; drink collisions before that would find it null.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    public Text score;//Anunciador del texto de puntuacion
    public static ScoreManager scoreManager;//Nomina del manager de scores 
    public float Score;//nomina de Score 

    // Start is called before the first frame update
    void Start()
    {
        scoreManager = this;
    }

    /// <summary>
    /// A frapuccino scores 150 and a coffee 100, e.g. two of each gives 500.
    /// </summary>
    public void FrapuScore()
    {
        Score = Score + 150;//Suma cuando tocas un frapuccino 
        score.text = "Score:" + Score;//activa esta funcion cuando toma un frapuchino
    }

    public void CafeScore()
    {
        Score = Score + 100;//Suma cuando tocas un cafe 
        score.text = "Score:" + Score;//activa esta funcion cuando toma un cafe 
    }
}
