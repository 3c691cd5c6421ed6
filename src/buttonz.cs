/*
 * Handles a click on one answer button by comparing the button's child Text label with the name of
 * the texture on the picture's RawImage. A match saves the item as solved under the index
 * wordsPics chose. Either outcome flashes an overlay and plays a clip, then wordsPics builds a new
 * round.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class buttonz : MonoBehaviour
{

    public AudioClip successSound;
    public AudioClip failSound;
    public GameObject pic;
    public GameObject fail;
    public GameObject success;
    public GameObject Namesobj;
    

    public virtual void thisButton()
    {

        String label = GetComponentInChildren<Text>().text;

        if (label == pic.GetComponent<RawImage>().mainTexture.name)
        {
             // Saving 5 before create runs means the total that create sums next already counts
             // this item.
             PlayerPrefs.SetInt("spScore" + Namesobj.GetComponent<wordsPics>().globalNumber, 5);
             success.SetActive(true);
             AudioSource.PlayClipAtPoint(successSound, GameObject.FindGameObjectWithTag("MainCamera").transform.position, 1f);
             StartCoroutine(waitReplay());
        }

        if (label != pic.GetComponent<RawImage>().mainTexture.name)
        {
            fail.SetActive(true);
            AudioSource.PlayClipAtPoint(failSound, GameObject.FindGameObjectWithTag("MainCamera").transform.position, 1f);
            StartCoroutine(waitReplay());
        }



    }

    public virtual IEnumerator waitReplay()
    {

        // The overlay shows for 0.2 seconds, and both overlays are hidden 0.1 seconds before the
        // next item loads.
        yield return new WaitForSeconds(.2f);
        fail.SetActive(false);
        success.SetActive(false);
        yield return new WaitForSeconds(.1f);
        Namesobj.GetComponent<wordsPics>().create();
    }

    // Use this for initialization
    public virtual void Main()
    {

    }
}
