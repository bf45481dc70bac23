/*
 * Grid layout that fits its cells to its own rect: with a fixed column or row count, it derives
 * the other count from the number of children and sets the cell size so the cells fill the width
 * and height.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

[AddComponentMenu("Layout/Auto Grid Layout Group", 152)]
[ExecuteInEditMode]
public class AutoGridLayout : GridLayoutGroup 
{
    [SerializeField]
    private bool m_IsColumn = false;
    
    [SerializeField]
    private int m_Column = 1;

    [SerializeField]
    private int m_Row = 1;

    public override void CalculateLayoutInputHorizontal()
    {
        base.CalculateLayoutInputHorizontal();

        var w = -1f;
        var h = -1f;
        if (m_IsColumn)
        {
            w = m_Column;
            if (w <= 0)
                w = 1;
            // The division is done in floats before rounding up, e.g. 7 children in 3 columns
            // gives 7/3 = 2.33, so 3 rows.
            h = Mathf.CeilToInt(transform.childCount / w);
        }
        else
        {
            h = m_Row;
            if (h <= 0)
                h = 1;
            w = Mathf.CeilToInt(transform.childCount / h);
        }


        // The space left after padding and the gaps between cells is shared equally among the
        // cells.
        var y = rectTransform.rect.height - ((h - 1) * spacing.y) - (padding.top + padding.bottom);
        var x = rectTransform.rect.width - ((w - 1) * spacing.x) - (padding.right + padding.left);

        var size = new Vector2(x / w , y / h);

        cellSize = size;
    }     

}
