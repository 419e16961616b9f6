/*
 * Only stores an inspector-set array of transforms, and its Awake and Update do nothing.
 */
using UnityEngine;

public class RandomPlayerPos : MonoBehaviour {

    public Transform[] playerPos;

	void Awake ()
    {
	}
	
	void Update () {
		
	}
}
