/*
 * Tracks the bird's health on a slider: each Bomb collision costs one point with a spark and a
 * sound, and at zero the lose text shows and restart reloads Level_1 after three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
public class game_manger : MonoBehaviour
{
	public AudioClip hit ;
	
	public  Transform sparks ;
	public  Rigidbody2D bird ;
	
	public  Text lose ;
	public  Slider health ;
	public  Transform wintrigger ;
	

	
	    public void Start()
    {
		lose.gameObject.SetActive(false) ;
    }

    public void Update()
    {
		if (health.value <= 0)
		{
		lose.gameObject.SetActive (true);
			
		StartCoroutine (restart());
			}
	}
	
	public IEnumerator restart ()
	{
		wintrigger.gameObject.SetActive(false) ;
		// Raising the mass to 200 makes the bird much harder to move with applied forces during
		// the three-second wait.
		bird.mass = 200 ;
		yield return new WaitForSeconds (3);
		Application.LoadLevel("Level_1") ;
		
		
	}
	public void OnCollisionEnter2D (Collision2D other)
	{
		if (other.gameObject.tag == "Bomb" && health.value > 0)
		{
			print ("i hit Bomb");
			Transform spark = Instantiate (sparks , transform.position , transform.rotation) as Transform ;
			Destroy(spark.gameObject , .3f);
			health. value =health.value -1 ;
			audio.PlayOneShot (hit);
			}
		
		    
		
	}

    public void Main()
    {

    }
	}
