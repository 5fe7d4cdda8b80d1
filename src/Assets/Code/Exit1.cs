/*
 * Ends a visit to an area when the player walks back into this trigger. It teleports the player
 * out, turns the sign's image green, and sets the new objective text. It then records the area in
 * StoryHandler.areaCompleted[areaNum] and asks StoryHandler to check whether every area is done.
 */
using UnityEngine;
using UnityEngine.UI;

public class Exit1 : MonoBehaviour
{
    public Transform destination;
    public int areaNum;
    public StoryHandler storyHandler;
    public GameObject player;
    public bool startExplore;
    public UIHandler ui;
    public Canvas sign;
    public Text objective;
    public string newObj;
    /// <summary>
    /// Any collider leaving the trigger arms the exit. This means a player placed inside by
    /// House1Trig must step out once before re-entering counts.
    /// </summary>
    void OnTriggerExit(Collider col)
    {
        startExplore = true;
    }

    void OnTriggerEnter(Collider col)
    {
        if (startExplore && col.tag == "Player")
        {
            player.transform.position = destination.position;
            Image img = sign.GetComponentInChildren<Image>();
            img.color = Color.green; 
            objective.text = newObj;
            ui.DisplayText("Hopelijk heb je goed opgelet. \n Als je alle huisjes hebt gehad volgt een toets.");
            // areaNum must be 0–3, because StoryHandler fills areaCompleted with four entries.
            storyHandler.areaCompleted[areaNum] = true;
            storyHandler.CheckAllAreasDone();
        }
    }

}
