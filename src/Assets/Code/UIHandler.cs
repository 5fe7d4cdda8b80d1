/*
 * Replaces the target Text's contents, overwriting whatever message was shown before.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHandler : MonoBehaviour
{
    public Text textElement;
    public void DisplayText(string textToDisplay)
    {
        textElement.text = textToDisplay;
    }
}
