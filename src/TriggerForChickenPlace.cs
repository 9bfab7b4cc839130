/*
 * When a chic-tagged object enters this chic2-tagged trigger, it plays particles and sound, hides
 * and disables the dropped object, shows this object's mesh and line1, and closes this trigger.
 * Half a second later it shows ind2 and makes kni draggable.
 */
using UnityEngine;
using System.Collections;

public class TriggerForChickenPlace : MonoBehaviour {

	// Use this for initialization
	public ParticleSystem comp;
	public GameObject ind1;
	public GameObject ind2;
	public GameObject line1;
	public GameObject kni;
	public AudioSource done;
	void Start () {
	
	}
	IEnumerator  OnTriggerEnter2D(Collider2D col){
		yield return null;
		if((gameObject.tag == "chic2") && (col.gameObject.tag=="chic")){
			comp.Play ();
			done.Play ();
			ind1.SetActive(false);
			col.gameObject.GetComponent<Drag>().enabled=false;
			col.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			col.gameObject.SetActive(false);
			gameObject.GetComponent<MeshRenderer>().enabled=true;
			// Turning off this collider keeps the placement from running again.
			gameObject.GetComponent<BoxCollider2D>().enabled=false;
			line1.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			ind2.SetActive(true);
			kni.GetComponent<BoxCollider2D>().enabled=true;
			kni.GetComponent<Drag>().enabled=true;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
