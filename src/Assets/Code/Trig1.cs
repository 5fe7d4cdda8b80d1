/*
 * Any collider entering sets trigger1, which moves StoryHandler from step 2 to step 3.
 */
using UnityEngine;

public class Trig1 : MonoBehaviour
{
    public StoryHandler storyHandler;
    void OnTriggerEnter(Collider col)
    {
        storyHandler.trigger1 = true;
    }
}
