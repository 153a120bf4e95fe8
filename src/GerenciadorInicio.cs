/*
 * Presents question prefabs one at a time and, once every question has been answered, moves to
 * scene Nv1 whichever way the herbivore and carnivore tallies fall. Update only spawns and clears
 * instanciarProxima. The index, the flag and the tallies are advanced by the JanelaPergunta
 * windows, which fetch this component.
 */
using UnityEngine;
using System.Collections;

public class GerenciadorInicio : MonoBehaviour 
{
	public Transform[] prefabs;
	public float tempo;
	public float tempoDeEspera;
	public bool instanciarProxima;
	public int indicePrefabs;
	public int somaHerbivoros;
	public int somaCarnivoros;
    public GameObject player;

	void Start () 
		{
			instanciarProxima = true;

		}
	
	// Update is called once per frame
	void Update () 
		{
			// All three result branches load Nv1, but the tie branch needs a nonzero tally. With
			// zero questions, or a 0 to 0 tally, no branch matches and no scene loads.
			if (instanciarProxima == true && indicePrefabs != prefabs.Length)
			{
				//Instanciar a proxima Pergunta
				Instantiate (prefabs [indicePrefabs], transform.position, transform.rotation); 
				instanciarProxima = false;


			}
			else if (somaHerbivoros > somaCarnivoros && indicePrefabs == prefabs.Length)
			{
				Application.LoadLevel("Nv1");
				
			}
			else if (somaCarnivoros> somaHerbivoros && indicePrefabs == prefabs.Length)
			{
				Application.LoadLevel("Nv1");

			}
			else if (somaHerbivoros == somaCarnivoros && somaCarnivoros != 0 && indicePrefabs == prefabs.Length)
			{
				Application.LoadLevel("Nv1");
			}

		}
	IEnumerator Esperar()
	{
			yield return new WaitForSeconds(2);

	}
}
