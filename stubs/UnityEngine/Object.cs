// Plain stand-in for Unity, written for the scripts in src/: objects, components, scripts and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        static int contador;
        string nome;
        [NonSerialized] internal bool destruido;
        /// <summary>Creation order, which orders the pairs of colliders in contact.</summary>
        internal readonly int id = ++contador;

        public virtual string name { get => nome; set => nome = value; }

        /// <summary>A destroyed object tests false, as in Unity.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destruido;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object o) => Host.aDestruir.Add(o);

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Host.ObjetosAtivos().SelectMany(g => g.GetComponents<T>()).ToArray();

        public static T Instantiate<T>(T original) where T : Object => Copia(original, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Copia(original, parent, null);
        /// <summary>
        /// The rotation argument is ignored in this stub, whereas Unity applies it to the copy.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object =>
            Copia(original, parent, position);

        /// <summary>
        /// Copies the original's object with its children and its components' serialized fields; references
        /// inside the copied tree point at the copies. Without a position the copy keeps the original's place,
        /// relative to the new parent where one is given.
        /// </summary>
        static T Copia<T>(T original, Transform parent, Vector3? position) where T : Object
        {
            GameObject raiz = original as GameObject ?? (original as Component).gameObject;
            var mapa = new Dictionary<Object, Object>();
            GameObject copia = CopiaArvore(raiz, mapa);
            copia.name = raiz.name + "(Clone)";
            foreach (var par in mapa)
                if (par.Key is Component c && c is not Transform) CopiaCampos(c, (Component)par.Value, mapa);
            if (parent != null) copia.transform.SetParent(parent);
            copia.transform.localPosition = raiz.transform.localPosition;
            if (position.HasValue) copia.transform.position = position.Value;
            else if (parent == null) copia.transform.position = raiz.transform.position;
            return (T)mapa[original];
        }

        static GameObject CopiaArvore(GameObject original, Dictionary<Object, Object> mapa)
        {
            var copia = new GameObject(original.name) { tag = original.tag, layer = original.layer, ativo = original.ativo };
            mapa[original] = copia;
            mapa[original.transform] = copia.transform;
            copia.transform.localPosition = original.transform.localPosition;
            copia.transform.localScale = original.transform.localScale;
            copia.transform.forward = original.transform.forward;
            foreach (Component c in original.componentes.Where(c => c is not Transform))
                mapa[c] = copia.AddComponent(c.GetType());
            foreach (Transform filho in original.transform.filhos.ToList())
            {
                GameObject f = CopiaArvore(filho.gameObject, mapa);
                f.transform.pai = copia.transform;
                copia.transform.filhos.Add(f.transform);
            }
            return copia;
        }

        /// <summary>Public and [SerializeField] fields of the scripts, and the stand-in's own state.</summary>
        static void CopiaCampos(Component de, Component para, Dictionary<Object, Object> mapa)
        {
            for (Type t = de.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute))) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField)) && t.Assembly != typeof(Object).Assembly) continue;
                    object valor = f.GetValue(de);
                    if (valor is Object o && mapa.TryGetValue(o, out Object novo)) valor = novo;
                    // A list or array field ends up shared with the original here, whereas Unity
                    // gives the clone its own copy. Readonly fields are copied too, although Unity
                    // does not serialize them.
                    f.SetValue(para, valor);
                }
        }

        public override string ToString() => name + " (" + GetType().Name + ")";
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool ativo = true;
        internal bool prefab;
        internal readonly List<Component> componentes = new List<Component>();

        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Host.objetos.Add(this);
        }

        public bool activeSelf => ativo;
        public bool activeInHierarchy => ativo && !destruido && !prefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Deactivating stops the coroutines of this object and its children.</summary>
        public void SetActive(bool value)
        {
            // No OnDisable or OnEnable is sent here, unlike Unity, which calls them on the
            // object's scripts when its active state changes.
            ativo = value;
            if (!value) Host.ParaRotinas(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            componentes.Add(c);
            return c;
        }

        public T GetComponent<T>() => componentes.Where(c => !c.destruido).OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => componentes.Where(c => !c.destruido).OfType<T>().ToArray();

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        /// <summary>
        /// Inactive children are searched too, unlike Unity, which skips inactive objects unless
        /// asked to include them.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T c = GetComponent<T>();
            foreach (Transform filho in transform.filhos)
                if (c == null) c = filho.gameObject.GetComponentInChildren<T>();
            return c;
        }

        /// <summary>Active objects of the scene only.</summary>
        public static GameObject Find(string name) => Host.objetos.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objetos.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        [NonSerialized] GameObject objeto;
        public GameObject gameObject { get => objeto; internal set => objeto = value; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        bool ligado = true;
        /// <summary>
        /// Changing enabled sends no OnEnable or OnDisable here, unlike Unity.
        /// </summary>
        public bool enabled { get => ligado; set => ligado = value; }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool acordou, comecou;

        public static void print(object message) => Debug.Log(message);

        /// <summary>Runs at once up to the first yield.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var rotina = new Coroutine { rotina = routine, dono = this };
            Host.rotinas.Add(rotina);
            rotina.Passo();
            return rotina;
        }

        /// <summary>By the method's name; the argument is converted to the parameter's type.</summary>
        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            MethodInfo m = Host.Metodo(GetType(), methodName);
            ParameterInfo[] ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { Convert.ChangeType(value, ps[0].ParameterType) };
            return StartCoroutine((IEnumerator)m.Invoke(this, args));
        }
    }

    public class Transform : Component
    {
        internal Transform pai;
        internal readonly List<Transform> filhos = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        /// <summary>Where the object points; LookAt turns it.</summary>
        public Vector3 forward = Vector3.forward;

        /// <summary>A child moves with its parent.</summary>
        public Vector3 position
        {
            // Only the parent's position is added here, whereas Unity also applies the parent's
            // rotation and scale.
            get => pai == null ? localPosition : pai.position + localPosition;
            set => localPosition = pai == null ? value : value - pai.position;
        }

        internal Vector3 lossyScale
        {
            get
            {
                Vector3 s = pai == null ? Vector3.one : pai.lossyScale;
                return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
            }
        }

        /// <summary>
        /// Always the world x axis here, whereas in Unity right turns with the object's rotation.
        /// </summary>
        public Vector3 right => Vector3.right;
        public Transform parent { get => pai; set => SetParent(value); }
        public int childCount => filhos.Count;
        public Transform GetChild(int index) => filhos[index];

        /// <summary>Keeps the world position.</summary>
        public void SetParent(Transform p)
        {
            Vector3 mundo = position;
            pai?.filhos.Remove(this);
            pai = p;
            p?.filhos.Add(this);
            position = mundo;
        }

        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 worldPosition) => forward = (worldPosition - position).normalized;
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator rotina;
        internal MonoBehaviour dono;
        internal object espera;
        internal int quadro;
        internal double ate;
        internal bool fim;

        internal void Passo()
        {
            try
            {
                if (!rotina.MoveNext()) { fim = true; return; }
            }
            catch (Exception e)
            {
                Host.Erro(e);
                fim = true;
                return;
            }
            espera = rotina.Current;
            quadro = Host.frame;
            if (espera is WaitForSeconds w) ate = Host.tempo + w.segundos;
        }

        /// <summary>null waits a frame, WaitForSeconds scaled time, WaitUntil its condition.</summary>
        internal bool Pronta()
        {
            if (Host.frame <= quadro) return false;
            if (espera is WaitForSeconds) return Host.tempo + 1e-6 >= ate;
            if (espera is WaitUntil u) return u.condicao();
            if (espera is Coroutine c) return c.fim;
            return true;
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    public sealed class WaitUntil : YieldInstruction
    {
        internal readonly Func<bool> condicao;
        public WaitUntil(Func<bool> predicate) { condicao = predicate; }
    }
}
