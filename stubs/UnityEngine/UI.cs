// Plain stand-in for Unity, written for the scripts in src/: UI, TextMesh Pro, event system and scene types.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class InputField : Behaviour
    {
        public string text = "";
        /// <summary>Set by ActivateInputField; a host click elsewhere takes it away.</summary>
        public bool isFocused { get; internal set; }
        public void ActivateInputField() => isFocused = true;
    }
}

namespace TMPro
{
    using UnityEngine;

    public class TMP_Text : Behaviour
    {
        public string text = "";
    }

    public class TextMeshPro : TMP_Text { }

    public class TextMeshProUGUI : TMP_Text { }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
    }

    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }

    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();
        /// <summary>True while the host points at an active UI object.</summary>
        public bool IsPointerOverGameObject() => Host.apontado && Host.apontado.activeInHierarchy;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>A load takes effect at the end of the frame: the scene's objects go, then sceneLoaded tells the host.</summary>
    public static class SceneManager
    {
        internal static string cenaAtiva = "", aCarregar;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => aCarregar = sceneName;
        public static Scene GetActiveScene() => new Scene { name = cenaAtiva };

        internal static void Carrega()
        {
            if (aCarregar == null) return;
            string nome = aCarregar;
            aCarregar = null;
            Host.Esvazia();
            cenaAtiva = nome;
            sceneLoaded?.Invoke(new Scene { name = nome }, LoadSceneMode.Single);
        }
    }
}
