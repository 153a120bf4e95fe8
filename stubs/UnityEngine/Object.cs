// Stand-in for the Unity engine (not Unity itself): objects, components and prefab copies, with only
// the members that the game's scripts and its host example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Copies the object of original (a GameObject or one of its components) with all its components
        /// and their fields; references into the original point to the copy's own parts.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject origem = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copia = new GameObject(origem.name + "(Clone)", true);
            copia.componentes.Clear();
            copia.SetActive(origem.activeSelf);
            var mapa = new Dictionary<Object, Object> { [origem] = copia };
            foreach (Component c in origem.componentes)
            {
                var novo = (Component)c.MemberwiseClone();
                mapa[c] = novo;
                copia.componentes.Add(novo);
            }
            foreach (Component c in copia.componentes)
            {
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        f.SetValue(c, Remapear(f.GetValue(c), mapa));
                    }
                }
            }
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            foreach (MonoBehaviour m in copia.componentes.OfType<MonoBehaviour>().ToArray())
            {
                Host.Chamar(m, "Awake");
            }
            return original is GameObject ? (T)(Object)copia : (T)mapa[original];
        }

        static object Remapear(object valor, Dictionary<Object, Object> mapa)
        {
            if (valor is Object o && mapa.TryGetValue(o, out Object novo))
            {
                return novo;
            }
            if (valor is Array lista)
            {
                var copia = (Array)lista.Clone();
                for (int i = 0; i < copia.Length; i++)
                {
                    copia.SetValue(Remapear(copia.GetValue(i), mapa), i);
                }
                return copia;
            }
            return valor;
        }

        /// <summary>The object leaves the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                Host.destruir.Add(go);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();

        /// <summary>A new object lives in the loaded scene.</summary>
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool vivo)
        {
            this.name = name;
            AddComponent<Transform>();
            if (vivo)
            {
                Host.vivos.Add(this);
            }
        }

        public Transform transform => GetComponent<Transform>();
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        Component AddComponent(Type tipo)
        {
            foreach (RequireComponent r in tipo.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(r.tipo) == null)
                {
                    AddComponent(r.tipo);
                }
            }
            var c = (Component)Activator.CreateInstance(tipo);
            c.gameObject = this;
            componentes.Add(c);
            if (c is MonoBehaviour m)
            {
                Host.Chamar(m, "Awake");
            }
            return c;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        Component GetComponent(Type tipo) => componentes.Find(tipo.IsInstanceOfType);

        public T[] GetComponents<T>() where T : Component => componentes.OfType<T>().ToArray();

        /// <summary>The first live, active object with that name, or null.</summary>
        public static GameObject Find(string name) => Host.Ativos().FirstOrDefault(go => go.name == name);

        /// <summary>Calls the parameterless method of that name, whatever its visibility, on every script of the object.</summary>
        public void SendMessage(string methodName)
        {
            if (!activeSelf)
            {
                return;
            }
            foreach (MonoBehaviour m in GetComponents<MonoBehaviour>())
            {
                Host.Chamar(m, methodName);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type tipo;

        public RequireComponent(Type requiredComponent) => tipo = requiredComponent;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public AudioSource audio => GetComponent<AudioSource>();
        public Renderer renderer => GetComponent<Renderer>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        // The scripts never turn anything, so rotations stay the identity and Translate moves along
        // the world axes, which are then the object's own.
        public Quaternion rotation { get; set; }

        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Unity's log: a line on the host's console.</summary>
        public static void print(object message) => Host.Output(message?.ToString());

        /// <summary>Runs the named IEnumerator method up to its first yield, then once a frame.</summary>
        public void StartCoroutine(string methodName)
        {
            Host.Avancar(new Host.Rotina { dono = this, passos = (System.Collections.IEnumerator)Host.Metodo(this, methodName).Invoke(this, null) });
        }
    }
}
