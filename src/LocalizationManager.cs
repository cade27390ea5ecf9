/*
 * Switches the UI fonts between two language sets, using index 0 or 1 into the parallel atlas and
 * font resource name arrays. Start reapplies an index saved in PlayerPrefs. Setting RefreshNow,
 * which also works in edit mode, applies targetLanguage, saves it and clears the flag.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class LocalizationManager : MonoBehaviour {
    public static int curLanguageIndex = 0;
    public static string[] resourceAtlas = new string[] { "Font_Atlas", "Font_Atlas_JP" };
    public static string[] resrouceText = new string[] { "Sys_Font_CHN", "Sys_Font_JP" };
    public bool RefreshNow;
    public int targetLanguage;

    void Start()
    {
        if (PlayerPrefs.HasKey("SAV_LANG"))
        {
            curLanguageIndex = PlayerPrefs.GetInt("SAV_LANG");
            RefreshFont();
        }
    }


	void Update () {
        if (RefreshNow)
        {
            curLanguageIndex = targetLanguage;
            RefreshNow = false;
            RefreshFont();
            PlayerPrefs.SetInt("SAV_LANG", curLanguageIndex);
            PlayerPrefs.Save();
        }
	}

    public void RefreshFont()
    {
        object[] EditorAry = UnityEngine.Object.FindObjectsOfTypeIncludingAssets(typeof(UIFont));
        // An index outside 0 to 1 throws IndexOutOfRangeException here, before the null check
        // below.
        UIAtlas toAtlas = Resources.Load(resourceAtlas[curLanguageIndex], typeof(UIAtlas)) as UIAtlas;
        UIFont toFont = Resources.Load(resrouceText[curLanguageIndex], typeof(UIFont)) as UIFont;
        if (toAtlas == null || toFont == null)
        {
            Debug.Log("please check Sys Font files are at the resource folder");
            return;
        }
        // A font whose sprite name is sysfont is redirected only when it is named Sys_Font,
        // through both its replacement and its atlas. Every other font just gets the new atlas.
        foreach (object item in EditorAry)
        {
            UIFont uif = (UIFont)item;
            if (uif.spriteName == "sysfont")
            {
                if (uif.name == "Sys_Font")
                {
                    uif.replacement = toFont;
                    uif.atlas = toAtlas;
                }
            }
            else
            {
                uif.atlas = toAtlas;
            }
        }
        toFont = null;
        Resources.UnloadUnusedAssets();
    }
}
