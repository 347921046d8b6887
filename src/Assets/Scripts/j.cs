/*
 * Handles damage to the plane: a rock hit costs 5 health and a floor hit 10, each with the impact
 * sound and the fire effect; at exactly zero it shows game over, turns on gravity and loads
 * mobile_android.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]

public class j : MonoBehaviour
{
	public AudioClip impact ;
	public  Transform startfire ;
	public  Slider healthBarSlider ;
	public  Text gameovertext ;
	public  Rigidbody plane ;
	
    public void Start ()
    {
    }

    public void Update ()
    {
    }
	

	/// <summary>
	/// Returning IEnumerator lets Unity run this callback as a coroutine, so the three-second wait
	/// below does not hold up the physics step.
	/// </summary>
	public IEnumerator OnCollisionEnter (Collision other)
	{
		if (other.gameObject.tag == "rock"&& healthBarSlider.value > 0)
		{
			healthBarSlider.value = healthBarSlider.value -5 ;
			audio.PlayOneShot (impact) ;
			startfire.gameObject.SetActive(true) ;
			
		}
		if (other.gameObject.tag == "Floor" && healthBarSlider.value > 0)
		{	healthBarSlider.value = healthBarSlider.value -10 ;
			audio.PlayOneShot (impact) ;
			startfire.gameObject.SetActive(true)  ;
			}
		if (healthBarSlider.value == 0)
		{
			gameovertext.gameObject.SetActive(true) ;
			plane.useGravity = true ;
			yield return new WaitForSeconds (3);
			Application.LoadLevel ("mobile_android");
		}
	}

    public void Main ()
    {
    }
	}
