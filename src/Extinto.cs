/*
 * Counts the seconds since the scene started and loads scene CutScene_5 once tempo reaches
 * tempoLimite, which defaults to five.
 */
using UnityEngine;

public class Extinto : MonoBehaviour 
{
	public float tempo;
	public float tempoLimite = 5f;

    private void Start()
    {
        tempo = 0;
    }
    void Update () 
	{
		tempo += Time.deltaTime;
		if (tempo >= tempoLimite)
		{
			Application.LoadLevel("CutScene_5");
		}
	}
}
