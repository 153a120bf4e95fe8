/*
 * Manager for level Nv2. It spawns question windows one at a time and, when all have been
 * answered, loads CutScene_2 whichever diet tally leads. JanelaNv2 windows advance indicePrefabs,
 * the tallies and instanciarProxima.
 */
using UnityEngine;

public class Nv2 : MonoBehaviour 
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
			// A spawn happens only while instanciarProxima is true and is followed by clearing the
			// flag, so one window appears per answer. When all questions are done, a 0 to 0 tally
			// matches no branch.
			if (instanciarProxima == true && indicePrefabs != prefabs.Length)
			{
            //Instanciar a proxima Pergunta
            Instantiate(prefabs[indicePrefabs], transform.position, transform.rotation);
            instanciarProxima = false;
        }
		else if (somaHerbivoros > somaCarnivoros && indicePrefabs == prefabs.Length)
		{
			Application.LoadLevel("CutScene_2");
		}
		else if (somaCarnivoros> somaHerbivoros && indicePrefabs == prefabs.Length)
		{
			Application.LoadLevel("CutScene_2");
		}
		else if (somaHerbivoros == somaCarnivoros && somaCarnivoros != 0 && indicePrefabs == prefabs.Length)
		{
			Application.LoadLevel("CutScene_2");
		}
	}
}
