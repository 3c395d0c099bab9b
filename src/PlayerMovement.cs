using UnityEngine;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    public float PlayerSpeed;//Declaración de la variable del tipo float indicando la velocidad del jugador
    public SpriteRenderer sr;//indicamos que con sr es un renderizador de sprites
    public Rigidbody2D rb;//indicamos que con la variable rb es un tipo rigidbody para indicar la propiedades fisicas
    public bool CanJump;//Nos permite poder saltar variable booleano 
    public Text score;//Permite anunciar las puntuaciones
    public Vector3 JumpForce;//Declaración de la fuerza de salto con indicador Vector 3
    public Vector3 GoDownVector;//declaración de la fuerza del vector 3 para que el player baje 
    public Vector3 Impulse;//Declaramos impulso

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Order matters: Limits runs after Move and Jumping so the clamp acts on the position they
    /// produce this step.
    /// </summary>
    private void FixedUpdate()
    {
        Move();//Declaramos la nominacion de Funcion para el desplazamiento
        Jumping();//Declaramos la nominacion de Funcion para el salto
        Limits();//declaramos la nomizacion de la funcion Limits personalizada
        GoDown();//Declaramos la nomizaion de la funcion hacia abajo
    }

    private void Move()//Desplazamiento
    { 
        // Position is moved directly instead of through velocity, so the horizontal speed is exact
        // and independent of mass.
        Vector3 position = transform.position;//Creamos un vector 3 indicando El valor de su posicion 
        if (Input.GetAxisRaw("Horizontal") > 0)//Desplazamiento hacia la derecha
        {
            position.x += PlayerSpeed * Time.deltaTime;//Declaramos una velocidad de desplazamiento con el tiempo de velocidad
            sr.flipX = false;//No volteamos el sprite en X para que el personaje mire a la derecha
        }
        // Holding K on top of a direction adds a dash impulse scaled by frame time, pushing the
        // body beyond the plain walking speed.
        if (Input.GetAxisRaw("Horizontal") > 0 && Input.GetKey(KeyCode.K))//reforzamos la velocidad con la funcion GetKey y la tecla K 
        {
            rb.AddForce(Impulse * Time.deltaTime, ForceMode2D.Impulse);//Declaramos que se utilice una fuerza de 2d y con el impulso de la misma multiplicandolas con el tiempo del juego
        }
        if (Input.GetAxisRaw("Horizontal") < 0)//Desplazamiento hacia la izquierda 
        {
            position.x -= PlayerSpeed * Time.deltaTime;//Declaramos una velocidad de desplazamiento con el tiempo de velocidad
            sr.flipX = true;//Volteamos el sprite en X para apuntar a la izquierda
        }
        if (Input.GetAxisRaw("Horizontal") < 0 && Input.GetKey(KeyCode.K))//reforzamos la velocidad con la funcion GetKey y la tecla K
        {
            rb.AddForce(-Impulse * Time.deltaTime, ForceMode2D.Impulse);//Declaramos que se utilice una fuerza de 2d y con el impulso de la misma multiplicandolas con el tiempo del juego
        }
        transform.position = position;//Asignamos la nueva posicion al transform
    }

    /// <summary>
    /// Only a collision tagged "Ground" re-arms the jump, so landing on anything else leaves
    /// CanJump false.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        //Nos Indica que cuando se indica con los tag de unity que estamos colisionando con el tag de suelo o ground para indicar 
        if (collision.collider.tag == "Ground")
        {//Al tocar el suelo se permite volver a saltar
            CanJump = true;
        }
    }

    private void GoDown()
    {
        // Holding S keeps adding the downward impulse every physics step, speeding the dive.
        if (Input.GetKey(KeyCode.S))//Declaramos que reconozca la tecla S de Unity para indicar la bajada 
        {
            rb.AddForce(GoDownVector * Time.deltaTime,ForceMode2D.Impulse);//Declaramos la publsio o fuerza de la caida con la velocidad del juego 
        }
    }

    //Salto del player
    private void Jumping()
    {
        // GetKey repeats while held, but CanJump is cleared after one push, so one jump happens
        // per landing.
        if (CanJump && Input.GetKey("space"))//Condicional que indica que si puede saltar y se oprime la tecla de espacio con la funcionalidad de GetKey, de unity 
        { //Entonces
            rb.AddForce(JumpForce * Time.deltaTime, ForceMode2D.Impulse);//Se da la funcion o funcionalidad de que se aplique la fuerza del salto con el impulso y el tiempo del juego 
            CanJump = false;//Con la variable can jump como falsa se impide volver a saltar hasta tocar el suelo
        }
    }

    //Limites del juego de lado a lado
    private void Limits()
    {   
        // Clamps x to the same ±4.22 range the spawner uses, so every drink spawns within reach.
        Vector3 position = transform.position;//Se trata un vector 3 indicando a la variable position el valor de la posicion la palabra tranform nos dice que podemos transformar el vector y que este tenga ciertas propiedades como las que queremos asignarle en este caso una posicion 
       
        if(transform.position.x> 4.22f)//Indicando con transform.position.x que estamos comparando la posicion deseada para limitar el movimnieto de la camara con el numero 4.22f asignado como el valor de la camara
        {
            position.x = 4.22f;//Declarando la posicion en x igualada al mismo valor para dar el limite 
            transform.position = position;//Lo indicamos con tranform position
        }
        if(transform.position.x < -4.22f)//Indicando con transform.position.x que estamos comparando la posicion deseada para limitar el movimnieto de la camara con el numero -4.22f asignado como el valor de la camara
        {
            position.x = -4.22f;//Declarando la posicion en x igualada al mismo valor para dar el limite
            transform.position = position;//Lo indicamos con tranform position
        }
    }
}
