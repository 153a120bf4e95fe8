/*
 * Question window for the opening questionnaire run by GerenciadorInicio. It shows a question and
 * two answers. Each button adds one vote to that manager's herbivore or carnivore tally, advances
 * its index, asks for the next window and destroys this one.
 */
using UnityEngine;
using UnityEngine.UI;

//Anexado ao script janela carnivoro e herbivoro
public class JanelaPergunta : MonoBehaviour
{
    public GameObject gerenciador;

        public string[] respostas;
        public string pergunta;
        public string respostaCorreta;
        public string respostaSelecionada;

        public Text[] textoPerguntas;
        public Text perguntaNaTela;

    public int pontuacaoEquivalente = 1;

    // Use this for initialization
    void Start()
    {

        SetarRespostas();
        SetarPergunta();
        // The manager is looked up by the object name Gerenciador, and the answer buttons then
        // fetch GerenciadorInicio from it, so that object must carry that component.
        gerenciador = GameObject.Find("Gerenciador");
    }

    void VerificarResposta()
    {
        if (respostaSelecionada == respostaCorreta)
        {
            gerenciador.GetComponent<Gerenciador>().somaCorretas++;
        }
        else
        {
            print("Incorreta");
        }
    }

    void SetarRespostas()
    {
        for (int i = 0; i < respostas.Length; i++)
        {
            // textoPerguntas needs at least as many entries as respostas, and SegundaResposta
            // reads respostas[1].
            textoPerguntas[i].text = respostas[i];
        }
    }
    public void PrimeiraResposta()
    {
        // After the last window, two first-button presses and one second-button press give the
        // manager a 2 to 1 tally, and it loads Nv1.
        gerenciador.GetComponent<GerenciadorInicio>().somaHerbivoros++;
        gerenciador.GetComponent<GerenciadorInicio>().indicePrefabs++;
        gerenciador.GetComponent<GerenciadorInicio>().instanciarProxima = true;
        Destroy(gameObject);
    }
    public void SegundaResposta()
    {
        respostaSelecionada = respostas[1];
        gerenciador.GetComponent<GerenciadorInicio>().indicePrefabs++;
        gerenciador.GetComponent<GerenciadorInicio>().somaCarnivoros++;
        gerenciador.GetComponent<GerenciadorInicio>().instanciarProxima = true;
        Destroy(gameObject);


    }

    public void SetarPergunta()
    {
        perguntaNaTela.text = pergunta;

    }
}
