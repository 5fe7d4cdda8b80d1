/*
 * When the player enters, it disarms the matching Exit1 and teleports the player to the house's
 * destination with an intro message.
 */
using UnityEngine;
using UnityEngine.UI;

public class House1Trig : MonoBehaviour
{
    public Transform destination;
    public GameObject player;
    public UIHandler ui;
    public Exit1 exit1;
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // Cleared before the teleport so Exit1 ignores entries until a collider has left its
            // trigger again.
            exit1.startExplore = false;
            player.transform.position = destination.position;
            ui.DisplayText("Hier is het onderdeel Attitude van mijn portfolio. \n Kijk rustig rond en ga naar het midden van de ruimte als je klaar bent.");
            
        }
    }

}
