/*
 * Rewrites its TextMeshProUGUI every frame with the static GameManager.movements count.
 */
using UnityEngine;
using TMPro;

public class Pega_n_comandos : MonoBehaviour {

	 void Start () {
		
	}
	 void Update () {
		GetComponent<TextMeshProUGUI>().text = "COMANDOS: " + GameManager.movements;
		
	}
}
