using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class enemyHelicopter_js : MonoBehaviour
{
	public GameObject sceneManager = null;
	public float enemySpeed = 1f;
	public Transform enemyExplosion = null;
	public Transform enemyExplostionPosition = null;
	public Transform enemyExplosionSound = null;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Translate(0f, 0f, -(enemySpeed * Time.deltaTime));
		float cameraDistance = transform.position.x - Camera.main.transform.position.x;
		float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1f, 0f, cameraDistance)).x;
		if (!(transform.position.x < rightB - 70f))
		{
			return;
		}
		Vector3 positionX = transform.position;
		positionX.x = rightB + 70f;
		transform.position = positionX;
		Vector3 positionZ = transform.position;
		positionZ.z = 0;
		transform.position = positionZ;
		Vector3 positionY = transform.position;
		positionY.y = UnityEngine.Random.Range(12, 50);
		transform.position = positionY;
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (GameObject.FindWithTag("Player") != null && other.tag == "launcher")
		{
			Destroy(other.gameObject);
			Instantiate(enemyExplosion, enemyExplostionPosition.position, enemyExplostionPosition.rotation);
			Instantiate(enemyExplosionSound, enemyExplostionPosition.position, enemyExplostionPosition.rotation);
			sceneManager_js sceneManager_js = (sceneManager_js)sceneManager.GetComponent(typeof(sceneManager_js));
			sceneManager_js.addBonusGold();
			collider.isTrigger = true;
			yield return new WaitForSeconds(1f);
			Destroy(GameObject.FindWithTag("enemyFireClone"));
			Destroy(GameObject.FindWithTag("enemySound"));
			float cameraDistance = transform.position.x - Camera.main.transform.position.x;
			float rightB = Camera.main.ViewportToWorldPoint(new Vector3(1f, 0f, cameraDistance)).x;
			Vector3 positionX = transform.position;
			positionX.x = rightB + 70f;
			transform.position = positionX;
			Vector3 positionZ = transform.position;
			positionZ.z = 0;
			transform.position = positionZ;
			Vector3 positionY = transform.position;
			positionY.y = UnityEngine.Random.Range(12, 50);
			transform.position = positionY;
		}
	}

	public virtual void Main()
	{
	}
}
