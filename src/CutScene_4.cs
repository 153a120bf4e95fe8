/*
 * Counts the seconds since the scene started and loads scene Main once tempo reaches tempoLimite,
 * which defaults to five.
 */
using UnityEngine;

public class CutScene_4 : MonoBehaviour 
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
			Application.LoadLevel("Main");
		}
	}
}
