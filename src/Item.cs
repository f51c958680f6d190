/*
 * Backs one row of a scrollable bet list, keeping a two-character ball code, a quantity and an
 * amount, and showing each in its own Text field. The setters store a value and write it to the
 * label, and the getters return the stored value. cross() removes the row: the code's first
 * character picks the silver ('A') or gold ('B') group, and the second picks the ball. It blackens
 * that ball under DisplayBalls, clears its slots in MainScript's static arrays and zeroes its
 * Betpanel label. It then writes the sum of the remaining rows to the object tagged "total" and
 * destroys the row. Start must run before cross, because cross uses the references Start caches.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item : MonoBehaviour {
	public Text Qty;
	public Text no;
	public Text Amount;
	public GameObject mainScript;
	/// <summary>
	/// Code read by cross: its first character selects the group and its second the ball digit, so
	/// it needs at least two characters.
	/// </summary>
	public string number;
	private int qantity;
	private int amount;
	RectTransform scrollContent;

	// Use this for initialization
	void Start () {
		// Replaces any Inspector value with the object named "Canvas", whose MainScript component
		// cross calls.
		mainScript = GameObject.Find("Canvas");
		// The parent's RectTransform, whose children are the sibling rows that cross sums.
		scrollContent = transform.parent.gameObject.GetComponent<RectTransform> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void setQty(int qt){
		qantity = qt;
		Qty.text = qt.ToString();
	}

	public void setNo(string n){
		number = n;
		no.text = n.ToString ();
	}

	public void setAmount(int amo){
		amount = amo;
		Amount.text = amo.ToString ();
	}

	public string getNo(){
		return number;
	}

	public int getQantity()
	{
		return qantity;
	}

	public int getAmount()
	{
		return amount;
	}

	public void cross(){
		
		Debug.Log ("Item");
		string colourSpecified;
		GameObject specifiedBalls = GameObject.Find ("DisplayBalls");
		mainScript.GetComponent<MainScript> ().setHeight ();
		GameObject specifiedColour;
		// Reads this component's own number; indexing chOfNo[1] requires a code of two or more
		// characters.
		char[] chOfNo = (gameObject.GetComponent<Item> ().number).ToString ().ToCharArray ();

		// If the first character is neither 'A' nor 'B', both group blocks are skipped and only
		// the total update and Destroy run.
		if(chOfNo[0].Equals('A')){
			colourSpecified = "Silver";
			specifiedBalls = specifiedBalls.transform.Find ("A").gameObject;
			// '0' stands for ball ten: it maps to array index 9 and panel name "Silver10", and
			// digits 1 to 9 map to index digit minus one; e.g. "A3" darkens ball3, sets
			// silverBalls[2] to 0 and selectedNumbers[2] to -1, and targets "Silver3".
			if(chOfNo[1].Equals('0')){
				specifiedBalls.transform.Find ("ball0").gameObject.GetComponent<Image> ().color = Color.black;
				MainScript.silverBalls [9] = 0;
				MainScript.selectedNumbers [9] = -1;
				colourSpecified = colourSpecified + "10";
			}else{
				// The digit character itself is appended, so "A7" gives the panel name "Silver7".
				colourSpecified = colourSpecified + chOfNo[1];
				if(chOfNo[1].Equals('1')){
					specifiedBalls.transform.Find ("ball1").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.silverBalls [0] = 0;
					MainScript.selectedNumbers [0] = -1;
				}else if(chOfNo[1].Equals('2')){
					specifiedBalls.transform.Find ("ball2").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.silverBalls [1] = 0;
					MainScript.selectedNumbers [1] = -1;
				}else if(chOfNo[1].Equals ('3')){
					specifiedBalls.transform.Find ("ball3").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.silverBalls [2] = 0;
					MainScript.selectedNumbers [2] = -1;
				}else if(chOfNo[1].Equals ('4')){
					specifiedBalls.transform.Find ("ball4").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.silverBalls [3] = 0;
					MainScript.selectedNumbers [3] = -1;
				}else if(chOfNo[1].Equals('5')){
					specifiedBalls.transform.Find ("ball5").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.silverBalls [4] = 0;
					MainScript.selectedNumbers [4] = -1;
				}else if(chOfNo[1].Equals('6')){
					specifiedBalls.transform.Find ("ball6").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.silverBalls [5] = 0;
					MainScript.selectedNumbers [5] = -1;
				}else if(chOfNo[1].Equals('7')){
					specifiedBalls.transform.Find ("ball7").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.silverBalls [6] = 0;
					MainScript.selectedNumbers [6] = -1;
				}else if(chOfNo[1].Equals('8')){
					specifiedBalls.transform.Find ("ball8").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.silverBalls [7] = 0;
					MainScript.selectedNumbers [7] = -1;
				}else if(chOfNo[1].Equals('9')){
					specifiedBalls.transform.Find ("ball9").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.silverBalls [8] = 0;
					MainScript.selectedNumbers [8] = -1;
				}
			}
			// Takes the entry named by colourSpecified under Betpanel/A and sets the Text two
			// levels under its first child to "0".
			specifiedColour =  GameObject.Find ("Betpanel").transform.Find("A").Find(colourSpecified).gameObject;
			specifiedColour.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Text> ().text = (0).ToString();
		}
		if (chOfNo [0].Equals ('B')) {
			Debug.Log ("Hello");
			// Same digit mapping as the silver block, but applied to goldenBalls, selectedNumbers2
			// and panel names "Gold1" to "Gold10" under Betpanel/B.
			specifiedBalls = specifiedBalls.transform.Find ("B").gameObject;
			colourSpecified = "Gold";
			if(chOfNo[1].Equals('0')){
				specifiedBalls.transform.Find ("ball0").gameObject.GetComponent<Image> ().color = Color.black;
				MainScript.goldenBalls [9] = 0;
				MainScript.selectedNumbers2 [9] = -1;
				colourSpecified = colourSpecified + "10";
			}else{
				colourSpecified = colourSpecified + chOfNo[1];
				if(chOfNo[1].Equals('1')){
					specifiedBalls.transform.Find ("ball1").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.goldenBalls [0] = 0;
					MainScript.selectedNumbers2 [0] = -1;
				}else if(chOfNo[1].Equals('2')){
					specifiedBalls.transform.Find ("ball2").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.goldenBalls [1] = 0;
					MainScript.selectedNumbers2 [1] = -1;
				}else if(chOfNo[1].Equals ('3')){
					specifiedBalls.transform.Find ("ball3").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.goldenBalls [2] = 0;
					MainScript.selectedNumbers2 [2] = -1;
				}else if(chOfNo[1].Equals ('4')){
					specifiedBalls.transform.Find ("ball4").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.goldenBalls [3] = 0;
					MainScript.selectedNumbers2 [3] = -1;
				}else if(chOfNo[1].Equals('5')){
					specifiedBalls.transform.Find ("ball5").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.goldenBalls [4] = 0;
					MainScript.selectedNumbers2 [4] = -1;
				}else if(chOfNo[1].Equals('6')){
					specifiedBalls.transform.Find ("ball6").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.goldenBalls [5] = 0;
					MainScript.selectedNumbers2 [5] = -1;
				}else if(chOfNo[1].Equals('7')){
					specifiedBalls.transform.Find ("ball7").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.goldenBalls [6] = 0;
					MainScript.selectedNumbers2 [6] = -1;
				}else if(chOfNo[1].Equals('8')){
					specifiedBalls.transform.Find ("ball8").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.goldenBalls [7] = 0;
					MainScript.selectedNumbers2 [7] = -1;
				}else if(chOfNo[1].Equals('9')){
					specifiedBalls.transform.Find ("ball9").gameObject.GetComponent<Image> ().color = Color.black;
					MainScript.goldenBalls [8] = 0;
					MainScript.selectedNumbers2 [8] = -1;
				}
			}
			specifiedColour =  GameObject.Find ("Betpanel").transform.Find("B").Find(colourSpecified).gameObject;
			specifiedColour.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Text> ().text = (0).ToString();
		}

		// Destroy only takes effect at the end of the frame, so this row is still a child here and
		// is included in the sum. Subtracting its amount leaves the remaining total, e.g. rows of
		// 50, 30 and 20 with 30 removed give 100 − 30 = 70. Every child must carry an Item
		// component.
		int total = 0;
		for (int i = 0; i < scrollContent.childCount; i++) {
			total += scrollContent.GetChild(i).gameObject.GetComponent<Item>().getAmount();
		}
		total = total - amount;
		Debug.Log (total);
		// Writes into the first object found with the "total" tag.
		GameObject totalBet = GameObject.FindGameObjectsWithTag ("total") [0].gameObject;
		totalBet.GetComponent<Text>().text = total.ToString();
		Destroy (gameObject);
	}
}
