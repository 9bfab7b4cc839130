/*
 * Fills this tac-tagged object in three passes from a dot-tagged dragged item, counting passes in
 * GameManager.Instance.bigbowl2, which other scripts also read. Each pass shows this object's
 * child at the counter's index and returns the item within 2.2 seconds. After the third pass, the
 * item and bowlfood slide away, luncbox slides in, othertaco is activated and this object is
 * deactivated.
 */
using UnityEngine;
using System.Collections;

public class TacooTriggerForChic : MonoBehaviour {

	public GameObject bowlfood;
	public GameObject next;
	public GameObject ind1;
	public GameObject ind2;
	public GameObject luncbox;
	public GameObject othertaco;

	// Use this for initialization
	void Start () {
	
	}
	IEnumerator OnTriggerEnter2D(Collider2D col){
		yield return new WaitForSeconds (0f);
		// Deactivating this object after the third pass is what stops later contacts from running
		// this block.
		if ((col.gameObject.tag == "dot") && (gameObject.tag == "tac")) {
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
			// The 2.2 second wait outlasts the 2 second move, so the item is back in place before
			// its dragging and collider come back on.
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
				iTween.MoveTo(luncbox,iTween.Hash("Position",new Vector3(-2.55f,-0.93f,0f),"time",2f,"islocal",true,"easetype","Linear"));
				iTween.MoveTo(bowlfood,iTween.Hash("Position",new Vector3(-7.13f,-0.35f,0f),"time",1f,"islocal",true,"easetype","linear"));
				othertaco.SetActive(true);
				gameObject.SetActive(false);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
