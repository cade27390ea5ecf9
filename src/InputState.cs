/*
 * Keeps the current input type in a singleton and checks text against it.
 */
using UnityEngine;

using Games.GlobeDefine;
using Games.MagicBox;

/// <summary>
/// 输入状态
/// </summary>
public class InputState : MonoBehaviour
{
    /// <summary>
    /// 单例实现
    /// </summary>
    private static InputState mInstance = null;
    public static InputState instance { get { return mInstance; } }

    void Awake()
    {
        mInstance = this;
    }

    public INPUT_TYPE CurInputType;
    public void setInputType(INPUT_TYPE type)
    {
        CurInputType = type;
    }

    public bool IsGetChar(string text)
    {
        // In OnlyNumber mode, any character other than the digits 0 to 9 and character code 8
        // rejects the whole text. Every other mode passes any text, and empty text always passes.
        if (CurInputType == INPUT_TYPE.OnlyNumber)
        {
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != '0' && text[i] != '1' && text[i] != '2' && text[i] != '3' && text[i] != '4' && text[i] != '5' && text[i] != '6' && text[i] != '7' && text[i] != '8' && text[i] != '9' && text[i] != 8)
                {
                    return false;
                }
            }
        }
        return true;
    }
    
}
