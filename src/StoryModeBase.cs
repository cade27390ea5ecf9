/// <summary>
/// A story of the Story table: its id and title.
/// </summary>
public class StoryModeBase
{
    public int uid;
    public string storyTitle;
}
