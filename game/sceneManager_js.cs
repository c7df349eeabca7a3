using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class sceneManager_js : MonoBehaviour
{
    // Public variables
    [NonSerialized]
    public static float gameTime;
    [NonSerialized]
    public static int score;
    // The run's gold, banked into mainMenu_js.TotalGoldAvail at a crash.
    [NonSerialized]
    public static int gold;
    public GameObject checkGameObject;
    // Gui Texture Draw Position
    public Vector2 scorePosition;
    public Vector2 missilesPosition;
    public Vector2 TimerPosition;
    // Score Texture Draw Position
    public Vector2 scoreTexturePosition;
    public Vector2 MissileTexturePosition;
    public Vector2 TimerTexturePosition;
    /// <summary>
    /// Static counters are shared by every instance and outlive scene loads.
    /// </summary>
    [NonSerialized]
    public static int missiles = 3;
    // Texture
    public Texture2D missilesLeft;
    public Texture2D gameTimer;
    public Texture2D enemyHelicopterDestroyed;
    public void Start()
    {
        // CountDown runs every 0.01 s, and gameTime grows by 1 per call rather than per second.
        InvokeRepeating("CountDown", 0.01f, 0.01f);
    }

    public void Update()
    {  
        // Both objects are looked up by name every frame and must exist with a GUIText.
        GameObject.Find("missilesLeft_gui").guiText.text =  RuntimeServices.op_Addition(string.Empty, missiles);
        GameObject.Find("gameTimerCount").guiText.text =  RuntimeServices.op_Addition(string.Empty, gameTime);
    }

    public void CountDown()
    {
        // The timer advances only while checkGameObject is set and not destroyed.
        if (checkGameObject != null)
        {
            gameTime += 1;
        }
    }

    public void addMissiles()
    {
        missiles += 3;
    }

    public void deleteMissiles()
    {
        missiles = missiles - 1;
    }

    public void addScore()
    {
        score = score + 1;
    }

    // A helicopter or an enemy tank shot down.
    public void addBonusGold()
    {
        gold += 5;
    }

    // A vertical tanker or the double tanks shot down.
    public void addBonusGoldPlus()
    {
        gold += 10;
    }

    // A gift box picked up.
    public void giftBoxContent()
    {
        gold += 25;
    }
}
