using UnityEngine;

public class GameInformation : MonoBehaviour
{
    public string text;
    public Color color;

    //the console stands in for the screen
    public void Display(string text, float seconds, Color color)
    {
        this.text = text;
        this.color = color;
        Debug.Log(text);
    }
}
