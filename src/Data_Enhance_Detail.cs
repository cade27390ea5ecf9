/*
 * Fills an enhancement detail panel for one item from the shared EnhanceCalculate singleton.
 * refresh first blanks the panel through Initialize and has the calculator compute for the item.
 * It then only reads the calculator's fields: the stat change, the coin or diamond price, up to
 * two material icons with owned/needed counts, and a status line. What is shown is whatever state
 * Calculate left, so Calculate must run before any of those reads.
 */
using System.Text;
using UnityEngine;

public class Data_Enhance_Detail : MonoBehaviour
{
    public UILabel Detail;
    public UISprite Icon1;
    public UISprite Icon2;
    public UISprite Icon1_background;
    public UISprite Icon2_background;
    public UIWidget Coins;
    public UIWidget Diamond;
    public UILabel lbl_icon1;
    public UILabel lbl_icon2;
    public UILabel lbl_percentagy;
    public UILabel lbl_price;
    public UILabel Atk_Def;

    /// <summary>
    /// With a null item the text, stat and price parts stay blank, but the material and status
    /// parts still show what the calculator holds after Calculate(null).
    /// </summary>
    public void refresh(InvGameItem item)
    {
        // Clearing first keeps text from a previously shown item out of parts that a branch below
        // does not write.
        Initialize();
        EnhanceCalculate.Instance.Calculate(item);
        if (item != null)
        {
            Detail.text = GameConfig.GetString("LBL_ENHANCERESULT");
            // The _B value goes left of the arrow and the _A value right of it; attack and defence
            // differ only in colour tag and label key, and [-] closes the colour.
            if (EnhanceCalculate.Instance.isAtk)
            {
                this.Atk_Def.text = "[fff000]" + GameConfig.GetString("TIP_ATK_LABEL") + ": " + EnhanceCalculate.Instance.GetAtkDefValue_B(item) + " --> " + EnhanceCalculate.Instance.GetAtkDefValue_A(item) + "[-]";
            }
            else
            {
                this.Atk_Def.text = "[00ff00]" + GameConfig.GetString("TIP_DEF_LABEL") + ": " + EnhanceCalculate.Instance.GetAtkDefValue_B(item) + " --> " + EnhanceCalculate.Instance.GetAtkDefValue_A(item) + "[-]";
            }
            // Exactly one currency widget is turned on, and the price comes from the matching
            // calculator field.
            if (EnhanceCalculate.Instance.isCoins)
            {
                Coins.enabled = true;
                Diamond.enabled = false;
                lbl_price.text = "[00ff00]" + EnhanceCalculate.Instance.coins_price + "[-]";
            }
            else
            {
                Coins.enabled = false;
                Diamond.enabled = true;
                lbl_price.text = "[00ff00]" + EnhanceCalculate.Instance.Diamond_price + "[-]";
            }
        }

        // A missing material hides its icon, name label and background together; the second
        // material follows the same rules.
        if (EnhanceCalculate.Instance.material_1 == null)
        {
            Icon1.enabled = false;
            lbl_icon1.enabled = false;
            Icon1_background.enabled = false;
        }
        else
        {
            Icon1.enabled = true;
            lbl_icon1.enabled = true;
            Icon1_background.enabled = true;
            Icon1.atlas = EnhanceCalculate.Instance.material_1.baseItem.iconAtlas;
            Icon1.spriteName = EnhanceCalculate.Instance.material_1.baseItem.iconName;
            Icon1_background.color = EnhanceCalculate.Instance.material_1 != null ? EnhanceCalculate.Instance.material_1.ItemColor : Color.white;
            Icon1.MakePixelPerfect();
            lbl_icon1.text = EnhanceCalculate.Instance.material_1.baseItem.name + "\n";
            // Counts below the requirement show in red: 2 owned of 5 needed ends the label in a
            // red 2/5, while 5/5 or 7/5 has no colour.
            if (EnhanceCalculate.Instance.Cur_matial1_count < EnhanceCalculate.Instance.Need_matial1_count)
            {
                lbl_icon1.text += "[ff0000]" + EnhanceCalculate.Instance.Cur_matial1_count.ToString() + "/" + EnhanceCalculate.Instance.Need_matial1_count.ToString();
            }
            else
            {
                lbl_icon1.text += EnhanceCalculate.Instance.Cur_matial1_count.ToString() + "/" + EnhanceCalculate.Instance.Need_matial1_count.ToString();
            }
        }

        if (EnhanceCalculate.Instance.material_2 == null)
        {
            Icon2.enabled = false;
            lbl_icon2.enabled = false;
            Icon2_background.enabled = false;
        }
        else
        {
            Icon2.enabled = true;
            lbl_icon2.enabled = true;
            Icon2_background.enabled = true;
            Icon2.atlas = EnhanceCalculate.Instance.material_2.baseItem.iconAtlas;
            Icon2.spriteName = EnhanceCalculate.Instance.material_2.baseItem.iconName;
            Icon2_background.color = EnhanceCalculate.Instance.material_2 != null ? EnhanceCalculate.Instance.material_2.ItemColor : Color.white;
            Icon2.MakePixelPerfect();
            lbl_icon2.text = EnhanceCalculate.Instance.material_2.baseItem.name + "\n";
            if (EnhanceCalculate.Instance.Cur_matial2_count < EnhanceCalculate.Instance.Need_matial2_count)
            {
                lbl_icon2.text += "[ff0000]" + EnhanceCalculate.Instance.Cur_matial2_count.ToString() + "/" + EnhanceCalculate.Instance.Need_matial2_count.ToString();
            }
            else
            {
                lbl_icon2.text += EnhanceCalculate.Instance.Cur_matial2_count.ToString() + "/" + EnhanceCalculate.Instance.Need_matial2_count.ToString();
            }
        }

        // When enhance_IsFullfill is set, no message is written and the line stays blank from
        // Initialize; otherwise the text depends on enhance_IsEnoughMaterial.
        if (EnhanceCalculate.Instance.enhance_IsFullfill)
        {

        }
        else if (EnhanceCalculate.Instance.enhance_IsEnoughMaterial)
        {
            lbl_percentagy.text = GameConfig.GetString("LBL_CANNOTENHANCE_NOGOLD");
        }
        else
        {
            lbl_percentagy.text = GameConfig.GetString("LBL_CANNOTENHANCE");
        }

    }

    /// <summary>
    /// Empties all texts and hides both icons and both currency widgets; material labels and
    /// backgrounds are switched back on by refresh as needed.
    /// </summary>
    void Initialize()
    {
        Detail.text = string.Empty;
        Icon1.enabled = false;
        Icon2.enabled = false;
        Coins.enabled = false;
        Diamond.enabled = false;
        lbl_icon1.text = string.Empty;
        lbl_icon2.text = string.Empty;
        lbl_percentagy.text = string.Empty;
        lbl_price.text = string.Empty;
        Atk_Def.text = string.Empty;
    }
}
