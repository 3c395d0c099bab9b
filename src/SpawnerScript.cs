using UnityEngine;

public class SpawnerScript : MonoBehaviour
{
    /// <summary>
    /// Matches the player's clamp range of ±4.22.
    /// </summary>
    float Min_X = -4.22f;//anunciador del limmite en el x
    float Max_X = 4.22f;//Finalizador del limmite en el x 
    public GameObject frapuchino;//creador de instancia de objetos 
    public GameObject cafe;//creador de instancia de objetos para el cafe


    // Start is called before the first frame update
    void Start()
    {
        Invoke("Spawn",1f);//Funcio de invocacion de la nomina de la funcion spawn
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Spawn()//declaramos la nomina spawn
    {
        Vector3 position = transform.position;//enunciamos un vector 3 y colocamos el valor de la posicion del spawner 
        // The float overload of Random.Range returns a value in the range inclusive of both ends.
        position.x = Random.Range(Min_X,Max_X);//creamos el valor aleatorio dandole un mjnimo y un valor maximo 

        // The int overload excludes the upper bound, so this yields 0 or 1: an even split between
        // the two drinks.
        if(Random.Range(0,2)>0){//creamos un valor aleatorio 
            Instantiate(frapuchino,position,Quaternion.identity);//iNSTANCIAMOS LA VARIABLE CON LAS PROPIEDADES DEL QUATERNION.nOS PERMITE LA CREACION DE VARIOS FRAPUCHINOS EN AL MISMO TIEMPO 
            }else{//si no satisface la condicional entonces nos dirige a esta funcion
                    Instantiate(cafe,position,Quaternion.identity);//iNSTANCIAMOS LA VARIABLE CON LAS PROPIEDADES DEL QUATERNION.nOS PERMITE LA CREACION DE VARIOS CAFES EN AL MISMO TIEMPO 
        }
    
        // Each Spawn schedules the next one, forming a loop; one drink per second below 3000
        // points, then one every half second. The bands are contiguous for non-negative scores, so
        // the chain only breaks if the score is negative.
        if(ScoreManager.scoreManager.Score>=0 && ScoreManager.scoreManager.Score<3000)//hacemos una condicional para la velocidad de los objetos en pantalla indicamos dos variables una que se cumpla cuando la funcion Score este en 0 o mayor 
        {//comparando en el primer nivel 
            Invoke("Spawn",1f); //incovacion de x objetos en un segundo
        }
        if(ScoreManager.scoreManager.Score>=3000)//Indicamos que ahora tenemos puntos en el score sea este segundo nivel o mas con esta condicional 
        {//comparando en el segundo nivel 
            Invoke("Spawn",0.5f);//incovacion de x objetos en medio segundo
        }
    }
}
