// Plain stand-in for Unity, written for the scripts in src/: the built-in components, input, time and
// physics queries that they call. Nothing is drawn, played or simulated: the components keep their values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>No gravity and no motion from velocity: the values are kept for the scripts.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public void AddForce(Vector2 force) => velocity += force;
    }

    /// <summary>A box: its object's position plus offset, size times the object's scale.</summary>
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 size = Vector2.one;
        public Vector2 offset;

        public bool IsTouching(Collider2D collider) => Host.contatos.Contains(Host.Par(this, collider));

        internal Vector2 centro => (Vector2)transform.position + offset;

        internal Vector2 meio
        {
            get
            {
                Vector3 escala = transform.lossyScale;
                return new Vector2(Mathf.Abs(size.x * escala.x) / 2, Mathf.Abs(size.y * escala.y) / 2);
            }
        }

        internal bool Contem(Vector2 ponto) => Mathf.Abs(ponto.x - centro.x) <= meio.x && Mathf.Abs(ponto.y - centro.y) <= meio.y;

        /// <summary>Boxes that touch or overlap.</summary>
        internal bool Sobrepoe(Collider2D outro) =>
            Mathf.Abs(outro.centro.x - centro.x) <= meio.x + outro.meio.x && Mathf.Abs(outro.centro.y - centro.y) <= meio.y + outro.meio.y;
    }

    public class BoxCollider2D : Collider2D { }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>The enabled collider on an active object that holds the origin.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
            new RaycastHit2D { collider = Host.Colisores2D().FirstOrDefault(c => c.Contem(origin)) };

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2)
        {
            var par = Host.Par(collider1, collider2);
            Host.ignorados.Add(par);
            Host.contatos.Remove(par);
        }
    }

    /// <summary>A 3D box for Physics.Raycast: its object's position, size times the scale, seen along z.</summary>
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;

        internal bool Contem(Vector3 ponto)
        {
            Vector3 escala = transform.lossyScale, centro = transform.position;
            return Mathf.Abs(ponto.x - centro.x) <= Mathf.Abs(size.x * escala.x) / 2
                && Mathf.Abs(ponto.y - centro.y) <= Mathf.Abs(size.y * escala.y) / 2;
        }
    }

    public class BoxCollider : Collider { }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { collider = Host.ObjetosAtivos().SelectMany(g => g.GetComponents<Collider>()).FirstOrDefault(c => c.Contem(ray.origin)) };
            return hitInfo.collider != null;
        }
    }

    public struct AnimatorStateInfo
    {
        internal string estado;
        public float length => 0;
        public float normalizedTime => 0;
        public bool IsName(string name) => estado == name;
    }

    /// <summary>No clips: Play sets the current state, SetBool keeps the value.</summary>
    public class Animator : Behaviour
    {
        string estado = "";
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void Play(string stateName) => estado = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { estado = estado };
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool b) && b;
    }

    public class AudioSource : Behaviour
    {
        public float time;
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void SetScheduledEndTime(double time) { }
    }

    public static class AudioSettings
    {
        public static double dspTime => Host.tempoReal;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The active camera tagged MainCamera.</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>The plainest mapping: a screen point is the same world point.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
        public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(position), Vector3.forward);
    }

    public class Light : Behaviour
    {
        public float spotAngle = 30, range = 10;
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class PlatformEffector2D : Behaviour
    {
        public float rotationalOffset;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public enum KeyCode { None, Return, KeypadEnter, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow }

    /// <summary>The host presses and releases keys and buttons; each is down, or up, for one frame.</summary>
    public static class Input
    {
        internal static HashSet<KeyCode> descendo = new HashSet<KeyCode>(), subindo = new HashSet<KeyCode>();
        internal static HashSet<int> mouseDescendo = new HashSet<int>();

        public static Vector3 mousePosition { get; internal set; }
        public static Vector2 mouseScrollDelta { get; internal set; }

        public static bool GetKeyDown(KeyCode key) => descendo.Contains(key);
        public static bool GetKeyDown(string name) => Enum.TryParse(name, true, out KeyCode k) && GetKeyDown(k);
        public static bool GetKeyUp(KeyCode key) => subindo.Contains(key);
        public static bool GetMouseButtonDown(int button) => mouseDescendo.Contains(button);
    }

    public static class Screen
    {
        public static int width { get; set; } = 800;
        public static int height { get; set; } = 600;
    }

    public static class Time
    {
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Escreve(message?.ToString());
    }

    public static class Application
    {
        public static void Quit() => Host.saiu = true;
    }
}
