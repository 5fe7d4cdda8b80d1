/*
 * Runs whole sessions of Program from text commands and checks the printed screens. Play gives the
 * commands to a fresh Program and returns all of its output. Screen keeps only the part after the
 * last --- separator, which is the final frame plus any later messages. Names such as House2,
 * Exit2 and EndUI must match objects made by the Program constructor.
 */
using System.IO;
using System.Linq;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Three commands per house, twelve in all; the first nine cover houses 1 to 3 only.
    /// </summary>
    static string[] allHouses = Enumerable.Range(1, 4).SelectMany(n => new[] { "enter House" + n, "leave Exit" + n, "enter Exit" + n }).ToArray();

    static string Play(params string[] commands)
    {
        StringWriter output = new StringWriter();
        new Program(output).Run(new StringReader(string.Join("\n", commands)));
        return output.ToString();
    }

    /// <summary>
    /// The last part also holds any Unknown command lines and the quit message printed after the
    /// final frame.
    /// </summary>
    static string Screen(params string[] commands)
    {
        return Play(commands).Split("---").Last();
    }

    [Fact]
    public void IntroductionLeadsFromWelcomeToThePath()
    {
        Assert.Contains("PlayerUI: Welkom bij", Screen());
        Assert.Contains("PlayerUI: Probeer eerst eens rond te kijken", Screen("key", "look 1 0"));
        Assert.Contains("PlayerUI: Heel goed.", Screen("key", "look 1.5 0"));
        Assert.Contains("Volg het pad", Screen("key", "look 2 0", "enter Trig1"));
    }

    [Fact]
    public void LookingTurnsTheCamera()
    {
        // Angles are expected within 0 to 360, the range Quaternion.Euler wraps to, so a turn of
        // -10 degrees would show as 350.
        Assert.Contains("Camera: (350.00, 20.00, 0.00)", Screen("look 10 5"));
        Assert.Contains("Camera: (90.00, 0.00, 0.00)", Screen("look 0 -50"));
    }

    [Fact]
    public void WalkingFollowsTheCamera()
    {
        Assert.Contains("Player: (1.00, 0.00, -1.00)", Screen("look 45 0", "walk 1 1"));
    }

    [Fact]
    public void EscOpensTheQuitScreen()
    {
        string quitScreen = Screen("esc");
        Assert.Contains("Shown: QuitScreen\n", quitScreen);
        Assert.Contains("Cursor: shown", quitScreen);
        // Here Cancel is a method name sent to the Player's scripts, not the Cancel button that
        // esc sets.
        string back = Screen("esc", "click Player Cancel");
        Assert.Contains("Shown: PlayerUI, Objectives\n", back);
        Assert.Contains("Cursor: hidden", back);
        Assert.EndsWith("Cursor: shown\nThe program has quit.\n", Play("esc", "click Player Quit", "key"));
    }

    [Fact]
    public void ExitLeavesTheHouseOnceThePlayerHasWalked()
    {
        string room = Screen("enter House2", "enter Exit2");
        Assert.Contains("Player: (200.00, 0.00, 0.00)", room);
        Assert.Contains("PlayerUI: Hier is het onderdeel Attitude", room);
        string outside = Screen("enter House2", "enter Exit2", "leave Exit2", "enter Exit2");
        Assert.Contains("Player: (20.00, 0.00, 10.00)", outside);
        Assert.Contains("Sign2 Image: RGBA(0, 1, 0, 1)", outside);
        Assert.Contains("Objectives: Zoek huisje 3", outside);
        Assert.Contains("PlayerUI: Hopelijk heb je goed opgelet", outside);
    }

    [Fact]
    public void TestOpensOnlyWhenAllAreasAreDone()
    {
        // After nine commands three areas are done, and EndUI must not appear anywhere in the last
        // screen.
        Assert.DoesNotContain("EndUI", Screen(allHouses.Take(9).ToArray()));
        string test = Screen(allHouses);
        Assert.Contains("Shown: Objectives, EndUI, StartPanel\n", test);
        Assert.Contains("Cursor: shown", test);
    }

    [Fact]
    public void TestGivesTheScoreAndGrade()
    {
        Assert.Contains("Shown: PlayerUI, Objectives\n", Screen(allHouses.Append("click EndUI NotYet").ToArray()));
        Assert.Contains("Shown: Objectives, EndUI, AttitudePanel\n", Screen(allHouses.Append("click EndUI StartTest").ToArray()));
        string[] answers = { "StartTest", "AddPoint1 0", "AddPoint1 3", "RemovePoint1 3", "Inleveren1", "AddPoint2 2", "Inleveren2", "Inleveren3", "AddPoint4 1", "Inleveren4", "Inleveren5", "Inleveren", "Afsluiten" };
        string output = Play(allHouses.Concat(answers.Select(a => "click EndUI " + a)).Append("key").ToArray());
        Assert.Contains("Uitslag: Uw totale eindscore is 3 van de 16 punten. \n Hiermee is uw cijfer een 2.7\nShown: Objectives, EndUI, Uitslag\n", output);
        Assert.EndsWith("Cursor: shown\nThe program has quit.\n", output);
    }

    [Fact]
    public void UnknownCommandsRunNoFrame()
    {
        // Unknown commands run no frame, so their messages follow the opening screen's Cursor line
        // directly: jump matches no case, look 1 has too few words for axes, and Nowhere names no
        // object.
        Assert.EndsWith("Cursor: hidden\nUnknown command: jump\nUnknown command: look 1\nUnknown command: enter Nowhere\n", Play("jump", "look 1", "enter Nowhere"));
    }
}
