/*
 * One question window for level Nv1. It fills its texts, finds the Nv1 manager by object name and,
 * on a button press, records the choice, plays its AudioSource clip and destroys itself. The first
 * button adds a herbivore vote and the second a carnivore vote. Both advance indicePrefabs and
 * raise instanciarProxima, and an answer equal to respostaCorreta also adds to somaCorretas.
 * RequireComponent makes sure the AudioSource read through the audio property exists.
 */
using UnityEngine;
using UnityEngine.UI;

//Anexado ao script janela carnivoro e herbivoro
[RequireComponent(typeof(AudioSource))]
public class JanelaNv1 : MonoBehaviour 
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
            // The manager object must be active and named Nv1 when this window starts, or the
            // lookup finds nothing.
            gerenciador = GameObject.Find("Nv1");
        }
	            
	void VerificarResposta()
	{
		if (respostaSelecionada == respostaCorreta)
		{
            gerenciador.GetComponent<Nv1>().somaCorretas++;
            
		}
		else
		{
				print("Incorreta");
		}
	}
	
	void SetarRespostas()
		{
			for (int i = 0; i < respostas.Length;i++)
				{
					textoPerguntas[i].text = respostas [i];
				}
		}
	public void PrimeiraResposta()
		{
			// Here the counters change before VerificarResposta, and in SegundaResposta after it.
			// The order doesn't change the result, because the check touches only somaCorretas.
			respostaSelecionada = respostas[0];
            gerenciador.GetComponent<Nv1>().indicePrefabs++;
            gerenciador.GetComponent<Nv1>().somaHerbivoros++;
            gerenciador.GetComponent<Nv1>().instanciarProxima = true;
            VerificarResposta();
			// The clip plays on an object of its own, so destroying the window right after keeps it going.
			AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			Destroy(gameObject);
        }
	public void SegundaResposta()
		{
			respostaSelecionada = respostas[1];
			VerificarResposta();
			gerenciador.GetComponent<Nv1>().indicePrefabs++;
			gerenciador.GetComponent<Nv1>().somaCarnivoros++;
			gerenciador.GetComponent<Nv1>().instanciarProxima = true;
			AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			Destroy(gameObject);
        }
		
	public void SetarPergunta()
		{
			perguntaNaTela.text = pergunta;
		}
	}
