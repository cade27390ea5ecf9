using UnityEngine;

/// <summary>
/// The cells of a list grid, made and unmade to match its list.
/// </summary>
public static class UIGridCells
{
    /// <summary>
    /// Adds copies of the template, or takes cells away, until the grid holds count cells.
    /// </summary>
    public static void Resize(GameObject grid, GameObject template, int count)
    {
        while (grid.transform.GetChildCount() > count)
        {
            Object.DestroyImmediate(grid.transform.GetChild(0).gameObject);
        }
        while (grid.transform.GetChildCount() < count)
        {
            NGUITools.AddChild(grid, template);
        }
    }
}
