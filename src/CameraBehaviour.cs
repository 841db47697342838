/*
 * Resets the camera's rotation to identity on every physics step. It also lets callers set a
 * background image on the first GUITexture the scene search returns.
 */
using UnityEngine;

public class CameraBehaviour : MonoBehaviour
{
		
	void Start ()
	{

		object[] gTextures = FindSceneObjectsOfType (typeof(GUITexture));
		GUITexture gameGUITexture = (GUITexture)gTextures [0];
	}
	

	void FixedUpdate ()
	{
		this.transform.rotation = Quaternion.identity;
	}


	void Update ()
	{

		
	}


	public  Texture BackGroundTexture{
		set{
			// If the scene has no GUITexture, indexing element 0 throws.
			object[] gTextures = FindSceneObjectsOfType (typeof(GUITexture));
			GUITexture gameGUITexture = (GUITexture)gTextures [0];
			gameGUITexture.texture = value;
			gameGUITexture.enabled = true;
		}
	}

}
