/*
 * Scrolls the camera right and drives level progress. Past x 2000 it unlocks and saves the next
 * level named by loadLevel, then loads that scene. Past x 500 it drops one gift box near the
 * visible area.
 */
using System;
using UnityEngine;

[Serializable]
public class mainCamera_js : MonoBehaviour
{
	public float cameraSpeed;
	public Transform giftboxPackage;
	public GameObject player;
	[NonSerialized]
	public static bool placeonegift;
	[NonSerialized]
	public static string loadLevel;

	public mainCamera_js()
	{
		cameraSpeed = 20f;
	}
	
	public virtual void Start (  )
	{
		// Timer runs every 5 seconds after a 3 second delay, but its body is empty.
		InvokeRepeating("Timer", 3f, 5f);
	}

	public virtual void Update()
	{
		// At 20 units per second, starting from x 0, the camera passes 500 after 25 seconds and
		// 2000 after 100 seconds.
		float translateCamera = cameraSpeed * Time.deltaTime;
		transform.Translate(translateCamera, 0, 0);
		if (transform.position.x > 2000)
		{
			// loadLevel names the scene that follows, so "scene_Level02" means level one is done.
			// The static placeone of the next level's tank is cleared here too.
			if (loadLevel == "scene_Level02")
			{
				levelSelector_js.Level2Locked = false;
				verticalTank_js.placeone = false;
				PlayerPrefs.SetInt("Level02", 1);
				PlayerPrefs.Save();
			}
			if (loadLevel == "scene_Level03")
			{
				levelSelector_js.Level3Locked = false;
				verticalDoubleTanker_js.placeone = false;
				PlayerPrefs.SetInt("Level03", 1);
				PlayerPrefs.Save();
			}
			Application.LoadLevel(loadLevel);
		}

		if (transform.position.x > 500)
		{
			if (placeonegift == false)
			{
				float cameraDistance;
				float rightB;
				float leftB;
				// Uses the player's x gap as the viewport depth, which needs player to be
				// assigned.
				cameraDistance = player.transform.position.x - Camera.main.transform.position.x;
				leftB = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, cameraDistance)).x;
				rightB = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, cameraDistance)).x;
				// With leftB 480 and rightB 620, the float Range picks x from 520 to 670, at
				// height 70.
				Instantiate(giftboxPackage, new Vector3(UnityEngine.Random.Range(leftB + 40, rightB + 50), 70, 0), giftboxPackage.rotation);
				// Static, so while it stays true no camera spawns another box.
				placeonegift = true;
			}
		}
		
		
	}
	
	public virtual void Timer (  )
	{
	}
	
	public virtual void Main (  )
	{
	}
}
