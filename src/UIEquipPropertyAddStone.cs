/*
 * Holds the label and sprites that display an enchant stone's effect.
 */
using UnityEngine;

public class UIEquipPropertyAddStone : MonoBehaviour
{
    /*显示附魔石相关信息*/
    public UILabel lbl_stoneEffect;
    public UISprite stone;
    public UISprite stonecolor;
}
