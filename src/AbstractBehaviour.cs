using UnityEngine;

public class AbstractBehaviour : MonoBehaviour
{
	/// <summary>
	/// used on the first frame that the object is visible.  ex: So it can appear before it is destroyed.
	/// </summary>

	protected bool deleteNext;


	
	
	void OnBecameVisible ()
	{
		deleteNext = true;
	}


	void OnBecameInvisible ()
	{
		if (deleteNext)
			Destroy (this.gameObject);
	}



	void DestroyMe ()
	{
		Destroy (this);
	}
}
