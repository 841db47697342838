/*
 * Menu exception subtype with no extra members.
 */
using UnityEngine;

public class MenuCommandNotDefinedException : MenuException {
	void Start () {
	
	}
	
	void Update () {
	
	}
}
