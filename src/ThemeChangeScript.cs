/*
 * Applies the saved color theme to both players' characters and particle effects once, at scene
 * start. Start first fills the theme colors from 0–255 RGB values. It then reads the "theme"
 * preference and, for the matching theme, gives player one's character, smoke, hot and first
 * collision particles the first color and player two's the second. If the preference is missing or
 * names none of the five themes, no branch runs and every object keeps the colors it has in the
 * scene.
 */
using UnityEngine;

/// <summary>
/// The references are set in the Inspector. Each must carry a Renderer (the characters) or a
/// ParticleSystem (the particle objects), or GetComponent returns null and Start throws while
/// applying a theme.
/// </summary>
public class ThemeChangeScript : MonoBehaviour
{
	//objects to change
	public GameObject character1;
	/// <summary>
	/// Start recolors each player's character plus its smoke and hot particle objects.
	/// </summary>
	public GameObject character1_smokeParicles;
	public GameObject character1_hotParticles;
	public GameObject character1_smallParticles;
	public GameObject character1_bigParticles;
	
	public GameObject character2;
	public GameObject character2_smokeParicles;
	public GameObject character2_hotParticles;
	public GameObject character2_smallParticles;
	public GameObject character2_bigParticles;

	/// <summary>
	/// The first collision effect takes player one's color, the second takes player two's.
	/// </summary>
	public GameObject collisionParticles1;
	public GameObject collisionParticles2;

	/// <summary>
	/// Any Inspector values for these colors are overwritten in Start, so the code sets the
	/// palette.
	/// </summary>
	public Color classic1, classic2, pop1, pop2, summer1, summer2, dawn1, dawn2, snow1, snow2;
	public Material defaultParticle;
	public Material pixel;
	public Color black, blue, white, gold;


	// Use this for initialization
	void Start ()
	{
		// ------------------------------------------------------------------------------
		//creating theme colors
		// ------------------------------------------------------------------------------
		
		//classic theme colors
		classic1 = new Color(252.0f/255.0f, 246.0f/255.0f, 187.0f/255.0f);
		// Each channel is divided by 255 to map 0–255 into Unity's 0–1 range, for example 191/255
		// ≈ 0.749. The three-argument constructor leaves alpha at 1.
		classic2 = new Color(191.0f/255.0f, 230.0f/255.0f, 241.0f/255.0f);
		
		//pop theme colors
		pop1 = new Color(243.0f/255.0f, 138.0f/255.0f, 77.0f/255.0f);
		pop2 = new Color(113.0f/255.0f, 205.0f/255.0f, 242.0f/255.0f);
		
		//summer theme colors
		summer1 = new Color(178.0f/255.0f, 205.0f/255.0f, 71.0f/255.0f);
		summer2 = new Color(49.0f/255.0f, 174.0f/255.0f, 184.0f/255.0f);
		
		//dawn theme colors
		dawn1 = new Color(251.0f/255.0f, 181.0f/255.0f, 93.0f/255.0f);
		dawn2 = new Color(236.0f/255.0f, 94.0f/255.0f, 122.0f/255.0f);
		
		//snow theme colors
		snow1 = new Color(255.0f/255.0f, 255.0f/255.0f, 255.0f/255.0f);
		// These values match pop2 exactly, so the snow and pop themes give player two the same
		// color.
		snow2 = new Color(113.0f/255.0f, 205.0f/255.0f, 242.0f/255.0f);

		//misc colors
		black = new Color(30.0f/255.0f, 24.0f/255.0f, 12.0f/255.0f);
		blue = new Color(41.0f/255.0f, 67.0f/255.0f, 116.0f/255.0f);
		white = new Color(214.0f/255.0f, 215.0f/255.0f, 209.0f/255.0f);
		gold = new Color(173.0f/255.0f, 126.0f/255.0f, 47.0f/255.0f);

		// ------------------------------------------------------------------------------
		// getting player prefs and changing colors based on theme pref
		// ------------------------------------------------------------------------------

		if(PlayerPrefs.GetString("theme") == "classic") {
			//classic theme colors
			character1.GetComponent<Renderer>().material.color = classic1;
			// startColor applies only to particles emitted from now on, while particles already
			// alive keep their old color.
			character1_smokeParicles.GetComponent<ParticleSystem>().startColor = classic1;
			character1_hotParticles.GetComponent<ParticleSystem>().startColor = classic1;
			
			// Reading .material gives this renderer its own material instance, so the tint does
			// not reach other objects that share the original material.
			character2.GetComponent<Renderer>().material.color = classic2;
			character2_smokeParicles.GetComponent<ParticleSystem>().startColor = classic2;
			character2_hotParticles.GetComponent<ParticleSystem>().startColor = classic2;

			collisionParticles1.GetComponent<ParticleSystem>().startColor = classic1;
			collisionParticles2.GetComponent<ParticleSystem>().startColor = classic2;
		}

		else if(PlayerPrefs.GetString("theme") == "pop") {
			//pop theme colors
			character1.GetComponent<Renderer>().material.color = pop1;
			// This uses the same slots as the classic branch, with pop1 for player one and pop2
			// for player two.
			character1_smokeParicles.GetComponent<ParticleSystem>().startColor = pop1;
			character1_hotParticles.GetComponent<ParticleSystem>().startColor = pop1;
			
			character2.GetComponent<Renderer>().material.color = pop2;
			character2_smokeParicles.GetComponent<ParticleSystem>().startColor = pop2;
			character2_hotParticles.GetComponent<ParticleSystem>().startColor = pop2;

			collisionParticles1.GetComponent<ParticleSystem>().startColor = pop1;
			collisionParticles2.GetComponent<ParticleSystem>().startColor = pop2;
		}

		else if(PlayerPrefs.GetString("theme") == "summer") {
			//summer theme colors
			character1.GetComponent<Renderer>().material.color = summer1;
			character1_smokeParicles.GetComponent<ParticleSystem>().startColor = summer1;
			character1_hotParticles.GetComponent<ParticleSystem>().startColor = summer1;
			
			character2.GetComponent<Renderer>().material.color = summer2;
			character2_smokeParicles.GetComponent<ParticleSystem>().startColor = summer2;
			character2_hotParticles.GetComponent<ParticleSystem>().startColor = summer2;

			collisionParticles1.GetComponent<ParticleSystem>().startColor = summer1;
			collisionParticles2.GetComponent<ParticleSystem>().startColor = summer2;
		}

		else if(PlayerPrefs.GetString("theme") == "dawn") {
			//dawn theme colors
			character1.GetComponent<Renderer>().material.color = dawn1;
			character1_smokeParicles.GetComponent<ParticleSystem>().startColor = dawn1;
			character1_hotParticles.GetComponent<ParticleSystem>().startColor = dawn1;
			
			character2.GetComponent<Renderer>().material.color = dawn2;
			character2_smokeParicles.GetComponent<ParticleSystem>().startColor = dawn2;
			character2_hotParticles.GetComponent<ParticleSystem>().startColor = dawn2;

			collisionParticles1.GetComponent<ParticleSystem>().startColor = dawn1;
			collisionParticles2.GetComponent<ParticleSystem>().startColor = dawn2;
		}

		else if(PlayerPrefs.GetString("theme") == "snow") {
			//snow theme colors
			character1.GetComponent<Renderer>().material.color = snow1;
			// snow1 is 255 on every channel, so player one's snow objects turn pure white.
			character1_smokeParicles.GetComponent<ParticleSystem>().startColor = snow1;
			character1_hotParticles.GetComponent<ParticleSystem>().startColor = snow1;
			
			character2.GetComponent<Renderer>().material.color = pop2;
			character2_smokeParicles.GetComponent<ParticleSystem>().startColor = snow2;
			character2_hotParticles.GetComponent<ParticleSystem>().startColor = snow2;

			collisionParticles1.GetComponent<ParticleSystem>().startColor = snow1;
			collisionParticles2.GetComponent<ParticleSystem>().startColor = snow2;
		}
	}	
}
