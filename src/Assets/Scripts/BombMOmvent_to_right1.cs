/*
 * Moves the assigned transform along its local negative x axis every frame, whatever the field
 * name suggests.
 */
using UnityEngine;

[System.Serializable]
public class BombMOmvent_to_right1 : MonoBehaviour
{
	
	public  float bompSpeed = 1;
	public  Transform movePrefabsTOright ;
	

	
	    public void Start()
    {
		
    }

    public void Update()
    {
		// The negated speed times deltaTime gives bompSpeed units per second to the left.
		movePrefabsTOright.transform.Translate ( -bompSpeed * Time.deltaTime , 0 ,0);
    }
	
    public void Main()
    {

    }
}
