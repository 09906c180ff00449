using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ListaComandos : MonoBehaviour
{
    public GameObject chatPanel, textObject;

    List<Message> messageList = new List<Message>();
    // Start is called before the first frame update
    void Start()
    {
        // Shares GameManager's history list and builds one text line per entry, once at Start;
        // later commands are not shown.
        messageList = GameObject.Find("GameManager").GetComponent<GameManager>().messageListStored;
        for(int i = 0; i < messageList.Count; i++){
            GameObject newText = Instantiate(textObject, chatPanel.transform);
            newText.GetComponent<Text>().text = messageList[i].text;

        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
