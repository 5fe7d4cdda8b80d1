/*
 * Moves the player along the main camera's axes from the Horizontal and Vertical inputs. While
 * Cancel is held, it swaps the player UI for a quit screen, and the Cancel method swaps them back.
 */
using UnityEngine;

public class PlayerChar : MonoBehaviour
{
    public float moveSpeed;
    public GameObject playerUI;
    public GameObject objectives;
    public GameObject quitScreen;
    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        // GetButton is true on every frame the button is held, so this block reruns each of those
        // frames.
        if (Input.GetButton("Cancel"))
        {
            Cursor.visible = true;
            playerUI.SetActive(false);
            objectives.SetActive(false);
            quitScreen.SetActive(true);
        }
            float horizontalMove = Input.GetAxis("Horizontal");
        float verticalMove = Input.GetAxis("Vertical");
        if(verticalMove != 0) {
            // Uses the camera's full forward vector, including its pitch, so looking up or down
            // also moves the player vertically. Scaling by deltaTime keeps the speed independent
            // of frame rate.
            transform.position += Camera.main.transform.forward * verticalMove * moveSpeed * Time.deltaTime;
        }
        if(horizontalMove != 0)
        {
            // Runs in addition to the forward step, so diagonal input combines both moves.
            transform.position += Camera.main.transform.right * horizontalMove * moveSpeed * Time.deltaTime;
        }
    }

    public void Quit()
    {
        Application.Quit();
    }

    public void Cancel()
    {
        Cursor.visible = false;
        playerUI.SetActive(true);
        objectives.SetActive(true);
        quitScreen.SetActive(false);
    }
}
