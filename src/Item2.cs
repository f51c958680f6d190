/*
 * Backs one row in a results list, holding a ball label, a quantity and an amount. When the row is
 * pressed, btnPress copies these into the scene's result panel, which it locates by object name,
 * and reports a win or a loss.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item2 : MonoBehaviour {

	public Text qty;
	public Text amount;
	public Text ball;
	private int qtyAct;
	private int amountAct;
	private string bal;
	public GameObject claimResult;

	public string getBall()
	{
		return bal;
	}

	public void setBall(string bl)
	{
		ball.text = bl;
		bal = bl;
	}

	public int getQty()
	{
		return qtyAct;
	}

	public int getAmount()
	{
		return amountAct;
	}

	/// <summary>
	/// Stores the amount without updating the amount Text; btnPress reads this stored value.
	/// </summary>
	public void setAmount(int amt)
	{
		amountAct = amt;
	}
		
	public void setQty(int q){
		qtyAct = q;
		qty.text = qtyAct.ToString();
	}

	// Use this for initialization
	void Start () {
		
	}

	public void btnPress()
	{
		GameObject resultBallNumber = GameObject.Find ("ResultBallNumber");
		GameObject resultQty = GameObject.Find ("ResultQuantity");
		GameObject resultAmount = GameObject.Find ("ResultAmoutText");
		GameObject hiddenText = GameObject.Find ("HiddenText");
		GameObject PreClaimResult = GameObject.Find ("ResultClaim");
		resultBallNumber.GetComponent<Text>().text = getBall();
		resultQty.GetComponent<Text> ().text = getQty ().ToString ();
		// Only a positive amount counts as a win. In that case the amount goes into HiddenText and
		// the ResultClaim image and button are enabled; zero or negative amounts disable both.
		if (amountAct > 0) {
			hiddenText.GetComponent<Text> ().text = amountAct.ToString();
			resultAmount.GetComponent<Text>().text = "You Win";
			PreClaimResult.GetComponent<Image>().enabled = true;
			PreClaimResult.GetComponent<Button> ().enabled = true;
		} else {
			resultAmount.GetComponent<Text> ().text = "You Lose";
			PreClaimResult.GetComponent<Image>().enabled = false;
			PreClaimResult.GetComponent<Button> ().enabled = false;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
