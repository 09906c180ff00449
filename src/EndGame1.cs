/*
 * On start, reads three move thresholds from the Movimentos component on MovsCounter and hides the
 * listed UI objects. It then turns off CameraEdge and CameraScroll on the main camera and rates
 * the shared GameManager.movements count with one to three stars.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class EndGame1 : MonoBehaviour
{
    public int stars_3;
    public int stars_2;
    public int stars_1;
    public GameObject[] ui;
    public TextMeshProUGUI starDesempenho;

    void Start()
    {
        stars_1 = GameObject.Find("MovsCounter").GetComponent<Movimentos>().movimentos_max;
        stars_2 = GameObject.Find("MovsCounter").GetComponent<Movimentos>().movimentos_med;
        stars_3 = GameObject.Find("MovsCounter").GetComponent<Movimentos>().movimentos_min;

        foreach (GameObject item in ui)
        {
            item.SetActive(false);
        }
        Camera.main.GetComponent<CameraEdge>().enabled = false;
        Camera.main.GetComponent<CameraScroll>().enabled = false;
        TheEnd();
    }

    void Update()
    {

    }

    void TheEnd()
    {
        // With movimentos_min 10 and movimentos_max 20, 10 or fewer moves gives three stars, 11 to
        // 19 gives two, and 20 or more gives one.
        if (GameManager.movements <=stars_3)
        {
            Debug.Log("3 stars!");
            starDesempenho.text = "* * *";
        }
        if(GameManager.movements > stars_3 && GameManager.movements < stars_1)
        {
            Debug.Log("2 stars!");
            starDesempenho.text = "* *";
        }
        if (GameManager.movements >= stars_1)
        {
            Debug.Log("1 star!");
            starDesempenho.text = "*";
        }
    }
}
