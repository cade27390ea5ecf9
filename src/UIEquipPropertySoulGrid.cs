/*
 * Keeps a row of star sprites sized to EStarValue.MaxValue and paints it from an item's soul
 * results. refreshGrid first adds copies of m_SoulStar, or destroys surplus children, until the
 * count matches. It then renames each star to its index and sets its sprite: the first
 * m_ESoulTimes stars show success, the last m_ESoulFail stars show failure, and the rest are
 * empty. A null item returns before anything changes.
 */
using System;
using UnityEngine;

//begin SoulStar
public class UIEquipPropertySoulGrid : MonoBehaviour
{
    public GameObject m_SoulStar;

    public void refreshGrid(InvGameItem item)
    {
        if (item == null)
        {
            return;
        }
        //一把灵饰10级需要10颗星
        int itemstarnums = 0;
        int count = (int)EStarValue.MaxValue;
        int oldCont = transform.GetChildCount();
        if (count > oldCont)
        {
            itemstarnums = count - oldCont;
            if (itemstarnums > 0)
            {
                for (int i = 0; i < itemstarnums; i++)
                {
                    NGUITools.AddChild(gameObject, m_SoulStar);
                }
            }
        }
        else
        {
            if (oldCont > count)
            {
                itemstarnums = oldCont - count;
                if (itemstarnums > 0)
                {
                    for (int i = 0; i < itemstarnums; i++)
                    {
                        // DestroyImmediate removes the child at once, so index 0 always points at
                        // the next surplus star and the child count read below is already correct.
                        UnityEngine.Object.DestroyImmediate(transform.GetChild(0).gameObject);
                    }
                }
            }
        }
        
        int trycount = 0;
        if (m_SoulStar != null && transform.GetChildCount() > 0)
        {
            for (int i = 0; i < (int)EStarValue.MaxValue; i++)
            {
                GameObject Star = transform.GetChild(trycount).gameObject;
                trycount++;
                UISprite s_star = Star.GetComponent<UISprite>();

                Star.name = i.ToString();

                // Example with ten stars, three successes and two failures: stars 0 to 2 show
                // success, 8 and 9 show failure, and 3 to 7 are empty. Where the two ranges
                // overlap, success is checked first and wins.
                if (i < item.m_ESoulTimes)
                {
                    s_star.spriteName = "Star_success";
                }
                else
                    if (i >= (int)EStarValue.MaxValue - item.m_ESoulFail)
                    {
                        s_star.spriteName = "Star_loser";
                    }
                    else
                    {
                        s_star.spriteName = "Star_empty";
                    }
                s_star.MakePixelPerfect();

            }
        }
        gameObject.transform.GetComponent<UIGrid>().repositionNow = true;
    }
}
//end SoulStar
