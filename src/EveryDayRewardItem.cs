/*
 * Builds the reward slot grid at startup. It places up to maxItemCount copies of template row by
 * row, sets each copy's EveryDayRewardSlot.slot to its index, and scales background to the area
 * they cover.
 */
using UnityEngine;

public class EveryDayRewardItem : MonoBehaviour
{
	public GameObject	template;
    public UIWidget     background;
    public int          maxItemCount = 8;
    public int          maxRows = 4;
    public int          maxColumns = 4;
    public int          spacing=128;
    public int          LineSpacing = 100;
    public int          padding = 10;
    
	void Start ()
	{
		if (template != null) 
		{
            int idx = 0;
            Bounds b = new Bounds();
             for (int y = 0; y < maxRows; ++y) 
			{
                for (int x = 0; x < maxColumns; ++x) 
                {
                    GameObject instance = NGUITools.AddChild(gameObject, template);
                    Transform t = instance.transform;
                    // Cell centres: with the defaults, x 1 and y 0 give (202, -60).
                    t.localPosition = new Vector3(padding + (x + 0.5f) * spacing, -padding - (y + 0.5f) * LineSpacing, 0.0f);
                    // There is no null check, so the template must carry an EveryDayRewardSlot.
                    EveryDayRewardSlot slot = instance.GetComponent(typeof(EveryDayRewardSlot)) as EveryDayRewardSlot;
                    slot.slot = idx;
                    // Bounds starts at the origin with zero size, so after adding each far corner,
                    // b.size covers the whole grid; 8 items in 4 columns end at (532, 220, 0).
                    b.Encapsulate(new Vector3(padding * 2f + (x + 1) * spacing, (-padding * 2f) - (y + 1) * LineSpacing, 0.0f));

                    if (++idx >= maxItemCount) 
                {
                        if (background != null) 
                        {
                            background.transform.localScale = b.size;
                        }
                        return;
                    }
                }
            }

             if (background != null) 
            {
                background.transform.localScale = b.size;
                }
        }
    }
}
