/*
 * List row labelled with its object name that can delete itself.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScrollItem : MonoBehaviour {
    public Text indexText;
    public ScrollListViewController dynamicScrollView;
	
	void OnEnable () {
        indexText.text = transform.name;
    }
    public void OnRemoveMe()
    {
        // Immediate, so childCount already excludes this row when setHeight recomputes.
        DestroyImmediate(gameObject);
        dynamicScrollView.setHeight();
    }
}
