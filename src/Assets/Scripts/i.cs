/*
 * Counts coins: each Coins-tagged trigger entry removes that coin after 0.1 seconds, adds one to
 * counter, rewrites the text and plays a sound.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]

public class i : MonoBehaviour
{
	public  Text coins ;
	public  float counter ;
	public AudioClip coinssound ;

	
	    public void Start()
	{
		counter = 0 ;
    }

    public void Update()
    {
    }
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Coins")
		{
			print ("coinshit");
			Destroy (other.gameObject , .1f);
			counter = counter + 1;
			coins.text = "coins :" + counter ;
			audio.PlayOneShot (coinssound);
		}
	}

    public void Main()
    {

    }
}
