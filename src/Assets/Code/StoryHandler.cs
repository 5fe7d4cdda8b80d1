/*
 * Drives the intro tutorial as steps 0–3. Update advances storyPoint when its condition is met,
 * and the text shown is allTexts[storyPoint]. The conditions are any key, then horizontal mouse
 * movement, then trigger1 set by Trig1. It also tracks four completed areas and switches to the
 * end UI once Exit1 reports they are all done.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryHandler : MonoBehaviour
{
    public List<string> allTexts;
    int storyPoint = 0;
    public List<bool> areaCompleted;
    public UIHandler screenText;
    public Canvas PlayerUI;
    public Canvas EndUI;
    bool gameStart = false;
    public bool trigger1 = false;

    void Start()
    {
        // Appends to allTexts, so storyPoint lines up with these texts only if the list starts
        // empty.
        allTexts.Add("Welkom bij het ICT-Didactiekportfolio van Sam Jansen. \n Druk op een toets om te starten.");
        allTexts.Add("Probeer eerst eens rond te kijken door de muis te bewegen");
        allTexts.Add("Heel goed. Probeer nu eens naar voren te lopen. Bewegen kan met de toetsen W, A, S en D");
        allTexts.Add("Dit portfolio is een interactieve ervaring. \n Volg het pad en vind de huisjes om de onderdelen van het portfolio te zien.");
        storyPoint = 0;
        NextStoryPoint();
        areaCompleted = new List<bool>();
        // Creates four entries, all false; Exit1.areaNum indexes into this list.
        for(int i = 0; i < 4; i++)
        {
            areaCompleted.Add(false);
        }
    }
    void Update()
    {
        if(storyPoint == 0 && Input.anyKey)
        {
            storyPoint++;
            NextStoryPoint();
        }
        // Needs a mouse X axis value above 1 in a single frame, so slow movement does not advance
        // the tutorial.
        if (storyPoint == 1 && Input.GetAxis("Mouse X") > 1f)
            
        {
            storyPoint++;
            NextStoryPoint();
        }
        // Step 3 has no further condition, so the story stays there.
        if(storyPoint == 2 && trigger1)
        {
            storyPoint++;
            NextStoryPoint();
        }
    }
    public void NextStoryPoint()
    {
        screenText.DisplayText(allTexts[storyPoint]);
    }

    public void CheckAllAreasDone()
    {
        bool alldone = true;
        foreach(bool area in areaCompleted)
        {
            // An empty list would leave alldone true and end the game at once.
            if (area == false)
            {
                alldone = false;
            }
        }
        if(alldone == true)
        {
            PlayerUI.gameObject.SetActive(false);
            EndUI.gameObject.SetActive(true);
            Cursor.visible = true;
        }
    }
}
