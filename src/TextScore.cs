using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a score Text reference; this class doesn't update it itself.
/// </summary>
public class TextScore : MonoBehaviour
{

    public Text score;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
