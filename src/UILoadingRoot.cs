/*
 * Fades the loading screen sprites and tip label in or out by stepping a shared alpha every 0.05
 * seconds. The start methods set the starting alpha and direction and show the root. UpdateEffect
 * moves the alpha and clamps it at the target; when the target is reached, it hides the root if
 * the alpha is 0 and calls onEffectFinish.
 */
using UnityEngine;

public class UILoadingRoot : MonoBehaviour
{
    public UILoadingRoot.OnEffectFinish onEffectFinish;
    public GameObject m_root;
    public UISprite[] m_loadingSprites;
    public UILabel m_tips;
    private float m_curOffset;
    private float m_curAlpha;
    private float m_targetAlpha;

    public delegate void OnEffectFinish();

    public void SetShow(bool bShow)
    {
        if (this.m_root.activeSelf != bShow)
        {
            this.m_root.SetActive(bShow);
        }
    }

    public void StartShowEffect()
    {
        this.m_curAlpha = 0f;
        this.FlushEffect(false);
        // Canceling first keeps a restarted fade from running two repeating updates at once.
        base.CancelInvoke("UpdateEffect");
        base.InvokeRepeating("UpdateEffect", 0f, 0.05f);
        this.m_targetAlpha = 1f;
        // A step of 1/60 every 0.05 seconds takes 60 ticks, about three seconds, for a full fade.
        this.m_curOffset = 0.016666668f;
        this.SetShow(true);
    }

    public void StartHideEffect()
    {
        this.m_curAlpha = 1f;
        this.FlushEffect(false);
        base.CancelInvoke("UpdateEffect");
        base.InvokeRepeating("UpdateEffect", 0f, 0.05f);
        this.m_targetAlpha = 0f;
        this.m_curOffset = -0.016666668f;
        this.SetShow(true);
    }

    private void UpdateEffect()
    {
        bool bReached = false;
        this.m_curAlpha += this.m_curOffset;
        if (this.m_curOffset > 0f)
        {
            if (this.m_curAlpha >= this.m_targetAlpha)
            {
                this.m_curAlpha = this.m_targetAlpha;
                bReached = true;
            }
        }
        else if (this.m_curAlpha <= this.m_targetAlpha)
        {
            this.m_curAlpha = this.m_targetAlpha;
            bReached = true;
        }
        this.FlushEffect(false);
        // Only a finished fade to zero hides the root; a finished fade in stays shown.
        if (this.m_curAlpha == 0f && bReached)
        {
            this.SetShow(false);
        }
        if (bReached)
        {
            base.CancelInvoke("UpdateEffect");
            if (this.onEffectFinish != null)
            {
                this.onEffectFinish();
            }
        }
    }

    /// <summary>
    /// Every call here passes false for bNeedDraw, so only the alpha values are set.
    /// </summary>
    private void FlushEffect(bool bNeedDraw = false)
    {
        for (int i = 0; i < this.m_loadingSprites.Length; i++)
        {
            this.m_loadingSprites[i].alpha = this.m_curAlpha;
            if (bNeedDraw)
            {
                this.m_loadingSprites[i].MarkAsChanged();
            }
        }
        this.m_tips.alpha = this.m_curAlpha;
        if (bNeedDraw)
        {
            this.m_tips.MarkAsChanged();
        }
    }
}
