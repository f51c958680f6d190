/*
 * Backs one row in a detail list. Pressing the row copies its ball, quantity and amount into the
 * detail texts, and moves the highlight sprite to this row. The shared
 * MainScript.selectItemCounter remembers which sibling is currently highlighted.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item3 : MonoBehaviour {

	public Text ballText;
	public Text qtyText;
	public Text amountText;
	public Sprite selected;
	public Sprite unSelected;

	private string ball;
	private int qty;
	private int amount;

	public void setBall(string b){
		ball = b;
		ballText.text = ball;
	}

	public void setQty(int q){
		qty = q;
		qtyText.text = qty.ToString ();
	}

	public void setAmount(int am){
		amount = am;
		amountText.text = amount.ToString ();
	}

	public void btbPress()
	{
		Debug.Log ("Button is Pressed..............");
		GameObject DetailBalls = GameObject.Find ("DetailBallText");
		GameObject DetailQty = GameObject.Find ("DetailedQtyText");
		GameObject Detailprice = GameObject.Find ("DetailedPriceText");
		DetailBalls.GetComponent<Text> ().text = getBall ();
		DetailQty.GetComponent<Text> ().text = getQty ().ToString ();
		Detailprice.GetComponent<Text> ().text = getAmount ().ToString ();
		int x = 0;

		// Scans the parent's children for this object to find its own index; x stays 0 if no match
		// is found.
		for (int i = 0; i < gameObject.transform.parent.childCount; i++) {
			if (gameObject.transform.parent.GetChild (i).gameObject == gameObject) {
				x = i;
			}
		}

		// selectItemCounter holds the highlighted sibling's index plus one, with 0 meaning none.
		// E.g. pressing the third row sets it to 3, and a later press resets child 2's sprite to
		// unSelected before highlighting the new row. A negative value changes no sprites.
		if (MainScript.selectItemCounter == 0) {
			gameObject.GetComponent<Image> ().sprite = selected;
			MainScript.selectItemCounter = x+1;
		} else if (MainScript.selectItemCounter > 0) {
			gameObject.transform.parent.GetChild (MainScript.selectItemCounter-1).gameObject.GetComponent<Image>().sprite = unSelected;
			gameObject.GetComponent<Image> ().sprite = selected;
			MainScript.selectItemCounter = x+1;
		} 
	}

	public string getBall()
	{
		return ball;
	}

	public int getQty()
	{
		return qty;
	}

	public int getAmount()
	{
		return amount;
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
