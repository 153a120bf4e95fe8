/*
 * Eases the object toward the public target proximo every frame. Awake sets the target to the
 * starting position, so nothing moves until the target changes, and PararBackground freezes the
 * object where it is.
 */
using UnityEngine;

public class MoveBackground : MonoBehaviour
{
    public bool ativado;
    public Vector3 proximo;
    public float velocidade;

	void Awake () 
	{
        proximo = transform.position;


    }
	
	// Update is called once per frame
	void Update ()
	{
        // Each frame covers deltaTime * velocidade of the remaining gap, so at 60 fps with speed 6
        // about a tenth of the distance closes per frame.
        transform.position = Vector3.Lerp(transform.position, proximo, Time.deltaTime * velocidade);
       
    }

    public void PararBackground()
    {
        proximo = transform.position;
    }
    
}
