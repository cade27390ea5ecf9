public class UIButtonGroup : UnityEngine.MonoBehaviour
{
    // Make sure the color only in this array.
    public UIWidget[] selected;
    public UIWidget[] normal;

    /// <summary>
    /// True shows the selected widgets and hides the normal ones; false does the reverse. Neither
    /// array may hold a null entry.
    /// </summary>
    public void SetSelected(bool bValue)
    {
        foreach (UIWidget widget in selected)
        {
            widget.enabled = bValue;
        }

        foreach (UIWidget widget in normal)
        {
            widget.enabled = (!bValue);
        }
    }
}
