/*
 * Base for menu exceptions; it adds nothing to UnityException.
 */
using UnityEngine;

public class MenuException : UnityException {
	void Start () {
	
	}
	
	void Update () {
	
	}
}
