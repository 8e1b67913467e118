/*
 * Runs a menu button that opens the platform leaderboard UI and is shown and clickable only after
 * the local user authenticates. It bobs and tilts on sine waves, shrinks while pressed and grows
 * back on release. A release with the pointer over it shows the leaderboards and stores "true"
 * under "checkedLeaderboards". It flags a repeat visit when that value was already stored, and
 * plays a random tap sound if "sfxOption" is "enabled".
 */
using UnityEngine;

public class LeaderboardsButtonScript : MonoBehaviour {
	public float scaleSpeed;
	public float maxSize;
	public float minSize;
	public float defaultYPos;
	private bool gettingSmaller;
	private bool gettingBigger;
	private bool up;
	private bool over;
	public AudioClip menuTap_1;
	public AudioClip menuTap_2;
	public AudioClip menuTap_3;
	public AudioClip menuTap_4;
	public int randomSFXNum;
    public bool checkedLeaderboards;
    public bool checkedLeaderboardsAgain;
    public SpriteRenderer spriteRenderer;
    public BoxCollider boxCollider;
	void Start () {
        // Both stay disabled until the local user has signed in to the platform.
        spriteRenderer.enabled = false;
        boxCollider.enabled = false;
        // Only a successful result enables them; the rest of Start does not wait on or read that
        // result.
        Social.localUser.Authenticate((bool success) => {
            if (success) {
                spriteRenderer.enabled = true;
                boxCollider.enabled = true;
            }
        });
		defaultYPos = transform.position.y;
		gettingSmaller = false;
		gettingBigger = false;
		up = false;
		over = false;
        checkedLeaderboards = false;
        checkedLeaderboardsAgain = false;
		if(PlayerPrefs.GetString("replay") == "true")
		{
			GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		float speed = 1.0f;
		float distance = 0.1f;
		float offset = 2.5f;
		
		float speed2 = 1.0f;
		float distance2 = 2f;
		
		// Here the tilt phase is 3.5 and its swing ±2 degrees, against the 0.1-unit bob.
		float offset2 = 6f - offset;
		
		transform.position = new Vector3(transform.position.x, Mathf.Sin((Time.timeSinceLevelLoad+offset)*speed)*distance + defaultYPos, transform.position.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y,
		                                    Mathf.Sin((Time.timeSinceLevelLoad+offset2)*speed2)*distance2);
		
		// Shrinks by scaleSpeed per frame while held and snaps to minSize once at or below it;
		// growing mirrors this up to maxSize.
		if(gettingSmaller == true)
		{
			if(gameObject.transform.localScale.x > minSize)
			{
				gameObject.transform.localScale -= new Vector3(scaleSpeed, scaleSpeed, 0f);
			}
			else
			{
				gameObject.transform.localScale = new Vector3(minSize, minSize, 1f);
			}
		}
		
		if(gettingBigger == true)
		{
			if(gameObject.transform.localScale.x < maxSize)
			{
				gameObject.transform.localScale += new Vector3(scaleSpeed, scaleSpeed, 0f);
			}
			else
			{
				gameObject.transform.localScale = new Vector3(maxSize, maxSize, 1f);
			}
		}
	}
	
	void OnMouseDown()
	{
		gettingSmaller = true;
		gettingBigger = false;
	}
	
	void OnMouseUp()
	{
        
        if (over == true)
        {
            up = true;
            Social.ShowLeaderboardUI();
            // Read before the write below, so the repeat flag is set only when an earlier visit
            // already stored "true".
            if (PlayerPrefs.GetString("checkedLeaderboards") == "true")
            {
                checkedLeaderboardsAgain = true;
            }
            PlayerPrefs.SetString("checkedLeaderboards", "true");
            checkedLeaderboards = true;
        }
		gettingBigger = true;
		gettingSmaller = false;
		// Drawn again on every release; integer Random.Range gives 1 to 4.
		randomSFXNum = Random.Range (1,5);
		// The sound plays only for a release over the button, the same case that opens the
		// leaderboards above.
		if(over == true && PlayerPrefs.GetString("sfxOption") == "enabled")
		{
			switch(randomSFXNum)
			{
			   case 1:
				 AudioSource.PlayClipAtPoint(menuTap_1, new Vector3(0,0,-10));
			     break;
			   case 2:
				 AudioSource.PlayClipAtPoint(menuTap_2, new Vector3(0,0,-10));
			     break;
			   case 3:
				 AudioSource.PlayClipAtPoint(menuTap_3, new Vector3(0,0,-10));
			     break;
			   case 4:
				 AudioSource.PlayClipAtPoint(menuTap_4, new Vector3(0,0,-10));
			     break;
			   default:
				 print ("randomSFXNum is out of bounds");
			     break;
			}
		}
	}
	
	void OnMouseOver()
	{
		over = true;
	}
	
	void OnMouseExit()
	{
		over = false;
		up = false;
	}
}
