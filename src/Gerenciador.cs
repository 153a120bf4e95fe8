/*
 * Spawns question prefabs one at a time at its own position and, once all have been answered,
 * loads a result scene chosen by comparing the herbivore and carnivore tallies. Update clears
 * instanciarProxima after each spawn but never raises it or advances indicePrefabs itself, so
 * other code must change those public fields and the tallies.
 */
using UnityEngine;
using System.Collections;

public class Gerenciador : MonoBehaviour 
{
	public Transform[] prefabs;
	public float tempo;
	public float tempoDeEspera;
	public bool instanciarProxima;
	public int indicePrefabs;
	public int somaHerbivoros;
	public int somaCarnivoros;
    public int somaCorretas;

	void Start () 
		{
			instanciarProxima = true;

		}
	
	// Update is called once per frame
	void Update () 
		{
			// This runs every frame. After the last question, 3 to 2 in herbivore answers loads
			// Herbivoro, 2 to 3 loads Carnivoro, 2 to 2 loads Onivoro, and 0 to 0 loads nothing.
			if (instanciarProxima == true && indicePrefabs != prefabs.Length)
			{
				//Instanciar a proxima Pergunta
				Instantiate (prefabs [indicePrefabs], transform.position, transform.rotation); 
				instanciarProxima = false;


			}
			else if (somaHerbivoros > somaCarnivoros && indicePrefabs == prefabs.Length)
			{
				Application.LoadLevel("Herbivoro");

			}
			else if (somaCarnivoros> somaHerbivoros && indicePrefabs == prefabs.Length)
			{
				Application.LoadLevel("Carnivoro");
			}
			else if (somaHerbivoros == somaCarnivoros && somaCarnivoros != 0 && indicePrefabs == prefabs.Length)
			{
				Application.LoadLevel("Onivoro");
			}

		}
	IEnumerator Esperar()
	{
			yield return new WaitForSeconds(2);

	}
}
