using UnityEngine;

using System;

/// <summary>
/// Score is time survived times scoreMultiplier plus the rounded-up centre bonus.
/// </summary>
public class Score : MonoBehaviour {

    public int score;
    public float timer;
    public int scoreMultiplier;
    public float extraPoints; //for the center slightly hit plane bonus stuff

    public GameObject playButton;
    PlayButtonScript playButtonScript;

    public GameObject player1;
    public GameObject player2;
    PlayerController player1Controller;
    PlayerController player2Controller;

    public GameObject menuButton;
    MenuButtonScript menuButtonScript;

	// Use this for initialization
	void Start ()
    {
        score = 0;
        timer = 0.0f;
        extraPoints = 0.0f;

        playButton = GameObject.Find("Play Button");
        playButtonScript = playButton.GetComponent<PlayButtonScript>();

        player1 = GameObject.Find("Character1");
        player2 = GameObject.Find("Character2");
        player1Controller = player1.GetComponent<PlayerController>();
        player2Controller = player2.GetComponent<PlayerController>();

        menuButton = GameObject.Find("MenuButton");
        menuButtonScript = menuButton.GetComponent<MenuButtonScript>();

        GetComponent<GUIText>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
    }

	// Update is called once per frame
	void FixedUpdate () 
    {
        //increments score while in game and on death
        if (playButtonScript.isPlaying == true && player1Controller.dead == false && player2Controller.dead == false)
        {
            timer = timer + Time.deltaTime;
            // Floor(timer * m) / m * m equals Floor(timer * m); for example timer 3.47 with m 10
            // gives 34, and adding a bonus of 2.3 gives 34 + 3 = 37.
            score = Convert.ToInt32((Mathf.Floor(timer * scoreMultiplier) / scoreMultiplier * scoreMultiplier) + Mathf.CeilToInt(extraPoints));
        }

        //fade in if playing and menu button is not tapped
        if (playButtonScript.isPlaying == true && menuButtonScript.tapped == false 
            && GetComponent<GUIText>().material.color.a < 1.0f)
            GetComponent<GUIText>().material.color += new Color(0f, 0.0f, 0f, 0.01f);
        
	}

    /// <summary>
    /// Only updates the text on even frames, so the label can lag the score by one frame.
    /// </summary>
    void OnGUI ()
    {
        // update the label value
        if (Time.frameCount % 2 == 0)
            GetComponent<GUIText>().text = "" + score;
    }
}
