/*
 * Tracks achievement progress and lifetime statistics in PlayerPrefs by polling other components
 * every frame. It reads the camera's death and wave state, the ship trigger, the switch counter,
 * the score and the menu buttons' tap flags. Each achieve flag marks a check that is still
 * pending. Start sets some flags unconditionally and others from stored preferences. Update only
 * ever sets them to false, the first frame their condition holds, so each check fires at most once
 * per scene. End-of-game statistics are written on the first frame the player is dead.
 */
using UnityEngine;
using System;

public class AcheivementsScript : MonoBehaviour
{
    public GameObject camera;
    private CheckIfDead checkIfDead;
    private EnemyController enemyController;

    public GameObject character1;

    public GameObject shipTriggerObject;
    private ShipTrigger shipTrigger;

    public GameObject switcharooTrigger;
    private SwitcharooScript switcharooScript;

    public GameObject theScore;
    private Score scoreScript;

    public GameObject playButton;
    private PlayButtonScript playButtonScript;
    public GameObject aboutButton;
    private AboutButtonScript aboutButtonScript;
    public GameObject helpButton;
    private HelpButtonScript helpButtonScript;
    public GameObject leaderboardsButton;
    private LeaderboardsButtonScript leaderboardsButtonScript;

    /// <summary>
    /// Seconds spent in play. The lefty check ignores the first 2 seconds.
    /// </summary>
    public float leftyTimer;
    public bool lefty;

    public bool achieveLefty;
    public bool addToGameCount;
    public bool achieveYeOldeSwitcharoo;
    public bool achieveFriendsWithBenefits;
    public bool achieveINeedHelp;
    public bool achieveCheckinOutTheCredits;
    public bool achieveTheCompetitor;
    public bool achieveTheImpatientCompetitor;
    public bool achieveDistanceBasedAwards;
    public bool achieveDoNothing;
    public bool achieveTimeWaster;

    void Start ()
    {
        checkIfDead = camera.GetComponent <CheckIfDead>();
        enemyController = camera.GetComponent <EnemyController>();
        shipTrigger = shipTriggerObject.GetComponent <ShipTrigger>();
        switcharooScript = switcharooTrigger.GetComponent <SwitcharooScript>();
        scoreScript = theScore.GetComponent <Score>();
        playButtonScript = playButton.GetComponent <PlayButtonScript>();
        aboutButtonScript = aboutButton.GetComponent <AboutButtonScript>();
        helpButtonScript = helpButton.GetComponent <HelpButtonScript>();
        leaderboardsButtonScript = leaderboardsButton.GetComponent <LeaderboardsButtonScript>();

        addToGameCount = true;
        achieveINeedHelp = true;
        achieveCheckinOutTheCredits = true;
        achieveTheCompetitor = true;
        achieveTheImpatientCompetitor = true;
        achieveDistanceBasedAwards = true;
        achieveDoNothing = true;

        leftyTimer = 0;
        lefty = true;

        // The check is pending only when the stored string is exactly "false". Any other value,
        // including a missing key, leaves it off.
        if (PlayerPrefs.GetString("lefty") == "false") {
            achieveLefty = true;
        } else {
            achieveLefty = false;
        }

        if (PlayerPrefs.GetString ("yeOldeSwitcharoo") == "false") {
            achieveYeOldeSwitcharoo = true;
        } else {
            achieveYeOldeSwitcharoo = false;
        }

        // Once 600 seconds of center time have built up across games, the achievement counts as
        // earned.
        if (PlayerPrefs.GetFloat ("totalCenterTime") > 600) {
            achieveFriendsWithBenefits = false;
        } else {
            achieveFriendsWithBenefits = true;
        }

        // This replaces the unconditional true set above.
        if (PlayerPrefs.GetString ("doNothing") == "false") {
            achieveDoNothing = true;
        } else {
            achieveDoNothing = false;
        }


        if (PlayerPrefs.GetInt("logoTaps") >= 1000) {
            achieveTimeWaster = false;
        } else {
            achieveTimeWaster = true;
        }
    }

    void Update ()
    {
        if (playButtonScript.isPlaying) {
            leftyTimer += Time.deltaTime;
        }

        // After the 2-second grace period, any frame with the character right of x = 0 ends the
        // lefty run for this game.
        if (lefty && leftyTimer > 2 && character1.transform.position.x > 0) {
            lefty = false;
        }

        // Reaching wave 4 without crossing to the right stores the achievement as "true".
        if (achieveLefty && lefty && enemyController.waveNum >= 4) {
            PlayerPrefs.SetString("lefty", "true");
            achieveLefty = false;
        }
        
        // This block runs once per scene. Clearing addToGameCount stops the counters from growing
        // on every frame the player stays dead.
        if (addToGameCount && checkIfDead.isDead) {
            PlayerPrefs.SetInt("gamesPlayed", PlayerPrefs.GetInt("gamesPlayed") + 1);
            PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") + scoreScript.score);

            if (enemyController.waveNum > PlayerPrefs.GetInt("highestWave")) {
                PlayerPrefs.SetInt("highestWave", enemyController.waveNum);
            }

            // A death beyond 1.75 units to either side, for example x = -1.8, adds one to
            // wallSpikeDeaths.
            if (Math.Abs(character1.transform.position.x) > 1.75) {
                PlayerPrefs.SetInt("wallSpikeDeaths", PlayerPrefs.GetInt("wallSpikeDeaths") + 1);
            }

            addToGameCount = false;
        }

        // Frame time is added to a lifetime total while the player is alive, in play and the ship
        // trigger reports entry. The total carries over between games.
        if (playButtonScript.isPlaying && !checkIfDead.isDead && shipTrigger.enter) {
            PlayerPrefs.SetFloat ("totalCenterTime", PlayerPrefs.GetFloat ("totalCenterTime") + Time.deltaTime);
        }

        if (achieveFriendsWithBenefits && PlayerPrefs.GetFloat ("totalCenterTime") > 600) {
            achieveFriendsWithBenefits = false;
        }

        // Fifty switches in one game, as counted by SwitcharooScript, store this achievement.
        if (achieveYeOldeSwitcharoo && playButtonScript.isPlaying && !checkIfDead.isDead && switcharooScript.switchCount >= 50) {
            PlayerPrefs.SetString ("yeOldeSwitcharoo", "true");
            achieveYeOldeSwitcharoo = false;
        }

        // This check and the three that follow count only taps made from the menu, not taps during
        // play or after death.
        if (achieveINeedHelp && !playButtonScript.isPlaying && !checkIfDead.isDead && helpButtonScript.tapped) {
            achieveINeedHelp = false;
        }

        if (achieveCheckinOutTheCredits && !playButtonScript.isPlaying && !checkIfDead.isDead && aboutButtonScript.tapped) {
            achieveCheckinOutTheCredits = false;
        }

        if (achieveTheCompetitor && !playButtonScript.isPlaying && !checkIfDead.isDead && leaderboardsButtonScript.checkedLeaderboards) {
            achieveTheCompetitor = false;
        }

        if (achieveTheImpatientCompetitor && !playButtonScript.isPlaying && !checkIfDead.isDead && leaderboardsButtonScript.checkedLeaderboardsAgain) {
            achieveTheImpatientCompetitor = false;
        }

        // This flag is cleared after 4 seconds of scene time, and nothing is stored.
        if (achieveDistanceBasedAwards && Time.timeSinceLevelLoad > 4) {
            achieveDistanceBasedAwards = false;
        }

        // Ten minutes on the menu without starting play stores doNothing as "true".
        if (achieveDoNothing && !playButtonScript.isPlaying && !checkIfDead.isDead && Time.timeSinceLevelLoad > 600) {
            PlayerPrefs.SetString ("doNothing", "true");
            achieveDoNothing = false;
        }

        // This is polled every frame against the same 1000 threshold that Start uses.
        if (PlayerPrefs.GetInt("logoTaps") >= 1000) {
            achieveTimeWaster = false;
        }
    }
}
