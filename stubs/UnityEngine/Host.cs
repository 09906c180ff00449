// Plain stand-in for Unity, written for the scripts in src/: the part of the Unity player that a host
// (a test or the example) drives. It holds the scene, runs frames (Awake, Start, FixedUpdate, contacts,
// Update, coroutines, LateUpdate, then destroys and scene loads), and takes keys, mouse and UI pointing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly List<Coroutine> rotinas = new List<Coroutine>();
        internal static readonly List<Object> aDestruir = new List<Object>();
        internal static HashSet<(Collider2D, Collider2D)> contatos = new HashSet<(Collider2D, Collider2D)>();
        internal static readonly HashSet<(Collider2D, Collider2D)> ignorados = new HashSet<(Collider2D, Collider2D)>();
        static HashSet<GameObject> sobMouse = new HashSet<GameObject>();
        static readonly HashSet<KeyCode> aPressionar = new HashSet<KeyCode>(), aSoltar = new HashSet<KeyCode>();
        static readonly HashSet<int> aClicar = new HashSet<int>();
        static float aRolar;
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
        internal static int frame;
        internal static double tempo, tempoReal;
        internal static GameObject apontado;

        /// <summary>Every line that Debug.Log and print wrote, and every exception a script threw.</summary>
        public static readonly List<string> log = new List<string>();
        /// <summary>Set by Application.Quit.</summary>
        public static bool saiu;

        /// <summary>A new, empty scene at time zero.</summary>
        public static void Clear()
        {
            Esvazia();
            tempo = tempoReal = 0;
            Time.timeScale = 1;
            aPressionar.Clear(); aSoltar.Clear(); aClicar.Clear(); aRolar = 0;
            Input.mousePosition = Vector3.zero;
            log.Clear();
            saiu = false;
            SceneManager.cenaAtiva = "";
            SceneManager.aCarregar = null;
        }

        /// <summary>Keeps the object and its children out of the scene, to be copied by Instantiate.</summary>
        public static GameObject Prefab(GameObject objeto)
        {
            objeto.prefab = true;
            objetos.Remove(objeto);
            foreach (Transform filho in objeto.transform.filhos) Prefab(filho.gameObject);
            return objeto;
        }

        public static void Press(KeyCode key) => aPressionar.Add(key);
        public static void Release(KeyCode key) => aSoltar.Add(key);
        public static void PressMouse(int button) => aClicar.Add(button);
        public static void MoveMouse(Vector3 position) => Input.mousePosition = position;
        public static void Scroll(float y) => aRolar = y;

        /// <summary>Points the UI pointer at an object (null: at none), with exit and enter events.</summary>
        public static void Point(GameObject alvo)
        {
            if (apontado == alvo) return;
            if (apontado) foreach (var h in apontado.GetComponents<IPointerExitHandler>()) Tenta(() => h.OnPointerExit(new PointerEventData(EventSystem.current)));
            apontado = alvo;
            if (alvo) foreach (var h in alvo.GetComponents<IPointerEnterHandler>()) Tenta(() => h.OnPointerEnter(new PointerEventData(EventSystem.current)));
        }

        /// <summary>Points at the object and clicks it; an input field elsewhere loses its focus.</summary>
        public static void Click(GameObject alvo)
        {
            Point(alvo);
            foreach (InputField campo in ObjetosAtivos().SelectMany(g => g.GetComponents<InputField>()))
                campo.isFocused = campo.gameObject == alvo;
            foreach (var h in alvo.GetComponents<IPointerClickHandler>()) Tenta(() => h.OnPointerClick(new PointerEventData(EventSystem.current)));
        }

        /// <summary>Frames of the given length until that much time has passed.</summary>
        public static void Run(float seconds, float frameLength = 0.02f)
        {
            for (int i = (int)Math.Round(seconds / frameLength); i > 0; i--) Frame(frameLength);
        }

        /// <summary>One frame of the given length.</summary>
        public static void Frame(float seconds = 0.02f)
        {
            frame++;
            tempoReal += seconds;
            Time.deltaTime = seconds * Time.timeScale;
            tempo += Time.deltaTime;
            Input.descendo = new HashSet<KeyCode>(aPressionar);
            Input.subindo = new HashSet<KeyCode>(aSoltar);
            Input.mouseDescendo = new HashSet<int>(aClicar);
            Input.mouseScrollDelta = new Vector2(0, aRolar);
            aPressionar.Clear(); aSoltar.Clear(); aClicar.Clear(); aRolar = 0;

            // Awake and Start run only at the start of the next Frame here, unlike Unity, which
            // calls Awake as soon as an active object or component is created; OnEnable and
            // OnDisable are never called in this stub.
            for (int i = 0; i < objetos.Count; i++)
                foreach (MonoBehaviour s in Scripts(objetos[i]).Where(s => !s.acordou))
                {
                    s.acordou = true;
                    Chama(s, "Awake");
                }
            for (int i = 0; i < objetos.Count; i++)
                foreach (MonoBehaviour s in Scripts(objetos[i]).Where(s => s.enabled && !s.comecou))
                {
                    s.comecou = true;
                    Chama(s, "Start");
                }
            // FixedUpdate runs exactly once per frame here, with the frame's own length, whereas
            // Unity steps it at its fixed timestep, zero or more times in a frame.
            ChamaTodos("FixedUpdate");
            Contatos();
            Mouse();
            ChamaTodos("Update");
            foreach (Coroutine c in rotinas.ToList())
            {
                if (c.fim) continue;
                if (!c.dono || !c.dono.gameObject.activeInHierarchy) c.fim = true;
                else if (c.Pronta()) c.Passo();
            }
            rotinas.RemoveAll(c => c.fim);
            ChamaTodos("LateUpdate");

            foreach (Object o in aDestruir.ToList()) Destroi(o);
            aDestruir.Clear();
            SceneManager.Carrega();
            Input.descendo.Clear(); Input.subindo.Clear(); Input.mouseDescendo.Clear();
        }

        internal static IEnumerable<GameObject> ObjetosAtivos() => objetos.Where(g => g.activeInHierarchy).ToList();
        internal static IEnumerable<Collider2D> Colisores2D() => ObjetosAtivos().SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled);

        static IEnumerable<MonoBehaviour> Scripts(GameObject g) =>
            g.activeInHierarchy ? g.GetComponents<MonoBehaviour>() : Enumerable.Empty<MonoBehaviour>();

        static void ChamaTodos(string metodo)
        {
            foreach (GameObject g in objetos.ToList())
                foreach (MonoBehaviour s in Scripts(g))
                    if (s.enabled && !s.destruido && g.activeInHierarchy) Chama(s, metodo);
        }

        internal static (Collider2D, Collider2D) Par(Collider2D a, Collider2D b) =>
            a.id <= b.id ? (a, b) : (b, a);

        /// <summary>Enter, Stay and Exit for colliders that start, go on or stop touching, to the scripts of both objects.</summary>
        static void Contatos()
        {
            List<Collider2D> colisores = Colisores2D().ToList();
            var agora = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colisores.Count; i++)
                for (int j = i + 1; j < colisores.Count; j++)
                {
                    var par = Par(colisores[i], colisores[j]);
                    // Any two enabled, overlapping colliders on different objects get contact
                    // messages here. Unity sends these only when at least one of the two has a
                    // Rigidbody2D, and it also skips pairs whose layers are set not to collide.
                    if (colisores[i].gameObject != colisores[j].gameObject && !ignorados.Contains(par) && colisores[i].Sobrepoe(colisores[j]))
                        agora.Add(par);
                }
            var antes = contatos;
            contatos = agora;
            foreach (var par in antes.Where(p => !agora.Contains(p))) Mensagem(par, "Exit");
            foreach (var par in agora) Mensagem(par, antes.Contains(par) ? "Stay" : "Enter");
        }

        static void Mensagem((Collider2D a, Collider2D b) par, string fase)
        {
            bool gatilho = par.a.isTrigger || par.b.isTrigger;
            string metodo = (gatilho ? "OnTrigger" : "OnCollision") + fase + "2D";
            foreach (var (eu, outro) in new[] { (par.a, par.b), (par.b, par.a) })
                if (!eu.gameObject.destruido)
                    foreach (MonoBehaviour s in eu.GetComponents<MonoBehaviour>())
                        Chama(s, metodo, gatilho ? outro : new Collision2D { collider = outro });
        }

        /// <summary>OnMouseEnter and OnMouseExit as the mouse moves onto or off an object's collider.</summary>
        static void Mouse()
        {
            Vector3 ponto = Input.mousePosition;
            var agora = new HashSet<GameObject>(ObjetosAtivos().Where(g =>
                g.GetComponents<Collider2D>().Any(c => c.enabled && c.Contem(ponto)) || g.GetComponents<Collider>().Any(c => c.Contem(ponto))));
            foreach (GameObject g in sobMouse.Where(g => !agora.Contains(g) && !g.destruido))
                foreach (MonoBehaviour s in g.GetComponents<MonoBehaviour>()) Chama(s, "OnMouseExit");
            foreach (GameObject g in agora.Where(g => !sobMouse.Contains(g)))
                foreach (MonoBehaviour s in g.GetComponents<MonoBehaviour>()) Chama(s, "OnMouseEnter");
            sobMouse = agora;
        }

        internal static MethodInfo Metodo(Type tipo, string nome)
        {
            if (!metodos.TryGetValue((tipo, nome), out MethodInfo m))
                metodos[(tipo, nome)] = m = tipo.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == nome);
            return m;
        }

        /// <summary>Calls a script's message method, if it has one; an exception is logged and the frame goes on.</summary>
        static void Chama(MonoBehaviour s, string nome, object arg = null)
        {
            MethodInfo m = Metodo(s.GetType(), nome);
            if (m == null) return;
            Tenta(() => m.Invoke(s, m.GetParameters().Length == 0 ? null : new[] { arg }));
        }

        static void Tenta(Action acao)
        {
            try { acao(); }
            catch (TargetInvocationException e) { Erro(e.InnerException); }
            catch (Exception e) { Erro(e); }
        }

        internal static void Erro(Exception e) => Escreve(e.GetType().Name + ": " + e.Message);

        internal static void Escreve(string linha)
        {
            log.Add(linha);
            Console.WriteLine(linha);
        }

        internal static void ParaRotinas(GameObject g)
        {
            foreach (Coroutine c in rotinas)
                for (Transform t = c.dono.transform; t != null; t = t.parent)
                    if (t == g.transform) c.fim = true;
        }

        static void Destroi(Object o)
        {
            if (o is Component c)
            {
                c.destruido = true;
                c.gameObject.componentes.Remove(c);
                return;
            }
            var g = (GameObject)o;
            foreach (Transform filho in g.transform.filhos.ToList()) Destroi(filho.gameObject);
            ParaRotinas(g);
            g.destruido = true;
            foreach (Component comp in g.componentes) comp.destruido = true;
            objetos.Remove(g);
            g.transform.pai?.filhos.Remove(g.transform);
        }

        /// <summary>All the scene's objects go, with their coroutines and contacts.</summary>
        internal static void Esvazia()
        {
            foreach (GameObject g in objetos) { g.destruido = true; g.componentes.ForEach(c => c.destruido = true); }
            objetos.Clear();
            rotinas.Clear();
            aDestruir.Clear();
            contatos.Clear();
            ignorados.Clear();
            sobMouse.Clear();
            apontado = null;
        }
    }
}
