/*
 * One question window for level Nv3. On a button press it plays its clip, scores correctness, adds
 * a herbivore or carnivore vote on the Nv3 manager, advances that manager's index and raises
 * instanciarProxima so the next window spawns. It then destroys itself. The manager is found by
 * object name when the window starts, and RequireComponent makes sure the AudioSource read through
 * audio exists.
 */
using UnityEngine;
using UnityEngine.UI;

//Anexado ao script janela carnivoro e herbivoro
[RequireComponent(typeof(AudioSource))]
public class JanelaNv3 : MonoBehaviour 
	{
    public GameObject gerenciador;

		public string [] respostas;
		public string pergunta;
		public string respostaCorreta;
		public string respostaSelecionada;

		public Text[] textoPerguntas;
		public Text perguntaNaTela;

	public int pontuacaoEquivalente = 1;

		// Use this for initialization
		void Start () 
		{
            
			SetarRespostas();
			SetarPergunta();
            // An active object named Nv3 carrying the Nv3 component must be present, since both
            // answer buttons use it.
            gerenciador = GameObject.Find("Nv3");
        }
	            
	void VerificarResposta()
	{
		if (respostaSelecionada == respostaCorreta)
		{
            gerenciador.GetComponent<Nv3>().somaCorretas++;
        }
		else
		{
				print("Incorreta");
		}
	}
	
	void SetarRespostas()
		{
			// Each answer string fills the Text at the same index, so textoPerguntas needs at
			// least respostas.Length entries.
			for (int i = 0; i < respostas.Length;i++)
				{
					textoPerguntas[i].text = respostas [i];
				}
		}
	public void PrimeiraResposta()
		{
			AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			respostaSelecionada = respostas[0];
			gerenciador.GetComponent<Nv3>().indicePrefabs++;
			gerenciador.GetComponent<Nv3>().somaHerbivoros++;
			gerenciador.GetComponent<Nv3>().instanciarProxima = true;
			VerificarResposta();
			Destroy(gameObject);
        }
	public void SegundaResposta()
		{
			// The vote lands in somaCarnivoros. After the last window, for example, 1 herbivore
			// and 3 carnivore votes still lead Nv3 to load CutScene_3.
			AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			respostaSelecionada = respostas[1];
			VerificarResposta();
			gerenciador.GetComponent<Nv3>().indicePrefabs++;
			gerenciador.GetComponent<Nv3>().somaCarnivoros++;
			gerenciador.GetComponent<Nv3>().instanciarProxima = true;
            Destroy(gameObject);
        }
		
	public void SetarPergunta()
		{
			perguntaNaTela.text = pergunta;
		}
	}
