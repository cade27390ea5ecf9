using System.Collections.Generic;

/// <summary>
/// The level selector: the stories of the Story table in order, and the details of the one chosen.
/// </summary>
public class GameUILevelSelector : UIScreen<GameUILevelSelector>
{
    public UILabel m_lblDetail;
    private List<StoryModeBase> m_stories;

    /// <summary>
    /// Null past the last story.
    /// </summary>
    public StoryModeBase GetStoryByIndex(int index)
    {
        if (m_stories == null)
        {
            m_stories = new List<StoryModeBase>();
            foreach (Dictionary<string, string> row in GameConfig.LoadTable("Config/Story"))
            {
                StoryModeBase story = new StoryModeBase();
                story.uid = int.Parse(row["uid"]);
                story.storyTitle = row["title"];
                m_stories.Add(story);
            }
        }
        return index < m_stories.Count ? m_stories[index] : null;
    }

    public void ShowLevelDetail(StoryModeBase story)
    {
        m_lblDetail.text = story.storyTitle;
    }
}
