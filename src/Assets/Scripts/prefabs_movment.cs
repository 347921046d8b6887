/*
 * Moves this object's own transform up its local y axis at 8 units per second.
 */
using UnityEngine;

[System.Serializable]
public class prefabs_movment : MonoBehaviour
{
	
	public  Transform preafbsmovment ;
	
	 public void Start ()
    {
    }

    public void Update ()
    {
		transform.Translate (0 , 8 * Time.deltaTime ,0);
    }

    public void Main ()
    {
    }
	}
