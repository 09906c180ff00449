/*
 * A UI close button that shows an x while hovered. When clicked, it starts the fade-in on the
 * FadingImg object, loads scene_to_load and resets the shared GameManager.movements counter to 0.
 * It also starts a one-second wait before deactivating objeto_fechar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using TMPro;

public class CloseButton : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    public TextMeshProUGUI xis;
    public GameObject objeto_fechar;
    public string scene_to_load;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (EventSystem.current.IsPointerOverGameObject())
        {
            print("SAIR CLICADO");

            // Started by name on the FadingBlack component, so the coroutine runs on that object
            // rather than on this one.
            GameObject.Find("FadingImg").GetComponent<FadingBlack>().StartCoroutine("fadingIn");
            
            print("scene:" + scene_to_load);
            // A non-additive LoadScene completes on the next frame, so the lines below still run
            // in this one.
            SceneManager.LoadScene(scene_to_load,LoadSceneMode.Single);

            GameManager.movements = 0;

            StartCoroutine(Esperar(1));
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        xis.text = "x";
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        xis.text = string.Empty;
    }

    IEnumerator Esperar(float tempo)
    {
        yield return new WaitForSeconds(tempo);
        objeto_fechar.SetActive(false);
    }

}
