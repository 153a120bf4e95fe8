/*
 * One question window for level Nv4. On a button press it plays its clip, checks the chosen answer
 * against respostaCorreta, adds a diet vote on the Nv4 manager, advances that manager's index and
 * raises instanciarProxima. It then destroys itself. For Nv4 only the correct-answer count decides
 * the next scene.
 */
using UnityEngine;
using UnityEngine.UI;

//Anexado ao script janela carnivoro e herbivoro
[RequireComponent(typeof(AudioSource))]
public class JanelaNv4 : MonoBehaviour 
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
            // An active object named Nv4 carrying the Nv4 component must be present when this
            // window starts.
            gerenciador = GameObject.Find("Nv4");
        }
	            
	void VerificarResposta()
	{
		// Strings are compared by value, so the answer must match respostaCorreta exactly,
		// including case and spaces. Each match brings Nv4 one step closer to the four correct
		// answers it needs for CutScene_4_5.
		if (respostaSelecionada == respostaCorreta)
		{
            gerenciador.GetComponent<Nv4>().somaCorretas++;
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
					// textoPerguntas needs at least as many entries as respostas, and the buttons
					// read respostas[0] and respostas[1].
					textoPerguntas[i].text = respostas [i];
				}
		}
	public void PrimeiraResposta()
		{
			AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			respostaSelecionada = respostas[0];
			gerenciador.GetComponent<Nv4>().indicePrefabs++;
			gerenciador.GetComponent<Nv4>().somaHerbivoros++;
			gerenciador.GetComponent<Nv4>().instanciarProxima = true;
			VerificarResposta();
			Destroy(gameObject);
        }
	public void SegundaResposta()
		{
			AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			respostaSelecionada = respostas[1];
			VerificarResposta();
			gerenciador.GetComponent<Nv4>().indicePrefabs++;
			gerenciador.GetComponent<Nv4>().somaCarnivoros++;
			gerenciador.GetComponent<Nv4>().instanciarProxima = true;
            Destroy(gameObject);
        }
		
	public void SetarPergunta()
		{
			perguntaNaTela.text = pergunta;
		}
	}
