// Stand-in for the Unity engine (not Unity itself): the host's side, which runs the frames, loads the
// scenes that the host registered by name and makes prefabs. Used by the example and the tests only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Rotina
        {
            public MonoBehaviour dono;
            public IEnumerator passos;
            public double retomarEm;
        }

        internal static readonly List<GameObject> vivos = new List<GameObject>();
        internal static readonly List<GameObject> destruir = new List<GameObject>();
        internal static readonly List<Rotina> rotinas = new List<Rotina>();
        static readonly HashSet<MonoBehaviour> iniciados = new HashSet<MonoBehaviour>();
        internal static string cenaPendente;
        static double agora;

        /// <summary>The builders of the scenes, by the name that Application.LoadLevel takes.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        /// <summary>The console: print lines, sound traces and reports.</summary>
        public static Action<string> Output = Console.WriteLine;

        /// <summary>Called with the new scene's name just before the old scene's objects go.</summary>
        public static Action<string> SceneLoading;

        /// <summary>The live, active objects of the scene, in the order they came.</summary>
        public static IEnumerable<GameObject> LiveObjects => Ativos();

        /// <summary>An object that is not live: no Start or Update, not found by Find; Instantiate copies it.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>
        /// One frame of the given length: Start where due, FixedUpdate, Update and the coroutines, then the
        /// frame's Destroys and its pending scene load.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            agora += deltaTime;
            MonoBehaviour[] scripts = Ativos().SelectMany(go => go.GetComponents<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour m in scripts)
            {
                if (iniciados.Add(m))
                {
                    Chamar(m, "Start");
                }
            }
            foreach (string fase in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour m in scripts.Where(m => m.gameObject.activeSelf))
                {
                    Chamar(m, fase);
                }
            }
            foreach (Rotina r in rotinas.ToArray())
            {
                // Coroutines of objects that left the scene were dropped at the end of the last frame.
                if (r.retomarEm <= agora && r.dono.gameObject.activeSelf)
                {
                    rotinas.Remove(r);
                    Avancar(r);
                }
            }
            vivos.RemoveAll(destruir.Contains);
            destruir.Clear();
            rotinas.RemoveAll(r => !vivos.Contains(r.dono.gameObject));
            if (cenaPendente != null)
            {
                Carregar(cenaPendente);
            }
        }

        static void Carregar(string nome)
        {
            cenaPendente = null;
            if (!Scenes.TryGetValue(nome, out Action construir))
            {
                Output($"Scene '{nome}' couldn't be loaded: the host registered no scene of that name.");
                return;
            }
            SceneLoading?.Invoke(nome);
            EsvaziarCena();
            Application.loadedLevelName = nome;
            construir();
        }

        /// <summary>Empties the scene, the registry, PlayerPrefs, the clock and the screen, as at the start of a run.</summary>
        public static void Reset()
        {
            EsvaziarCena();
            destruir.Clear();
            Scenes.Clear();
            PlayerPrefs.valores.Clear();
            cenaPendente = null;
            agora = 0;
            Time.deltaTime = 0;
            Application.loadedLevelName = "";
            Screen.width = 1024;
            Screen.height = 768;
            Output = Console.WriteLine;
            SceneLoading = null;
        }

        static void EsvaziarCena()
        {
            vivos.Clear();
            rotinas.Clear();
            iniciados.Clear();
        }

        internal static IEnumerable<GameObject> Ativos() => vivos.Where(go => go.activeSelf);

        /// <summary>Calls a script's parameterless method by name, as Unity does; an exception is logged, not thrown.</summary>
        internal static void Chamar(MonoBehaviour alvo, string metodo)
        {
            MethodInfo m = Metodo(alvo, metodo);
            try
            {
                m?.Invoke(alvo, null);
            }
            catch (TargetInvocationException e)
            {
                Output(e.InnerException.ToString());
            }
        }

        /// <summary>A script's parameterless method of that name, whatever its visibility, as Unity finds its messages.</summary>
        internal static MethodInfo Metodo(MonoBehaviour alvo, string nome) =>
            alvo.GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);

        /// <summary>Runs a coroutine up to its next yield and sets when it resumes.</summary>
        internal static void Avancar(Rotina r)
        {
            if (r.passos.MoveNext())
            {
                r.retomarEm = agora + (r.passos.Current is WaitForSeconds w ? w.segundos : 0);
                rotinas.Add(r);
            }
        }
    }
}
