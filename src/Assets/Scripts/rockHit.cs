/*
 * Destroys this object when it collides in 3D physics with any object tagged Player.
 */
using UnityEngine;

[System.Serializable]
public class rockHit : MonoBehaviour
{
	

	public void Start ()
    {
    }

    public void Update ()
    {
    }

    public void OnCollisionEnter (Collision other)
    {
        if (other.gameObject.tag == "Player")
			Destroy (gameObject);
    }

    public void Main ()
    {
    }
	}
