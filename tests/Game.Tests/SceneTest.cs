/// <summary>A test on a freshly started program, driven by the host's typed commands.</summary>
public abstract class SceneTest
{
    protected SceneTest() { Program.Start(); }

    /// <summary>Runs the commands; returns what they printed.</summary>
    protected static string Run(params string[] lines)
    {
        string output = "";
        foreach (string line in lines) output += Program.Run(line);
        return output;
    }
}
