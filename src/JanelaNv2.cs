/*
 * One question window for level Nv2. It shows a question and two answers and, on a button press,
 * scores correctness, adds a herbivore vote (first button) or a carnivore vote (second) on the Nv2
 * manager, and advances its index. It then raises instanciarProxima so the next window spawns,
 * plays its clip and destroys itself. RequireComponent makes sure the AudioSource read through
 * audio exists.
 */
using UnityEngine;
using UnityEngine.UI;

//Anexado ao script janela carnivoro e herbivoro
[RequireComponent(typeof(AudioSource))]
public class JanelaNv2 : MonoBehaviour 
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
            // GameObject.Find only sees active objects, so the manager object must be active and
            // named Nv2 when this window starts.
            gerenciador = GameObject.Find("Nv2");
        }
	            
	void VerificarResposta()
	{
		if (respostaSelecionada == respostaCorreta)
		{
            gerenciador.GetComponent<Nv2>().somaCorretas++;
        }
		else
		{
				print("Incorreta");
		}
	}
	
	void SetarRespostas()
		{
			// textoPerguntas must be at least as long as respostas, and respostas needs two
			// entries for the two buttons.
			for (int i = 0; i < respostas.Length;i++)
				{
					textoPerguntas[i].text = respostas [i];
				}
		}
	public void PrimeiraResposta()
		{
			respostaSelecionada = respostas[0];
			VerificarResposta();
			gerenciador.GetComponent<Nv2>().indicePrefabs++;
			gerenciador.GetComponent<Nv2>().somaHerbivoros++;
			gerenciador.GetComponent<Nv2>().instanciarProxima = true;
			// The clip plays on an object of its own, so destroying the window right after keeps it going.
			AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			Destroy(gameObject);
        }
	public void SegundaResposta()
		{
			// The clip plays first here. The order has no effect on the manager, whose counters
			// only the lines below change.
			AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			respostaSelecionada = respostas[1];
			VerificarResposta();
			gerenciador.GetComponent<Nv2>().indicePrefabs++;
			gerenciador.GetComponent<Nv2>().somaCarnivoros++;
			gerenciador.GetComponent<Nv2>().instanciarProxima = true;
			Destroy(gameObject);
        }
		
	public void SetarPergunta()
		{
			perguntaNaTela.text = pergunta;
		}
	}
