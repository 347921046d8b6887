/*
 * Destroys this object once it leaves a 3D trigger that belongs to a GameObject named egypt.
 */
using UnityEngine;
[System.Serializable]

public class rock_movment : MonoBehaviour
{
	

	public void Start ()
    {
    }

    public void Update ()
    {
    }

    public void OnTriggerExit (Collider other)
    {
		if (other.gameObject.name == "egypt")
			Destroy (gameObject);
    }

    public void Main ()
    {
    }
	}
