/*
 * Detects left clicks on a theme-and-distance selection screen made of legacy GUITexture buttons.
 * Update passes each new press position to BtnClicks, which finds every button by scene name,
 * reads its on-screen rectangle and checks whether it holds the click. The three distance buttons
 * act as a radio group: the clicked one gets its selected texture and the other two get their
 * reset textures. The remaining buttons only print a message.
 */
using UnityEngine;

public class SelectLevelTheme : MonoBehaviour 
{
	/// <summary>
	/// Indexed 0, 1, 2 for 250Mts, 500Mts and 1000Mts, the same order as resetTex, so both arrays
	/// need at least three entries.
	/// </summary>
	public Texture2D[] selectedTex;
	public Texture2D[] resetTex;
	 

	// Use this for initialization
	void Start () 
    {
	 
	}
	
	// Update is called once per frame
	void Update ()
    {

		// GetMouseButtonDown is true only on the frame the button goes down, so holding the mouse
		// does not repeat the click.
		if(Input.GetMouseButtonDown(0))
			BtnClicks(Input.mousePosition);
		}

	/// <summary>
	/// Each test is a separate if, so a click inside overlapping rectangles triggers every matching
	/// branch. Any missing named object makes GameObject.Find return null, and the chained
	/// GetComponent call then throws.
	/// </summary>
	void BtnClicks(Vector2 position)
    {
        Rect backTheme = GameObject.Find("backSelTheme").GetComponent<GUITexture>().GetScreenRect();
        if (backTheme.Contains(position))
        {
			print("this is select theme back btn");
		}
        Rect Min250 = GameObject.Find("250Mts").GetComponent<GUITexture>().GetScreenRect();
        if (Min250.Contains(position))
        {
            // For example, a click on 250Mts selects texture 0 and resets indices 1 and 2. The
            // 500Mts and 1000Mts branches mirror this with their own index.
            GameObject.Find("250Mts").GetComponent<GUITexture>().texture = selectedTex[0];
            GameObject.Find("500Mts").GetComponent<GUITexture>().texture = resetTex[1];
            GameObject.Find("1000Mts").GetComponent<GUITexture>().texture = resetTex[2];
            print("this is 250 MTS btn");
		}

        Rect Min500 = GameObject.Find("500Mts").GetComponent<GUITexture>().GetScreenRect();
        if (Min500.Contains(position))
        {
            GameObject.Find("500Mts").GetComponent<GUITexture>().texture = selectedTex[1];
            GameObject.Find("250Mts").GetComponent<GUITexture>().texture = resetTex[0];
            GameObject.Find("1000Mts").GetComponent<GUITexture>().texture = resetTex[2];
            print("this is 500 MTS btn");
		}

        Rect Min1000 = GameObject.Find("1000Mts").GetComponent<GUITexture>().GetScreenRect();
        if (Min1000.Contains(position))
        {
            GameObject.Find("1000Mts").GetComponent<GUITexture>().texture = selectedTex[2];
            GameObject.Find("250Mts").GetComponent<GUITexture>().texture = resetTex[0];
            GameObject.Find("500Mts").GetComponent<GUITexture>().texture = resetTex[1];

            print("this is 1000 MTS btn");
		}


        Rect enterNameSrart = GameObject.Find("enterNameSrart").GetComponent<GUITexture>().GetScreenRect();
        if (enterNameSrart.Contains(position))
        {
            print("this is enterNameSrart btn");
		}


        Rect ice = GameObject.Find("iceTheme").GetComponent<GUITexture>().GetScreenRect();
        if (ice.Contains(position))
        {
            print("this is iceTheme btn");
		}

        Rect Night = GameObject.Find("nightTheme").GetComponent<GUITexture>().GetScreenRect();
        if (Night.Contains(position))
        {
            print("this is nightTheme btn");
		}

        Rect sky = GameObject.Find("skyTheme").GetComponent<GUITexture>().GetScreenRect();
        if (sky.Contains(position))
        {
            print("this is skyTheme btn");
		}


        Rect fantasy = GameObject.Find("fantasyTheme").GetComponent<GUITexture>().GetScreenRect();
        if (fantasy.Contains(position))
        {
            print("this is fantasyTheme btn");
		}

        Rect desert = GameObject.Find("desertTheme").GetComponent<GUITexture>().GetScreenRect();
        if (desert.Contains(position))
        {
            print("this is desertTheme btn");
        }
	}

}
