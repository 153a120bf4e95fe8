/*
 * Clicking spawns the pause-menu prefab at this object's position and rotation, but only once
 * tempoPressionado seconds have passed since the previous click.
 */
using UnityEngine;

public class BotaoSair : MonoBehaviour 
{
    public float tempo = 0.0f;
    public float tempoPressionado = 3.0f;

    public Transform prefabMenuPause;

	void Update () 
    {
        tempo += Time.deltaTime;
	}

    public void OnMouseDown()
    {
        print("Pressionado");
        if (tempo >= tempoPressionado)
        {
            Instantiate(prefabMenuPause, transform.position, transform.rotation);
        }
        // Resets even on rejected clicks, so repeated quick clicks keep delaying the spawn.
        tempo = 0.0f;
    }
}
