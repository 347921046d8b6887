/*
 * Each frame moves this object toward target in 2D at speed units per second, logging the
 * distance, and stops once within minDistance.
 */
using UnityEngine;

[System.Serializable]
public class rokcet_chase : MonoBehaviour
{
	public  Transform target ;
	public  float speed = 2.0f ;
	public  float minDistance = 1 ;
	float range;
	
	    public void Update()
    {
		range =Vector2.Distance (transform.position , target.position) ;
		if (range > minDistance)
		{
		Debug.Log (range);
			// MoveTowards never overshoots; at speed 2 and a 0.02 s frame each step is 0.04 units.
			transform.position = Vector2.MoveTowards (transform.position , target.position , speed * Time.deltaTime);
			}
    }

    public void Start()
    {
		
    }

    public void Main()
    {

    }
}
