/*
 * Exposes a laser rigidbody and a firespeed value in the Inspector; the Start, Update and Main
 * bodies are empty.
 */
using UnityEngine;
[System.Serializable]

public class gunFire : MonoBehaviour
{
	public new Rigidbody laser ;
	public  float firespeed = 5.0f ;
	

	public void Start ()
    {
    }

    public void Update ()
    {
    }

    public void Main ()
    {
    }
	}
