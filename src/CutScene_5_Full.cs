/*
 * Counts the seconds since the scene started and loads scene Main once tempo reaches tempoLimite,
 * which defaults to ten seconds here.
 */
using UnityEngine;

public class CutScene_5_Full : MonoBehaviour
{
    public float tempo;
    public float tempoLimite = 10f;

    void Start()
    {
        tempo = 0;
    }
    void Update()
    {
        tempo += Time.deltaTime;
        if (tempo >= tempoLimite)
        {
            Application.LoadLevel("Main");
        }
    }
}
