/*
 * Fills this tac-tagged object in three passes from a dot-tagged dragged item, using
 * GameManager.Instance.bigbowl2 as the shared fill counter, then hands control to the ketchup
 * step. Each pass hides the item's first child mesh, turns off its dragging and collider, reveals
 * this object's child matching the counter, and moves the item back over two seconds before
 * re-enabling it. After the third pass it clears the indicators, slides the item, bowlfood and
 * ket1 to set positions, then enables ket1 and TrigersForKetchupBottle and disables this
 * component.
 */
using UnityEngine;
using System.Collections;

public class TacoTrgger : MonoBehaviour {

	public GameObject bowlfood;
	public GameObject next;
	public GameObject ind1;
	public GameObject ind2;
	public GameObject luncbox;
	public GameObject othertaco;
	public GameObject ket1;
	public GameObject ind4;

	// Use this for initialization
	void Start () {
	
	}
	IEnumerator OnTriggerEnter2D(Collider2D col){
		yield return new WaitForSeconds (0f);
		// Checking enabled matters because Unity still sends trigger messages to disabled
		// components, so once this script switches itself off after the third pass, further
		// contacts are ignored.
		if (enabled && (col.gameObject.tag == "dot") && (gameObject.tag == "tac")) {
			ind2.SetActive(false);
			col.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			col.gameObject.transform.GetChild(0).GetComponent<MeshRenderer>().enabled=false;
			col.gameObject.GetComponent<Drag>().enabled=false;
			if(GameManager.Instance.bigbowl2==0){
				gameObject.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
			}
			if(GameManager.Instance.bigbowl2==1){
				gameObject.transform.GetChild(1).GetComponent<MeshRenderer>().enabled = true;
			}
			if(GameManager.Instance.bigbowl2==2){
				gameObject.transform.GetChild(2).GetComponent<MeshRenderer>().enabled = true;
			}
			iTween.MoveTo (col.gameObject,iTween.Hash("Position",new Vector3(-2.27f,0.1f,0f),"time",2f,"islocal",true,"easetype","linear"));
			yield return new WaitForSeconds (2.2f);
			col.gameObject.GetComponent<BoxCollider2D>().enabled=true;
			col.gameObject.GetComponent<Drag>().enabled=true;
			bowlfood.GetComponent<BoxCollider2D>().enabled=true;
			ind1.SetActive(true);
			GameManager.Instance.bigbowl2++;
			if(GameManager.Instance.bigbowl2==3){
				ind2.SetActive(false);
				ind1.SetActive(false);
				bowlfood.GetComponent<BoxCollider2D>().enabled=false;
				gameObject.GetComponent<BoxCollider2D>().enabled=false;
				iTween.MoveTo(col.gameObject,iTween.Hash("Position",new Vector3(-7.13f,-0.35f,0f),"time",1f,"islocal",true,"easetype","linear"));
				iTween.MoveTo(ket1,iTween.Hash("Position",new Vector3(-2.55f,-0.93f,0f),"time",2f,"islocal",true,"easetype","Linear"));
				iTween.MoveTo(bowlfood,iTween.Hash("Position",new Vector3(-7.13f,-0.35f,0f),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds(2.2f);
				ind4.SetActive(true);
				ket1.GetComponent<Drag>().enabled=true;
				ket1.GetComponent<BoxCollider2D>().enabled=true;
				gameObject.GetComponent<BoxCollider2D>().enabled=true;
				gameObject.GetComponent<TrigersForKetchupBottle>().enabled=true;
				gameObject.GetComponent<TacoTrgger>().enabled=false;
			}
		}
	}


	// Update is called once per frame
	void Update () {
	
	}
}
