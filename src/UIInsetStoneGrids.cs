/*
 * Shows the inset stones handed over in item_list, with one child per entry built from the
 * template prefab. refreshGrid adds or destroys children until their count equals item_list.Count,
 * then walks the dictionary keys, each a hole index, and fills the next child. A stone with a base
 * item gets its icon at half size and a bonus label built from StoneCombine.GetGemData through
 * ReturnLable; a null entry leaves its slot blank. The caller fills item_list before calling
 * refreshGrid.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIInsetStoneGrids : MonoBehaviour
{
    public GameObject template;
    /// <summary>
    /// Keys are hole indexes; a value is the gem, or null for an unknown stone.
    /// </summary>
    public Dictionary<int, InvGameItem> item_list = new Dictionary<int, InvGameItem>();

    public int squareNum { get; set; }

    public void refreshGrid()
    {
        int count = transform.GetChildCount();

        int itemCount = 0;
        int oldCount = item_list.Count;
        if (oldCount > count)
        {
            itemCount = oldCount - count;
            if (itemCount > 0)
            {
                for (int i = 0; i < itemCount; i++)
                {
                    NGUITools.AddChild(gameObject, template);
                }
            }
        }
        else
        {
            if (count > oldCount)
            {
                itemCount = count - oldCount;
                if (itemCount > 0)
                {
                    for (int i = 0; i < itemCount; i++)
                    {
                        UnityEngine.Object.DestroyImmediate(transform.GetChild(0).gameObject);
                    }
                }
            }
        }
        int trycount = 0;
        if (template != null && transform.GetChildCount() > 0)
        {
            if (item_list.Count == 0)
            {
                return;
            }
            foreach (int i in item_list.Keys)
            {
                GameObject tmp = transform.GetChild(trycount).gameObject;
                trycount++;
                UIEquipPropertyAddStone stone = tmp.GetComponent<UIEquipPropertyAddStone>();

                if (item_list[i] != null)
                {
                    StoneCombineUID item = new StoneCombineUID();
                    stone.stonecolor.color = (item_list[i] != null) ? item_list[i].ItemColor : Color.white;
                    if (item_list[i].baseItem != null)
                    {
                        tmp.name = i.ToString();
                        stone.stone.enabled = true;
                        stone.stone.atlas = item_list[i].baseItem.iconAtlas;
                        stone.stone.spriteName = item_list[i].baseItem.iconName;
                        stone.stone.MakePixelPerfect();
                        // Halving the scale after MakePixelPerfect draws the icon at half its
                        // native pixel size.
                        stone.stone.transform.localScale = stone.stone.transform.localScale / 2.0f;

                        stone.stonecolor.enabled = false;
                        // GetGemData supplies the bonus type and value. When baseItem is null, the
                        // empty StoneCombineUID created above is passed to ReturnLable instead.
                        item = StoneCombine.GetGemData(item_list[i].baseItem.uid);
                    }
                    else
                    {
                        stone.stone.enabled = false;
                        stone.stonecolor.enabled = false;
                    }
                    if (item_list[i] != null)
                    {
                        stone.lbl_stoneEffect.text = ReturnLable(item);
                        stone.lbl_stoneEffect.enabled = true;
                    }
                    else
                    {
                        stone.lbl_stoneEffect.text = string.Empty;
                        stone.lbl_stoneEffect.enabled = false;
                    }
                }
                else
                {
                    stone.stone.enabled = false;
                    stone.stonecolor.enabled = false;
                    stone.lbl_stoneEffect.enabled = false;
                }
            }
        }

        gameObject.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Formats the stone's bonus with the localized template named after its EQUIP_PROPERTY value.
    /// A type of 0 means no bonus and yields an empty label, as does a null stone.
    /// </summary>
    string ReturnLable(StoneCombineUID stone)
    {
        string szstr = string.Empty;
        if (stone != null)
        {
            EQUIP_PROPERTY property = (EQUIP_PROPERTY)stone.type;
            szstr = string.Format(GameConfig.GetString(property.ToString()), stone.values);
            if (stone.type == 0)
            {
                szstr = string.Empty;
            }
        }
        return szstr;
    }
}
