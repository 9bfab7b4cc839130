/*
 * Runs a two-step filling sequence: when a bottle tagged "ket1" or "ket2" enters this object's 2D
 * trigger while this object is tagged "tac", the bottle is hidden and locked, a pour object shows
 * for 2.2 seconds, and then a filled stage appears with particles and a sound. The first bottle
 * starts a move of ket22 and later makes ket22 draggable; the second moves luncbox, shows tacooo
 * and deactivates this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrigersForKetchupBottle : MonoBehaviour
{
    public GameObject ket1, ket2,tacke1,tacke2,ket22,ind4,luncbox,tacooo;
    public ParticleSystem comp;
    public AudioSource done;                           


    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Runs as a coroutine over several seconds; ind4 hides only when a bottle is poured.
    /// </summary>
    IEnumerator OnTriggerEnter2D(Collider2D col)
    {
        yield return null;
        if(col.gameObject.tag =="ket1" && gameObject.tag == "tac")
        {
            ind4.SetActive(false);
            // Turning off dragging, the collider and the renderer keeps the bottle from being
            // moved or entering the trigger again.
            col.gameObject.GetComponent<Drag>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponent<MeshRenderer>().enabled = false;
            ket1.SetActive(true);
            yield return new WaitForSeconds(2.2f);
            ket1.SetActive(false);
            tacke1.SetActive(true);
            comp.Play();
            done.Play();
            iTween.MoveTo(ket22, iTween.Hash("Position", new Vector3(-2.55f, -0.93f, 0), "time", 1f, "islocal", true,"easetype","linear"));
            // ket22 stays locked for 2.2 seconds, which is longer than its 1-second move.
            yield return new WaitForSeconds(2.2f);
            ind4.SetActive(true);
            ket22.GetComponent<Drag>().enabled = true;
            ket22.GetComponent<BoxCollider2D>().enabled = true;

        }

        if(col.gameObject.tag == "ket2" && gameObject.tag =="tac")
        {
            ind4.SetActive(false);
            col.gameObject.GetComponent<Drag>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponent<MeshRenderer>().enabled = false;
            ket2.SetActive(true);
            yield return new WaitForSeconds(2.2f);
            ket2.SetActive(false);
            tacke2.SetActive(true);
            comp.Play();
            done.Play();
            iTween.MoveTo(luncbox, iTween.Hash("Position", new Vector3(-2.55f, -0.93f, 0), "time", 2f, "islocal", true,"easetype", "Linear"));
            yield return new WaitForSeconds(0.5f);
            tacooo.SetActive(true);

            // Deactivating this object ends the sequence and stops any further trigger events.
            gameObject.SetActive(false);

        }
    }



    // Update is called once per frame
    void Update()
    {
        
    }
}
