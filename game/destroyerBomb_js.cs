using System;
using UnityEngine;

[Serializable]
public class destroyerBomb_js : MonoBehaviour
{
	[NonSerialized] public static float bombSpeed = 25f;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Translate(-(bombSpeed * Time.deltaTime), bombSpeed * Time.deltaTime, 0f);
		if (transform.position.y > 100f)
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
