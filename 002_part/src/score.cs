/*
 * Shows the current score, a saved best score, an image indexed by Shooter.total_throw_ball and
 * one indexed by Shooter.scoreMultiples, all by swapping textures on renderers already placed in
 * the scene. Start runs once and sets each display in turn: throw_stone sets the throw image,
 * showscore and best_scoreshow use sceneNo to pick one of four per-scene layout methods, and the
 * multiplier texture comes last. Each layout method splits a value of up to four digits into ones,
 * tens, hundreds and thousands, puts the matching digit texture on one renderer per digit, moves
 * those renderers to fixed local positions and hides the slots the value does not need. The digit
 * fields are working storage shared by every layout method and are overwritten on each call.
 */
using UnityEngine;
[System.Serializable]

public class score : MonoBehaviour {
	/// <summary>
	/// Static, so one value is shared by every score component and is not reset when another scene
	/// loads; the initializer runs once. The display methods draw only values from 0 to 9999.
	/// </summary>
	public static int scores = 0;
	/// <summary>
	/// Picks both the digit layout used by showscore and best_scoreshow and the PlayerPrefs key
	/// read for the best score. Being public, it can be set in the Inspector; 1 is the default.
	/// </summary>
	public	int	sceneNo = 1;

	public static int total_can_falldown;
	/// <summary>
	/// Loaded from PlayerPrefs by each best_scoreshow_level method just before it is drawn; nothing
	/// in this class writes it back.
	/// </summary>
	private int best_score;
	/// <summary>
	/// Indexed directly by Shooter.total_throw_ball in throw_stone, so it needs an element for
	/// every value that counter can hold, starting at 0.
	/// </summary>
	public Texture2D[] Cross_good_texture ; 
	public Renderer Cross_good_render; 
	/// <summary>
	/// Indexed by a single digit value, so element i must hold the image for digit i and the array
	/// needs at least ten elements. Both the current score and the best score draw from it.
	/// </summary>
	public Texture2D[] Numbers_texture ;
	/// <summary>
	/// Slot 0 holds the ones digit, 1 tens, 2 hundreds and 3 thousands, so four renderers are
	/// required. Slot 0 is never hidden.
	/// </summary>
	public Renderer[] Numbers_renderer;
	/// <summary>
	/// Same slot order as Numbers_renderer: 0 is ones and 3 is thousands.
	/// </summary>
	public Renderer[] bestscore_renderer;
	/// <summary>
	/// Indexed by Shooter.scoreMultiples minus one, so element 0 belongs to a multiplier of 1.
	/// </summary>
	public Texture2D[] ScoreMultiplier_texture;	
	public Renderer ScoreMultiplier_renderer;
	/// <summary>
	/// rest and the four digit fields below hold the pieces of whichever number is being split;
	/// each layout method overwrites them, so their values only mean something during the call that
	/// set them.
	/// </summary>
	private	int rest ; 
	private int ones ; 
	private int tens;
	private int hundreds; 
	private int thousands;

	/// <summary>
	/// Runs once when the component starts. An unassigned renderer or a too-short texture array
	/// throws here and the steps after it do not run.
	/// </summary>
	public void Start ()
	{
		throw_stone();
		showscore ();
		best_scoreshow();
		// With Shooter.scoreMultiples at 3 this picks element 2; a value of 0 gives index -1 and
		// throws IndexOutOfRangeException.
		ScoreMultiplier_renderer.material.mainTexture = ScoreMultiplier_texture [Shooter.scoreMultiples-1];

	}

	/// <summary>
	/// Public, so it can be called again to refresh the image after the counter changes; it only
	/// swaps the texture and leaves position and visibility alone.
	/// </summary>
	public void throw_stone ()
	{
		Cross_good_render.material.mainTexture = Cross_good_texture [Shooter.total_throw_ball];
	}

	public void showscore ()
	{
		// Any sceneNo other than 1, 3 or 4, including 2 and unexpected values such as 0 or 5,
		// falls through to the level 2 layout.
		if (sceneNo == 1)
			showscore_level1 ();
		else if (sceneNo == 3)
			showscore_level3 ();
		else if (sceneNo == 4)
			showscore_level4 ();
		else
			showscore_level2 ();
	}
	public void best_scoreshow(){
		// Unlike showscore there is no default case, so a sceneNo outside 1 to 4 leaves the best
		// score renderers as the scene set them up.
		switch (sceneNo) {
		case 1:
			best_scoreshow_level1 ();
			break;
		case 2:
			best_scoreshow_level2 ();
			break;
		case 3:
			best_scoreshow_level3 ();
			break;
		case 4:
			best_scoreshow_level4 ();
			break;
		}
	}
	/// <summary>
	/// Level 1 layout: the leftmost digit always sits at x 51.32783 and each extra digit pushes the
	/// ones digit further right, so the number grows rightward from a fixed left edge. Every
	/// position uses y 89.25182 and z 50.32404.
	/// </summary>
	void showscore_level1(){
		// One digit: scores indexes the digit textures directly, so 7 shows texture 7. A negative
		// score would index below 0 and throw.
		if (scores <= 9) {
			Numbers_renderer [0].material.mainTexture = Numbers_texture [scores];
			Numbers_renderer [0].transform.localPosition = new Vector3 (51.32783f, 89.25182f, 50.32404f);
			Numbers_renderer [1].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (scores >= 10 && scores <= 99) {
			
			
			// Two digits, e.g. 47: rest = 47 / 10 = 4 by integer division, ones = 47 - 40 = 7,
			// tens = 4.
			rest = scores / 10;
			ones = scores - (rest * 10);
			tens = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			// The ones digit moves right by about 3.29 to make room for the tens digit, which
			// takes the leftmost position.
			Numbers_renderer [0].transform.localPosition = new Vector3 (54.61671f, 89.25182f, 50.32404f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (51.32783f, 89.25182f, 50.32404f);
			// Shows the tens slot again, since the one-digit case may have hidden it on an earlier
			// call.
			Numbers_renderer [1].GetComponent<Renderer> ().enabled = true;
			;
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
			
		} else if (scores >= 100 && scores <= 999) {
			
			
			// Three digits, e.g. 305: hundreds = 3, rest = 5, tens = 5 / 10 = 0, rest stays 5,
			// ones = 5, so a zero in the middle is still drawn.
			rest = scores;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			Numbers_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			Numbers_renderer [0].transform.localPosition = new Vector3 (58.08956f, 89.25182f, 50.32404f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (54.61671f, 89.25182f, 50.32404f);
			Numbers_renderer [2].transform.localPosition = new Vector3 (51.32783f, 89.25182f, 50.32404f);
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = true;
			;

			
			// The thousands slot stays hidden for a three-digit value.
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (scores >= 1000 && scores <= 9999) {
			
			// Four digits, e.g. 2716: thousands = 2, rest = 716, hundreds = 7, rest = 16, tens =
			// 1, rest = 6, ones = 6.
			rest = scores;
			thousands = rest / 1000;
			rest = rest - thousands * 1000;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			Numbers_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			Numbers_renderer [3].material.mainTexture = Numbers_texture [thousands];
			// Gaps between positions are about 3.34, 3.47 and 3.29 from right to left, so the
			// digits are not evenly spaced.
			Numbers_renderer [0].transform.localPosition = new Vector3 (61.43066f, 89.25182f, 50.32404f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (58.08956f, 89.25182f, 50.32404f);
			Numbers_renderer [2].transform.localPosition = new Vector3 (54.61671f, 89.25182f, 50.32404f);
			Numbers_renderer [3].transform.localPosition = new Vector3 (51.32783f, 89.25182f, 50.32404f);
			// No branch covers values above 9999, so such a score leaves every renderer as the
			// previous call left it.
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = true;

		}
	}



	/// <summary>
	/// Level 2 layout differs from the others: the leftmost digit moves left as digits are added (x
	/// 37.88, 36.47, 34.39, 31.97), so the number spreads in both directions instead of growing
	/// from a fixed left edge. Every digit sits at y 71.7092.
	/// </summary>
	void showscore_level2(){
		if (scores <= 9) {
			Numbers_renderer [0].material.mainTexture = Numbers_texture [scores];
			Numbers_renderer [0].transform.localPosition = new Vector3 (37.88065f, 71.7092f, 50.32404f);
			Numbers_renderer [1].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (scores >= 10 && scores <= 99) {
			
			
			// Same integer-division split as the other layouts; for 90, rest = 9, ones = 0, tens =
			// 9.
			rest = scores / 10;
			ones = scores - (rest * 10);
			tens = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			// The two digits are about 4.48 apart here, wider than the level 1 spacing.
			Numbers_renderer [0].transform.localPosition = new Vector3 (40.95031f, 71.7092f, 50.32404f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (36.46917f, 71.7092f, 50.32404f);
			Numbers_renderer [1].GetComponent<Renderer> ().enabled = true;
			;
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
			
		} else if (scores >= 100 && scores <= 999) {
			
			
			rest = scores;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			Numbers_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			// Three-digit gaps are about 4.48 and 4.50, so the hundreds digit lands left of where
			// the one-digit case placed the ones digit.
			Numbers_renderer [0].transform.localPosition = new Vector3 (43.36998f, 71.7092f, 50.32404f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (38.88884f, 71.7092f, 50.32404f);
			Numbers_renderer [2].transform.localPosition = new Vector3 (34.39014f, 71.7092f, 50.32404f);
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = true;
			;
			
			
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (scores >= 1000 && scores <= 9999) {
			
			// Four digits, e.g. 1000: thousands = 1 and hundreds, tens and ones all come out 0.
			rest = scores;
			thousands = rest / 1000;
			rest = rest - thousands * 1000;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			Numbers_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			Numbers_renderer [3].material.mainTexture = Numbers_texture [thousands];
			// The four-digit gaps widen to about 4.55, 4.48 and 4.90 from right to left.
			Numbers_renderer [0].transform.localPosition = new Vector3 (45.90446f, 71.7092f, 50.32404f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (41.35359f, 71.7092f, 50.32404f);
			Numbers_renderer [2].transform.localPosition = new Vector3 (36.87245f, 71.7092f, 50.32404f);
			Numbers_renderer [3].transform.localPosition = new Vector3 (31.97047f, 71.7092f, 50.32404f);
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = true;
			
		}
	}
	/// <summary>
	/// Level 3 layout uses negative x, so its digits sit left of the parent's origin. As in level
	/// 1, the leftmost digit stays at x -47.44944 and added digits extend toward larger x; z here
	/// is 50.32405.
	/// </summary>
	void showscore_level3(){
		if (scores <= 9) {
			Numbers_renderer [0].material.mainTexture = Numbers_texture [scores];
			Numbers_renderer [0].transform.localPosition = new Vector3 (-47.44944f, 83.6858f, 50.32405f);
			Numbers_renderer [1].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (scores >= 10 && scores <= 99) {
			
			
			// Two digits, e.g. 12: rest = 1, ones = 12 - 10 = 2, tens = 1.
			rest = scores / 10;
			ones = scores - (rest * 10);
			tens = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			Numbers_renderer [0].transform.localPosition = new Vector3 (-43.92951f, 83.6858f, 50.32405f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (-47.44944f, 83.6858f, 50.32405f);
			// Shows the tens slot again after a possible one-digit call.
			Numbers_renderer [1].GetComponent<Renderer> ().enabled = true;
			;
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
			
		} else if (scores >= 100 && scores <= 999) {
			
			
			// Three digits, e.g. 999: hundreds = 9, rest = 99, tens = 9, ones = 9.
			rest = scores;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			Numbers_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			Numbers_renderer [0].transform.localPosition = new Vector3 (-40.44914f, 83.6858f, 50.32405f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (-43.92951f, 83.6858f, 50.32405f);
			Numbers_renderer [2].transform.localPosition = new Vector3 (-47.44944f, 83.6858f, 50.32405f);
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = true;
			;
			
			
			// A three-digit value keeps the thousands slot hidden.
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (scores >= 1000 && scores <= 9999) {
			
			rest = scores;
			thousands = rest / 1000;
			rest = rest - thousands * 1000;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			Numbers_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			Numbers_renderer [3].material.mainTexture = Numbers_texture [thousands];
			Numbers_renderer [0].transform.localPosition = new Vector3 (-36.94954f, 83.6858f, 50.32405f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (-40.44914f, 83.6858f, 50.32405f);
			Numbers_renderer [2].transform.localPosition = new Vector3 (-43.92951f, 83.6858f, 50.32405f);
			Numbers_renderer [3].transform.localPosition = new Vector3 (-47.44944f, 83.6858f, 50.32405f);
			// A four-digit value shows the thousands slot again; values above 9999 match no
			// branch.
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = true;
			
		}
	}
	/// <summary>
	/// Level 4 layout, anchored at x -39.75287 with y 62.71304. Its digit gaps are about 5.0 to
	/// 5.6, the widest of the four layouts.
	/// </summary>
	void showscore_level4(){
		if (scores <= 9) {
			Numbers_renderer [0].material.mainTexture = Numbers_texture [scores];
			Numbers_renderer [0].transform.localPosition = new Vector3 (-39.75287f, 62.71304f, 50.32405f);
			Numbers_renderer [1].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (scores >= 10 && scores <= 99) {
			
			
			// Two digits, e.g. 58: rest = 5, ones = 58 - 50 = 8, tens = 5.
			rest = scores / 10;
			ones = scores - (rest * 10);
			tens = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			Numbers_renderer [0].transform.localPosition = new Vector3 (-34.1524f, 62.71304f, 50.32405f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (-39.75287f, 62.71304f, 50.32405f);
			Numbers_renderer [1].GetComponent<Renderer> ().enabled = true;
			;
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = false;
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
			
		} else if (scores >= 100 && scores <= 999) {
			
			
			// Three digits, e.g. 120: hundreds = 1, rest = 20, tens = 2, ones = 0.
			rest = scores;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			Numbers_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			Numbers_renderer [0].transform.localPosition = new Vector3 (-29.1472f, 62.71304f, 50.32405f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (-34.1524f, 62.71304f, 50.32405f);
			Numbers_renderer [2].transform.localPosition = new Vector3 (-39.75287f, 62.71304f, 50.32405f);
			Numbers_renderer [2].GetComponent<Renderer> ().enabled = true;
			;
			
			
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (scores >= 1000 && scores <= 9999) {
			
			// Four digits, e.g. 4003: thousands = 4, rest = 3, hundreds = 0, tens = 0, ones = 3.
			rest = scores;
			thousands = rest / 1000;
			rest = rest - thousands * 1000;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			Numbers_renderer [0].material.mainTexture = Numbers_texture [ones];
			Numbers_renderer [1].material.mainTexture = Numbers_texture [tens];
			Numbers_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			Numbers_renderer [3].material.mainTexture = Numbers_texture [thousands];
			Numbers_renderer [0].transform.localPosition = new Vector3 (-23.74585f, 62.71304f, 50.32405f);
			Numbers_renderer [1].transform.localPosition = new Vector3 (-29.1472f, 62.71304f, 50.32405f);
			Numbers_renderer [2].transform.localPosition = new Vector3 (-34.1524f, 62.71304f, 50.32405f);
			Numbers_renderer [3].transform.localPosition = new Vector3 (-39.75287f, 62.71304f, 50.32405f);
			// Values above 9999 match no branch and leave the renderers as they were.
			Numbers_renderer [3].GetComponent<Renderer> ().enabled = true;
			
		}
	}
	
	/// <summary>
	/// Reads the stored best score and draws it on the bestscore_renderer slots, anchored at x
	/// 48.13768 and y 94.41817, a higher y than the current score in level 1.
	/// </summary>
	void best_scoreshow_level1(){
		// With sceneNo 1 the key is "BestScore1". PlayerPrefs.GetInt returns 0 when nothing is
		// stored under that key, so a single 0 is shown.
		best_score = PlayerPrefs.GetInt ("BestScore" + sceneNo);
		
		// Writes the loaded value to the Unity console under a "total score" label; it does not
		// affect the display.
		Debug.Log ("total score =  " + best_score);
		
		
		// A negative stored value would index below 0 and throw; one above 9999 matches no branch.
		if (best_score <= 9) {
			
			bestscore_renderer [0].material.mainTexture = Numbers_texture [best_score];
			
			bestscore_renderer [0].transform.localPosition = new Vector3 (48.13768f, 94.41817f, 50.32404f);
			bestscore_renderer [1].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (best_score >= 10 && best_score <= 99) {
			
			
			
			// Digits come from the same integer-division steps used for the current score, written
			// into the same shared fields.
			rest = best_score / 10;
			ones = best_score - (rest * 10);
			tens = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [0].transform.localPosition = new Vector3 (52.16997f, 94.41817f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (48.13768f, 94.41817f, 50.32404f);
			bestscore_renderer [1].GetComponent<Renderer> ().enabled = true;
			;
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
			
		} else if (best_score >= 100 && best_score <= 999) {
			
			
			// Three digits, e.g. 250: hundreds = 2, rest = 50, tens = 5, ones = 0.
			rest = best_score;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			bestscore_renderer [0].transform.localPosition = new Vector3 (55.57056f, 94.41817f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (52.16997f, 94.41817f, 50.32404f);
			bestscore_renderer [2].transform.localPosition = new Vector3 (48.13768f, 94.41817f, 50.32404f);
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = true;
			;
			
			
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (best_score >= 1000 && best_score <= 9999) {
			
			rest = best_score;
			thousands = rest / 1000;
			rest = rest - thousands * 1000;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			bestscore_renderer [3].material.mainTexture = Numbers_texture [thousands];
			// Best score gaps in this layout are about 3.98, 3.40 and 4.03 from right to left.
			bestscore_renderer [0].transform.localPosition = new Vector3 (59.54867f, 94.41817f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (55.57056f, 94.41817f, 50.32404f);
			bestscore_renderer [2].transform.localPosition = new Vector3 (52.16997f, 94.41817f, 50.32404f);
			bestscore_renderer [3].transform.localPosition = new Vector3 (48.13768f, 94.41817f, 50.32404f);
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = true;
			
		}
	}
	/// <summary>
	/// Level 2 best score layout reuses exactly the x positions of showscore_level2, only at y
	/// 82.0317, so a best score with as many digits as the current score lines up with it digit for
	/// digit.
	/// </summary>
	void best_scoreshow_level2(){
		// Reached only through case 2 of best_scoreshow, so the key read here is "BestScore2"; an
		// empty key yields 0.
		best_score = PlayerPrefs.GetInt ("BestScore" + sceneNo);
		
		Debug.Log ("total score =  " + best_score);
		
		
		if (best_score <= 9) {
			
			bestscore_renderer [0].material.mainTexture = Numbers_texture [best_score];
			
			bestscore_renderer [0].transform.localPosition = new Vector3 (37.88065f, 82.0317f, 50.32404f);
			bestscore_renderer [1].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (best_score >= 10 && best_score <= 99) {
			
			
			
			// Two digits, e.g. 31: rest = 3, ones = 1, tens = 3.
			rest = best_score / 10;
			ones = best_score - (rest * 10);
			tens = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [0].transform.localPosition = new Vector3 (40.95031f, 82.0317f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (36.46917f, 82.0317f, 50.32404f);
			bestscore_renderer [1].GetComponent<Renderer> ().enabled = true;
			;
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
			
		} else if (best_score >= 100 && best_score <= 999) {
			
			
			rest = best_score;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			bestscore_renderer [0].transform.localPosition = new Vector3 (43.36998f, 82.0317f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (38.88884f, 82.0317f, 50.32404f);
			bestscore_renderer [2].transform.localPosition = new Vector3 (34.39014f, 82.0317f, 50.32404f);
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = true;
			;
			
			
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (best_score >= 1000 && best_score <= 9999) {
			
			// Four digits, e.g. 9999: every step leaves 9, so all four slots show texture 9.
			rest = best_score;
			thousands = rest / 1000;
			rest = rest - thousands * 1000;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			bestscore_renderer [3].material.mainTexture = Numbers_texture [thousands];
			bestscore_renderer [0].transform.localPosition = new Vector3 (45.90446f, 82.0317f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (41.35359f, 82.0317f, 50.32404f);
			bestscore_renderer [2].transform.localPosition = new Vector3 (36.87245f, 82.0317f, 50.32404f);
			bestscore_renderer [3].transform.localPosition = new Vector3 (31.97047f, 82.0317f, 50.32404f);
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = true;
			
		}
	}
	/// <summary>
	/// Level 3 best score layout, anchored at x -51.01347 and y 89.83347, slightly left of the
	/// current score's left edge at -47.44944.
	/// </summary>
	void best_scoreshow_level3(){
		// Reached only through case 3, so the key is "BestScore3".
		best_score = PlayerPrefs.GetInt ("BestScore" + sceneNo);
		
		Debug.Log ("total score =  " + best_score);
		
		
		if (best_score <= 9) {
			
			bestscore_renderer [0].material.mainTexture = Numbers_texture [best_score];
			
			bestscore_renderer [0].transform.localPosition = new Vector3 (-51.01347f, 89.83347f, 50.32404f);
			bestscore_renderer [1].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (best_score >= 10 && best_score <= 99) {
			
			
			// Two digits, e.g. 64: rest = 6, ones = 4, tens = 6.
			rest = best_score / 10;
			ones = best_score - (rest * 10);
			tens = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [0].transform.localPosition = new Vector3 (-47.29563f, 89.83347f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (-51.01347f, 89.83347f, 50.32404f);
			bestscore_renderer [1].GetComponent<Renderer> ().enabled = true;
			;
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
			
		} else if (best_score >= 100 && best_score <= 999) {
			
			
			// Three digits, e.g. 708: hundreds = 7, rest = 8, tens = 0, ones = 8.
			rest = best_score;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			bestscore_renderer [0].transform.localPosition = new Vector3 (-43.15151f, 89.83347f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (-47.29563f, 89.83347f, 50.32404f);
			bestscore_renderer [2].transform.localPosition = new Vector3 (-51.01347f, 89.83347f, 50.32404f);
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = true;
			;
			
			
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (best_score >= 1000 && best_score <= 9999) {
			
			// Four digits, e.g. 1234: thousands = 1, hundreds = 2, tens = 3, ones = 4.
			rest = best_score;
			thousands = rest / 1000;
			rest = rest - thousands * 1000;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			bestscore_renderer [3].material.mainTexture = Numbers_texture [thousands];
			bestscore_renderer [0].transform.localPosition = new Vector3 (-39.32687f, 89.83347f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (-43.15151f, 89.83347f, 50.32404f);
			bestscore_renderer [2].transform.localPosition = new Vector3 (-47.29563f, 89.83347f, 50.32404f);
			bestscore_renderer [3].transform.localPosition = new Vector3 (-51.01347f, 89.83347f, 50.32404f);
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = true;
			
		}
	}
	/// <summary>
	/// Level 4 best score layout: each digit position has its own y, rising from 81.48589 at the
	/// leftmost to 83.70058 at the fourth, so the digits follow a slight upward slope. Unlike the
	/// other best score methods it writes nothing to the console.
	/// </summary>
	void best_scoreshow_level4(){
		// Reached only through case 4, so the key is "BestScore4"; nothing stored gives 0.
		best_score = PlayerPrefs.GetInt ("BestScore" + sceneNo);
		
		;
		if (best_score <= 9) {
			
			bestscore_renderer [0].material.mainTexture = Numbers_texture [best_score];
			
			bestscore_renderer [0].transform.localPosition = new Vector3 (-42.83628f, 81.48589f, 50.32404f);
			bestscore_renderer [1].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (best_score >= 10 && best_score <= 99) {
			
			
			rest = best_score / 10;
			ones = best_score - (rest * 10);
			tens = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			// The ones slot takes the second position's y of 82.67844 while the tens slot keeps
			// the first position's 81.48589, so each position carries its own y as digits shift.
			bestscore_renderer [0].transform.localPosition = new Vector3 (-37.07413f, 82.67844f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (-42.83628f, 81.48589f, 50.32404f);
			bestscore_renderer [1].GetComponent<Renderer> ().enabled = true;
			;
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = false;
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
			
		} else if (best_score >= 100 && best_score <= 999) {
			
			
			// Three digits, e.g. 460: hundreds = 4, rest = 60, tens = 6, ones = 0.
			rest = best_score;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			bestscore_renderer [0].transform.localPosition = new Vector3 (-31.22643f, 83.35988f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (-37.07413f, 82.67844f, 50.32404f);
			bestscore_renderer [2].transform.localPosition = new Vector3 (-42.83628f, 81.48589f, 50.32404f);
			bestscore_renderer [2].GetComponent<Renderer> ().enabled = true;
			;
			
			
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = false;
		} else if (best_score >= 1000 && best_score <= 9999) {
			
			// Four digits, e.g. 5021: thousands = 5, rest = 21, hundreds = 0, tens = 2, ones = 1.
			rest = best_score;
			thousands = rest / 1000;
			rest = rest - thousands * 1000;
			hundreds = rest / 100;
			rest = rest - hundreds * 100;
			tens = rest / 10;
			rest = rest - tens * 10;
			ones = rest;
			bestscore_renderer [0].material.mainTexture = Numbers_texture [ones];
			bestscore_renderer [1].material.mainTexture = Numbers_texture [tens];
			bestscore_renderer [2].material.mainTexture = Numbers_texture [hundreds];
			bestscore_renderer [3].material.mainTexture = Numbers_texture [thousands];
			// With four digits every position is used, from x -25.17071 on the right to -42.83628
			// on the left.
			bestscore_renderer [0].transform.localPosition = new Vector3 (-25.17071f, 83.70058f, 50.32404f);
			bestscore_renderer [1].transform.localPosition = new Vector3 (-31.22643f, 83.35988f, 50.32404f);
			bestscore_renderer [2].transform.localPosition = new Vector3 (-37.07413f, 82.67844f, 50.32404f);
			bestscore_renderer [3].transform.localPosition = new Vector3 (-42.83628f, 81.48589f, 50.32404f);
			// Shows the thousands slot again; as elsewhere, values above 9999 leave the renderers
			// unchanged.
			bestscore_renderer [3].GetComponent<Renderer> ().enabled = true;
			
		}
	}

}
