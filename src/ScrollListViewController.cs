/*
 * Keeps the scroll content sized to its grid of rows: addItem instantiates a row under the
 * content, and setHeight resizes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollListViewController : MonoBehaviour {

    public RectTransform scrollContent;
    public GridLayoutGroup gridLayout;

    public GameObject item;

	// Use this for initialization
	void Start () {

     }
	
	// Update is called once per frame
	void Update () {
	}


    public void setHeight()
    {
        // n cells plus n-1 gaps: 3 children with cell height 100 and spacing 10 give 320.
        float newHeight = gridLayout.transform.childCount * gridLayout.cellSize.y + (gridLayout.transform.childCount - 1) * gridLayout.spacing.y;

        scrollContent.sizeDelta = new Vector2(gridLayout.cellSize.x, newHeight);
         
     }
    public void addItem()
    {
        GameObject temp = Instantiate(item);
        temp.transform.parent = scrollContent;
        setHeight();
    }

}
