/*
 * Manager for level Nv4. It spawns question windows one at a time and, when all have been
 * answered, picks the next cutscene from the number of correct answers alone. JanelaNv4 windows
 * advance indicePrefabs, somaCorretas and instanciarProxima.
 */
using UnityEngine;
using System.Collections;

public class Nv4 : MonoBehaviour 
{
	public Transform[] prefabs;
	public float tempo;
	public float tempoDeEspera;
	public bool instanciarProxima;
	public int indicePrefabs;
	public int somaHerbivoros;
	public int somaCarnivoros;
    public int somaCorretas;
    public GameObject player;

    void Start () 
		{
			instanciarProxima = true;

		}
	
	// Update is called once per frame
	void Update ()
    {
			// After the last answer, four or more correct answers load CutScene_4_5 and three or
			// fewer load CutScene_5. The diet tallies are not consulted.
			if (instanciarProxima == true && indicePrefabs != prefabs.Length)
			{
				//Instanciar a proxima Pergunta
				Instantiate (prefabs [indicePrefabs], transform.position, transform.rotation); 
				instanciarProxima = false;
		}
		else if (somaCorretas >= 4 && indicePrefabs == prefabs.Length)
		{
                Application.LoadLevel("CutScene_4_5");
        }
        else if (somaCorretas < 4 && indicePrefabs == prefabs.Length)
        {
            Application.LoadLevel("CutScene_5");
        }
    }
	IEnumerator Esperar()
	{
			yield return new WaitForSeconds(2);

	}
}
