/*
 * Data for one chat line: its text, the UI Text showing it, and its kind.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]

public class Message 
{

    public string text;
    public Text textObject;
    public MessageType messageType;

    public enum MessageType{

        playerMessage,
        info

    }


}
