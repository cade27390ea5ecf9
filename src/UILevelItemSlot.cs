/*
 * Each level-select entry registers itself by index in a shared static table, shows its story's
 * title from the selector, and on click opens that story's detail if the hero may play it,
 * highlighting only itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class UILevelItemSlot : MonoBehaviour 
{
	public	UISprite		m_imgSelect;
	public	UILabel			m_levelName;

	public StoryModeBase	m_story = null;

	public int				nIndex = 0;

	/// <summary>
	/// Keyed by nIndex, so a second slot with the same index overwrites the first.
	/// </summary>
	public static	Dictionary<int, UILevelItemSlot>	ms_slots = new Dictionary<int, UILevelItemSlot>();

	#region Misc
	public void Refresh()
	{
		if (GameUILevelSelector.Instance == null)
		{
			return;
		}

		// With no story, the label is cleared and OnClick does nothing.
		m_story = GameUILevelSelector.Instance.GetStoryByIndex(nIndex);
		if (m_story != null)
		{
			m_levelName.text = m_story.storyTitle;
		}
		else
		{
			m_levelName.text = string.Empty;
		}
	}

	public void SetSelected(bool bSelect)
	{
		m_imgSelect.enabled = bSelect;
	}

	#endregion

	public void OnClick()
	{
		if(m_story != null && Hero.MyHero.GetStoryAvailable(m_story.uid))
		{
			GameUILevelSelector.Instance.ShowLevelDetail(m_story);
			foreach(KeyValuePair<int, UILevelItemSlot> slotPair in ms_slots)
			{
				slotPair.Value.SetSelected(slotPair.Value == this);
			}
		}
	}

	#region MonoBehaviour functions
	void Awake()
	{
		ms_slots[nIndex] = this;
		SetSelected(false);
		Refresh();
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
	#endregion
}
