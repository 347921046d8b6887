/*
 * Each frame checks the egypt transform against fixed y and z limits set in Start, and only prints
 * a message when it is outside them.
 */
using UnityEngine;
[System.Serializable]

public class screenLimit : MonoBehaviour
{
	public  Vector3 maxZ ;
	public  Vector3 minZ ;
	public  Vector3 maxY ;
	public  Vector3 minY ;
	public  Transform egypt ;

	   public void Start ()
    {
		// Only one component of each vector is used: z runs from -10 to 9.5 and y from -7 to 2.5.
		maxZ.z = 9.5f ;
		minZ.z = -10;
		
		maxY.y = 2.5f ;
		minY.y = -7 ;
    }

    public void Update ()
    {
		if (maxZ.z < egypt.transform.position.z || minZ.z > egypt.transform.position.z)
			print ("max");
		if (maxY.y < egypt.position.y || minY.y > egypt.position.y)
		print ("Y max Reached") ;

    }

    public void Main ()
    {
    }
	}
