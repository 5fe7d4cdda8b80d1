/*
 * Runs a five-section scored quiz. Each section's answer controls call AddPointN or RemovePointN
 * to set an entry of that section's array to 1 or 0. InleverenN then adds that array's current sum
 * to totalPoints and moves to the next panel. The final Inleveren turns the running total into a
 * grade shown on the result panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndTest : MonoBehaviour
{
    public bool testStart;
    public int[] points1;
    public int[] points2;
    public int[] points3;
    public int[] points4;
    public int[] points5;
    public Canvas PlayerUI;
    public GameObject StartPanel;
    public GameObject AttitudePanel;
    public GameObject VaardighedenPanel;
    public GameObject InfoPanel;
    public GameObject Didactisch1Panel;
    public GameObject Didactisch2Panel;
    public GameObject LaatstePanel;
    public GameObject Uitslag;
    public Text uitslagText;
    public int totalPoints;
    // Start is called before the first frame update
    void Start()
    {
        // The sizes 4 + 3 + 3 + 3 + 3 add up to the 16 points used as the maximum in Inleveren.
        // Any question index outside an array's size throws IndexOutOfRangeException.
        points1 = new int[4];
        points2 = new int[3];
        points3 = new int[3];
        points4 = new int[3];
        points5 = new int[3];
    }
    public void NotYet()
    {
        PlayerUI.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }
    public void StartTest()
    {
        AttitudePanel.SetActive(true);
        StartPanel.SetActive(false);
    }
    /// <summary>
    /// Sets a flag rather than incrementing, so adding the same question twice still counts one
    /// point.
    /// </summary>
    public void AddPoint1(int question)
    {
        points1[question] = 1;
    }
    public void RemovePoint1(int question)
    {
        points1[question] = 0;
    }
    public void Inleveren1()
    {
        // Adds the array's current values to totalPoints, which is only ever increased here. Each
        // call therefore adds the section's sum again.
        foreach(int i in points1)
        {
            totalPoints += i;
        }
        VaardighedenPanel.SetActive(true);
        AttitudePanel.SetActive(false);
    }
    public void AddPoint2(int question)
    {
        points2[question] = 1;
    }
    public void RemovePoint2(int question)
    {
        points2[question] = 0;
        
    }
    public void Inleveren2()
    {
        foreach (int i in points2)
        {
            totalPoints += i;
        }
        VaardighedenPanel.SetActive(false);
        InfoPanel.SetActive(true);
    }
    public void AddPoint3(int question)
    {
        points3[question] = 1;
    }
    public void RemovePoint3(int question)
    {
        points3[question] = 0;

    }
    public void Inleveren3()
    {

        foreach (int i in points3)
        {
            totalPoints += i;
        }
        Didactisch1Panel.SetActive(true);
        InfoPanel.SetActive(false);
    }
    public void AddPoint4(int question)
    {
        points4[question] = 1;
    }
    public void RemovePoint4(int question)
    {
        points4[question] = 0;

    }
    public void Inleveren4()
    {
        foreach (int i in points4)
        {
            totalPoints += i;
        }
        Didactisch1Panel.SetActive(false);
        Didactisch2Panel.SetActive(true);
    }
    public void AddPoint5(int question)
    {
        points5[question] = 1;
    }
    public void RemovePoint5(int question)
    {
        points5[question] = 0;

    }
    public void Inleveren5()
    {
        foreach (int i in points5)
        {
            totalPoints += i;
        }
        LaatstePanel.SetActive(true);
        Didactisch2Panel.SetActive(false);
    }
    public void Inleveren()
    {
        LaatstePanel.SetActive(false);
        Uitslag.SetActive(true);
        // The float literal forces real division; plain int division would give 0 for every total
        // below 16.
        float cijfer = totalPoints / 16f;
        // Maps the 0–16 range onto a grade from 1 to 10. For example, 8 points gives 0.5 * 9 + 1 =
        // 5.5, and 0 points gives 1.0.
        cijfer = cijfer * 9f + 1f;
        uitslagText.text = "Uw totale eindscore is " + totalPoints + " van de 16 punten. \n Hiermee is uw cijfer een " + cijfer.ToString("F1");
    }
    public void Afsluiten()
    {
        Application.Quit();
    }
}
