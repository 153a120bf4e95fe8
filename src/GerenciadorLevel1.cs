/*
 * Spawns a fixed sequence of question windows and, once the last is answered with at least two
 * correct, moves to the next stage of the current diet branch. Unlike the other managers it
 * advances indicePrefabs itself on each spawn, so its JanelaLevel1 windows only add to
 * somaCorretas and raise instanciarProxima. Each static helper maps one stage's Carnivoro,
 * Herbivoro and Onivoro scenes to the same branch one stage later.
 */
using UnityEngine;

public class GerenciadorLevel1 : MonoBehaviour 
{
	public Transform[] prefabs;
	public Transform menuReiniciar;

	public float tempo;
	public float tempoDeEspera;
	public bool instanciarProxima;

	public int indicePrefabs;

    public string proximoMapaEvolucao;
    public bool menuReiniciarAtivado = false;
    public int somaCorretas;

    void Start()
    {
        instanciarProxima = true;
    }
	
	// Update is called once per frame
	void Update () 
        {
            if (instanciarProxima == true && indicePrefabs != prefabs.Length)
            {
            //Instanciar a proxima Pergunta
            Instantiate(prefabs[indicePrefabs], transform.position, transform.rotation);
            // Counting at spawn time makes indicePrefabs equal prefabs.Length as soon as the last
            // window appears, not when that window is answered.
            indicePrefabs++;
            instanciarProxima = false;
            }
            // After the last spawn, instanciarProxima rises again only when that window is answered.
            else if(instanciarProxima == true && somaCorretas > 1 && indicePrefabs == prefabs.Length)
            {
            print("Proximo level");
            // Each helper acts only when Application.loadedLevelName exactly equals one of its
            // three names, so Lv2 - Herbivoro leads to Lv3 - Herbivoro. A scene that matches no
            // name loads nothing, and this branch then repeats every frame.
            LevelInicialParaLv2();
            Level2ParaLv3();
            Level3ParaLv4();
            }
       
    }

	private static void LevelInicialParaLv2()
	{
		if (Application.loadedLevelName == "Carnivoro")
		{
			Application.LoadLevel("Lv2 - Carnivoro");
		}
		if (Application.loadedLevelName == "Herbivoro")
		{
			Application.LoadLevel("Lv2 - Herbivoro");
		}
		if (Application.loadedLevelName == "Onivoro")
		{
			Application.LoadLevel("Lv2 - Onivoro");
		}
	}
	private static void Level2ParaLv3()
    {
		if (Application.loadedLevelName == "Lv2 - Carnivoro")
		{
			Application.LoadLevel("Lv3 - Carnivoro");
		}
		if (Application.loadedLevelName == "Lv2 - Herbivoro")
		{
			Application.LoadLevel("Lv3 - Herbivoro");
		}
		if (Application.loadedLevelName == "Lv2 - Onivoro")
		{
			Application.LoadLevel("Lv3 - Onivoro");
		}
	}

	private static void Level3ParaLv4()	
    {
		if (Application.loadedLevelName == "Lv3 - Carnivoro")
		{
			Application.LoadLevel("Lv4 - Carnivoro");
		}
		if (Application.loadedLevelName == "Lv3 - Herbivoro")
		{
			Application.LoadLevel("Lv4 - Herbivoro");
		}
		if (Application.loadedLevelName == "Lv3 - Onivoro")
		{
			Application.LoadLevel("Lv4 - Onivoro");
		}
	}
}
