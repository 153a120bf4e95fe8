/*
 * Spawns question prefabs one at a time and, once every prefab has been answered, loads a cutscene
 * chosen by the correct count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Nv5 : MonoBehaviour {

	public Transform[] prefabs;
	public float tempo;
	public float tempoDeEspera;
	public bool instanciarProxima;
	public int indicePrefabs;
	
	public int somaHerbivoros;
	public int somaCarnivoros;
	
	public int somaCorretas;
	
	public GameObject player;
	
	IEnumerator Esperar () 
	{
		yield return new WaitForSeconds (2.0f);
	}

	void Start () 
	{
		instanciarProxima = true;
	}
	
	
	void Update () 
	{
		
		// An answered window sets instanciarProxima back to true and bumps indicePrefabs. With 6
		// prefabs and 4 correct, the sixth answer makes the index 6 and loads the full cutscene.
		if (instanciarProxima == true && indicePrefabs != prefabs.Length) 
		{
			Instantiate(prefabs[indicePrefabs] ,transform.position, transform.rotation);
			instanciarProxima = false;
		}
		else if (somaCorretas >= 4 && indicePrefabs == prefabs.Length)
		{
			Application.LoadLevel("CutScene_5_Full");
		}
        else if (somaCorretas < 4 && indicePrefabs == prefabs.Length)
		{
			Application.LoadLevel("CutScene_5");
		}
		
	}
}
