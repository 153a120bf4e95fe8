/*
 * Runs the opening questionnaire. It spawns question prefabs one at a time and, when all have been
 * answered, saves the player's diet in PlayerPrefs under "Nivel" and loads Nv1. JanelaInicio
 * windows advance indicePrefabs, the tallies and instanciarProxima; Update only spawns windows and
 * clears the flag.
 */
using UnityEngine;
using System.Collections;

public class Inicio : MonoBehaviour 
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
			if (instanciarProxima == true && indicePrefabs != prefabs.Length)
			{
				//Instanciar a proxima Pergunta
				Instantiate (prefabs [indicePrefabs], transform.position, transform.rotation); 
				instanciarProxima = false;


			}
			else if (somaHerbivoros > somaCarnivoros && indicePrefabs == prefabs.Length)
			{
            // The saved code is 0 when herbivore answers outnumber carnivore ones, 1 for the
            // reverse and 2 for a nonzero tie. A 4 to 1 tally saves 0, while 0 to 0 saves nothing
            // and loads no scene.
            PlayerPrefs.SetInt("Nivel", 0);
            print("Herbivoro");
				Application.LoadLevel("Nv1");
			}
			else if (somaCarnivoros> somaHerbivoros && indicePrefabs == prefabs.Length)
			{
            print("Carnívoro");
            PlayerPrefs.SetInt("Nivel", 1);
				Application.LoadLevel("Nv1");
			}
			else if (somaHerbivoros == somaCarnivoros && somaCarnivoros != 0 && indicePrefabs == prefabs.Length)
			{
			print("Onivoros");
			PlayerPrefs.SetInt("Nivel", 2);
				Application.LoadLevel("Nv1");
			}

		}

	IEnumerator Esperar()
	{
			yield return new WaitForSeconds(2);

	}
}
