/*
 * These tests check the game in two ways. Some drive it through Exemplo.Jogar with scripted input
 * lines and read the scene sequence from the "== " lines it prints. Others build objects directly
 * and step Host.RunFrame. All engine state lives in statics, so the constructor resets it before
 * each test and runs are kept one at a time. After Jogar returns, the last scene stays live, so a
 * test can inspect its objects.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in keeps the engine's state in statics, as Unity does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the game. In the example's scenes the right answer is always the first; a window's
/// answers are handler 2 and 3 in Nv1 to Nv5, 2 and 3 in "Gerenciador", 3 and 4 in the diet scenes.
/// </summary>
public class JogoTests
{
    /// <summary>
    /// This is the same frame length that Exemplo uses, so frame counts in the tests match the ones
    /// it runs.
    /// </summary>
    const float Quadro = 1 / 60f;

    /// <summary>
    /// xUnit makes a new instance for each test, so the host, PlayerPrefs and the screen size start
    /// fresh every time.
    /// </summary>
    public JogoTests() => Host.Reset();

    static string Jogar(string cena, params string[] linhas)
    {
        var saida = new StringWriter();
        // After the last line, ReadLine returns null and Jogar stops. An input ends when its
        // choices run out, so a test can stop mid-scene.
        Exemplo.Jogar(cena, new StringReader(string.Join("\n", linhas)), saida);
        return saida.ToString();
    }

    // A scene's line may follow the prompt "> " on the same line.
    static string[] Cenas(string saida) =>
        Regex.Matches(saida, "^(?:> )?== (.*?)\r?$", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToArray();

    static void Quadros(float segundos)
    {
        // For example, 0.5 seconds gives Math.Round(30) = 30 frames.
        for (int i = 0; i < Math.Round(segundos / Quadro); i++)
        {
            Host.RunFrame(Quadro);
        }
    }

    /// <summary>
    /// Only live, active objects are counted, so prefabs and inactive objects don't count.
    /// </summary>
    static int Vivos(string nome) => Host.LiveObjects.Count(go => go.name == nome);

    [Fact]
    public void MenuPrincipal()
    {
        // Each number picks a handler by its position in the printed list. The list follows object
        // order, and within each script the declaration order.
        string saida = Jogar("Main", "2", "3", "4");
        Main main = GameObject.Find("Main").GetComponent<Main>();
        Assert.True(main.infoAtivo);
        Assert.Contains("\"Informações\"", saida);
        Assert.Contains("(som) Main", saida);
        Assert.Contains("(som) Jogar", saida);
        main.gameObject.SendMessage("AbrirInfo");
        Assert.False(main.infoAtivo);
        // Find skips inactive objects, so this null shows that Info was switched off.
        Assert.Null(GameObject.Find("Info"));
        main.gameObject.SendMessage("IniciarGame");
        // LoadLevel only marks the scene as pending, so one frame has to run before
        // loadedLevelName changes.
        Host.RunFrame(Quadro);
        Assert.Equal("Inicio", Application.loadedLevelName);
    }

    [Fact]
    public void QuizDeAberturaGuardaADieta()
    {
        string saida = Jogar("Inicio", "1", "2", "1");
        Assert.Equal(new[] { "Inicio", "Nv1" }, Cenas(saida));
        Assert.Equal(0, PlayerPrefs.GetInt("Nivel"));
        Assert.Contains("[Herbivoro]", saida);
        Jogar("Inicio", "2", "1", "2");
        Assert.Equal(1, PlayerPrefs.GetInt("Nivel"));

        Jogar("Inicio", "1", "2");
        Inicio inicio = GameObject.Find("Inicio").GetComponent<Inicio>();
        Assert.Equal(1, inicio.somaCorretas);
        // This cuts the list to the two windows already answered. The test then expects one frame
        // to store Nivel 2 and load Nv1.
        inicio.prefabs = inicio.prefabs.Take(2).ToArray();
        Host.RunFrame(Quadro);
        Assert.Equal(2, PlayerPrefs.GetInt("Nivel"));
        Assert.Equal("Nv1", Application.loadedLevelName);
    }

    [Fact]
    public void NiveisUmADoisETresLevamAsCutScenes()
    {
        // Each level has four windows, and handler 2 is right. Nv1 gets all four right, Nv2 all
        // four wrong and Nv3 two of four. Each of them still reaches its cut-scene, and the
        // cut-scenes pass without input.
        string saida = Jogar("Nv1", "2", "2", "2", "2", "3", "3", "3", "3", "2", "3", "3", "2");
        Assert.Equal(new[] { "Nv1", "CutScene_1", "Nv2", "CutScene_2", "Nv3", "CutScene_3", "Nv4" }, Cenas(saida));
    }

    [Fact]
    public void FinaisDependemDasRespostasCertas()
    {
        // With all four right in Nv4 and then in Nv5, the run ends in CutScene_5_Full. One wrong
        // answer in either level leads to CutScene_5 instead.
        Assert.Equal(new[] { "Nv4", "CutScene_4_5", "Nv5", "CutScene_5_Full", "Main" },
            Cenas(Jogar("Nv4", "2", "2", "2", "2", "2", "2", "2", "2")));
        Assert.Equal(new[] { "Nv4", "CutScene_5", "Main" }, Cenas(Jogar("Nv4", "2", "2", "2", "3")));
        Assert.Equal(new[] { "Nv5", "CutScene_5", "Main" }, Cenas(Jogar("Nv5", "3", "2", "2", "2")));
    }

    static void Temporizador<T>(string proxima) where T : Component, new()
    {
        Host.Reset();
        // An empty builder lets the load succeed. With no builder, Host only logs the name and
        // loadedLevelName stays "".
        Host.Scenes[proxima] = () => { };
        dynamic cena = new GameObject("Cena").AddComponent<T>();
        // If the limit were 5 seconds, this would run 294 frames, 0.1 s short of it. The next 0.2
        // s, 12 frames, must then load the scene.
        Quadros(cena.tempoLimite - 0.1f);
        Assert.Equal("", Application.loadedLevelName);
        Quadros(0.2f);
        Assert.Equal(proxima, Application.loadedLevelName);
    }

    [Fact]
    public void CutScenesEsperamOTempoLimite()
    {
        Temporizador<CutScene_1>("Nv2");
        Temporizador<CutScene_2>("Nv3");
        Temporizador<CutScene_3>("Nv4");
        Temporizador<CutScene_4>("Main");
        Temporizador<CutScene_4_5>("Nv5");
        Temporizador<CutScene_5_Full>("Main");
        Temporizador<Extinto>("CutScene_5");
    }

    static List<string> Textos(Text texto, float segundos)
    {
        // Only changes of the text are kept, so the list shows the order of the texts but not
        // their timing.
        var vistos = new List<string> { texto.text };
        for (int i = 0; i < segundos / Quadro; i++)
        {
            Host.RunFrame(Quadro);
            if (vistos[^1] != texto.text)
            {
                vistos.Add(texto.text);
            }
        }
        return vistos;
    }

    [Fact]
    public void DigitadorEscreveApagaEAjustaAFonte()
    {
        GameObject objeto = new GameObject("Texto");
        Text texto = objeto.AddComponent<Text>();
        Digitador digitador = objeto.AddComponent<Digitador>();
        digitador.msg = "abc";
        Assert.Equal(new[] { "" }, Textos(texto, 1.95f));
        Assert.Equal(new[] { "", "a", "ab", "abc" }, Textos(texto, 0.5f));
        digitador.StartCoroutine("TypeOff");
        Assert.Equal(new[] { "abc", "ab", "a", "" }, Textos(texto, 0.5f));

        // The size is 19 at 1024×768 and 15 at 800×600. It stays 15 when only the width goes back
        // to 1024, so the width alone doesn't set it.
        Assert.Equal(19, texto.fontSize);
        Screen.width = 800;
        Screen.height = 600;
        Host.RunFrame(Quadro);
        Assert.Equal(15, texto.fontSize);
        Screen.width = 1024;
        Host.RunFrame(Quadro);
        Assert.Equal(15, texto.fontSize);
    }

    [Fact]
    public void PlayerMostraAImagemDoNivel()
    {
        for (int nivel = 0; nivel < 6; nivel++)
        {
            Host.Reset();
            PlayerPrefs.SetInt("Nivel", nivel);
            Player player = new GameObject("Player").AddComponent<Player>();
            player.imagens = Enumerable.Range(0, 6).Select(i => new Sprite()).ToArray();
            player.imagemAtual = new GameObject("Imagem");
            SpriteRenderer imagem = player.imagemAtual.AddComponent<SpriteRenderer>();
            Host.RunFrame(Quadro);
            // Assert.Same checks that the sprite is that very object, not an equal one.
            Assert.Same(player.imagens[nivel], imagem.sprite);
        }
    }

    [Fact]
    public void FundosSeMovem()
    {
        MoveBackground fundo = new GameObject("Fundo").AddComponent<MoveBackground>();
        fundo.velocidade = 6;
        fundo.proximo = new Vector3(10, 0, 0);
        Quadros(0.5f);
        float x = fundo.transform.position.x;
        // After half a second the background has moved toward x 10 but has not reached it. The
        // next half second must bring it closer, and PararBackground must freeze it.
        Assert.InRange(x, 1f, 9.9f);
        Quadros(0.5f);
        Assert.InRange(fundo.transform.position.x, x + 0.01f, 10f);
        fundo.PararBackground();
        x = fundo.transform.position.x;
        Quadros(0.5f);
        Assert.Equal(x, fundo.transform.position.x);

        GameObject ceu = new GameObject("Ceu");
        Material material = ceu.AddComponent<Renderer>().material;
        Parallax parallax = ceu.AddComponent<Parallax>();
        parallax.velocidade = 2;
        Quadros(0.5f);
        // While ativarParallax is false, the offset stays at Material's default of zero.
        Assert.Equal(0f, material.GetTextureOffset("_MainTex").x);
        parallax.ativarParallax = true;
        Quadros(0.5f);
        float offset = material.GetTextureOffset("_MainTex").x;
        // With velocidade 2, thirty frames must give an offset of 0.06, to three decimals.
        Assert.Equal(0.06f, offset, 3);
        parallax.ativarParallax = false;
        Quadros(0.5f);
        Assert.Equal(offset, material.GetTextureOffset("_MainTex").x);
    }

    [Fact]
    public void QuizAntigoLevaANv1EGerenciadorEscolheADieta()
    {
        Assert.Equal(new[] { "Gerenciador", "Nv1" }, Cenas(Jogar("Gerenciador", "2", "3", "3")));

        // More herbivore points give Herbivoro and more carnivore points give Carnivoro. A tie
        // gives Onivoro. The empty prefabs list leaves no question to wait for.
        foreach (var (herbivoros, carnivoros, dieta) in new[] { (2, 1, "Herbivoro"), (1, 2, "Carnivoro"), (1, 1, "Onivoro") })
        {
            Host.Reset();
            Host.Scenes[dieta] = () => { };
            Gerenciador gerenciador = new GameObject("Gerenciador").AddComponent<Gerenciador>();
            gerenciador.prefabs = new Transform[0];
            gerenciador.somaHerbivoros = herbivoros;
            gerenciador.somaCarnivoros = carnivoros;
            Host.RunFrame(Quadro);
            Assert.Equal(dieta, Application.loadedLevelName);
        }
    }

    [Fact]
    public void NiveisDaDietaSobemComDuasCertas()
    {
        // Two right answers wait for the last question to be answered.
        Assert.Equal(new[] { "Carnivoro" }, Cenas(Jogar("Carnivoro", "3", "3")));
        // In the diet scenes handler 3 is right. Two right answers out of three move up a level,
        // but only once the third question is answered.
        Assert.Equal(new[] { "Carnivoro", "Lv2 - Carnivoro" }, Cenas(Jogar("Carnivoro", "3", "3", "4")));
        Assert.Equal(new[] { "Lv3 - Herbivoro", "Lv4 - Herbivoro" }, Cenas(Jogar("Lv3 - Herbivoro", "4", "3", "3")));
        Assert.Equal(new[] { "Onivoro" }, Cenas(Jogar("Onivoro", "3", "4", "4")));
        // With only one right answer, the scene is not reloaded, so the name is still Onivoro.
        Assert.Equal("Onivoro", Application.loadedLevelName);
    }

    [Fact]
    public void MenuDePausa()
    {
        // Pressing handler 1 at once leaves no menu. After three empty lines, each of which runs
        // one second, pressing it twice must leave exactly one menu copy.
        Jogar("Lv2 - Herbivoro", "1");
        Assert.Equal(0, Vivos("MenuPause(Clone)"));
        Jogar("Lv2 - Herbivoro", "", "", "", "1", "1");
        Assert.Equal(1, Vivos("MenuPause(Clone)"));

        // The menu's answers are handlers 6 (Reiniciar) and 7 (Voltar).
        Assert.Equal("Inicio", Cenas(Jogar("Lv2 - Herbivoro", "", "", "", "1", "6"))[^1]);
        // Voltar goes down one prefix, for example from "Lv2 - Herbivoro" to "Herbivoro".
        // Reiniciar goes back to Inicio.
        Assert.Equal("Herbivoro", Cenas(Jogar("Lv2 - Herbivoro", "", "", "", "1", "7"))[^1]);
        Assert.Equal("Lv2 - Onivoro", Cenas(Jogar("Lv3 - Onivoro", "", "", "", "1", "7"))[^1]);
        Assert.Equal("Lv3 - Carnivoro", Cenas(Jogar("Lv4 - Carnivoro", "", "", "", "1", "7"))[^1]);

        // A longer answer must shrink the question text to 9. Short answers leave it at 14, which
        // is Text's default.
        foreach (var (respostas, fonte) in new[] { (new[] { "Reiniciar o jogo", "Voltar" }, 9), (new[] { "Reiniciar", "Voltar ao menu" }, 9), (new[] { "Reiniciar", "Voltar" }, 14) })
        {
            GameObject janela = new GameObject("Menu");
            VoltarOuReiniciar menu = janela.AddComponent<VoltarOuReiniciar>();
            menu.respostas = respostas;
            menu.perguntaNaTela = janela.AddComponent<Text>();
            menu.textoPerguntas = new[] { janela.AddComponent<Text>(), janela.AddComponent<Text>() };
            Host.RunFrame(Quadro);
            Assert.Equal(fonte, menu.perguntaNaTela.fontSize);
        }
    }

    [Fact]
    public void PerguntaCopiaEPainelETimeLineDesce()
    {
        GameObject pergunta = new GameObject("Pergunta");
        pergunta.AddComponent<Pergunta>().obj = Host.Prefab("Painel").transform;
        pergunta.AddComponent<TimeLinePerguntas>();
        // This frame runs Start before the clicks. SendMessage runs no frames, so the object moves
        // only during this one frame.
        Host.RunFrame(Quadro);
        pergunta.SendMessage("OnMouseDown");
        pergunta.SendMessage("OnMouseDown");
        Assert.Equal(2, Vivos("Painel(Clone)"));
        Assert.Equal(-2 * Quadro, pergunta.transform.position.y, 5);
    }
}
