/*
 * Runs one window of the opening questionnaire: it fills its texts, and on a button press records
 * the choice on the Inicio manager and destroys itself. Both buttons advance the manager's index,
 * add one vote to a tally (the first button herbivore, the second carnivore) and raise
 * instanciarProxima again so the next window spawns.
 */
using UnityEngine;
using UnityEngine.UI;

//Anexado ao script janela carnivoro e herbivoro
public class JanelaInicio : MonoBehaviour 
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
            // The scene must hold an active object named Inicio with an Inicio component before
            // any button is pressed.
            gerenciador = GameObject.Find("Inicio");
		}
	            
	void VerificarResposta()
	{
		if (respostaSelecionada == respostaCorreta)
		{
            gerenciador.GetComponent<Inicio>().somaCorretas++;
		}
		else
		{
				print("Incorreta");
		}
	}
	
	void SetarRespostas()
		{
			// textoPerguntas needs at least as many entries as respostas, and the buttons read
			// respostas[0] and respostas[1].
			for (int i = 0; i < respostas.Length;i++)
				{
					textoPerguntas[i].text = respostas [i];
				}
		}
	public void PrimeiraResposta()
		{
			respostaSelecionada = respostas[0];
            gerenciador.GetComponent<Inicio>().indicePrefabs++;
            gerenciador.GetComponent<Inicio>().somaHerbivoros++;
            gerenciador.GetComponent<Inicio>().instanciarProxima = true;
            VerificarResposta();
            Destroy(gameObject);
        }
	public void SegundaResposta()
		{
			respostaSelecionada = respostas[1];
			VerificarResposta();
			gerenciador.GetComponent<Inicio>().indicePrefabs++;
			gerenciador.GetComponent<Inicio>().somaCarnivoros++;
			gerenciador.GetComponent<Inicio>().instanciarProxima = true;
			Destroy(gameObject);
        }
		
	public void SetarPergunta()
		{
			perguntaNaTela.text = pergunta;
		}
	}
