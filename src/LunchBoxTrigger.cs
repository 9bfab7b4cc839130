/*
 * When a tac-tagged object enters this box-tagged trigger, it plays feedback sound and particles,
 * destroys the entering object and reveals this object's second child mesh. One second later it
 * springs next to a fixed local position and plays end.
 */
using UnityEngine;
using System.Collections;

public class LunchBoxTrigger : MonoBehaviour {

	public GameObject next;
	public ParticleSystem comp;
	public ParticleSystem foodpart;
	public AudioSource done;
	public AudioSource end;

	// Use this for initialization
	void Start () {
	
	}

	IEnumerator  OnTriggerEnter2D(Collider2D col){
		yield return new WaitForSeconds (0f);
		if ((col.gameObject.tag == "tac") && (gameObject.tag == "box")) {
			done.Play ();
			comp.Play();
			Destroy(col.gameObject);
			gameObject.transform.GetChild(1).GetComponent<MeshRenderer>().enabled=true;
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (next,iTween.Hash("Position",new Vector3(3.95f,-2.61f,0f),"time",1f,"islocal",true,"easetype","Spring"));
			end.Play ();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
