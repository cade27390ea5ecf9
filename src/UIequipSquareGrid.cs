/*
 * Shows squareNum copies of the square prefab. refreshGrid destroys every current child with
 * Destroy, which takes effect at the end of the frame, then adds fresh copies and asks UIGrid to
 * reposition.
 */
using UnityEngine;

public class UIequipSquareGrid : MonoBehaviour
{
    public GameObject square;

    public int squareNum { get; set; }

    public void refreshGrid()
    {
        foreach (Transform item in transform)
        {
            if (item != null)
            {
                UnityEngine.Object.Destroy(item.gameObject);
            }
        }

        if (square != null)
        {
            for (int i = 0; i < squareNum; i++)
            {
                NGUITools.AddChild(gameObject, square);
            }
        }
        gameObject.GetComponent<UIGrid>().repositionNow = true;
    }
}
