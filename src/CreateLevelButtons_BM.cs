/*
 * Lays out the level-select tiles in a row on a slider and scrolls the slider to the selected
 * level. Start builds the tiles and then sets the slider's left limit from the same count and gap,
 * so both must agree.
 */
using UnityEngine;

public class CreateLevelButtons_BM : MonoBehaviour {
	public static int totalLevelsInGame = 15;
	public static int totalLevelsInGameW1 = 15;
	public static int totalLevelsInGameW2 = 15;
	public SliderControllerNew sliderScriptRef;
	public GameObject tile;

	public Sprite[] _sprits;
	public float spaceBetween=5;
	float currentLevelDistance;
	// Use this for initialization
	void Start () {
		CreateTiles(totalLevelsInGameW1);
		// With 15 levels and a gap of 5 the limit is round(14 × -5) = -70, the offset of the last
		// tile.
		sliderScriptRef.maxLeft = Mathf.Round((totalLevelsInGameW1-1)*(spaceBetween*-1));
	}
	
	
	void CreateTiles(int total)
	{
		// Starts at 1, so total-1 clones are made, labelled 2 to total, each i × spaceBetween
		// further right.
		for (int i=1; i<total; i++) {
			GameObject clone=(GameObject)Instantiate(tile);
			clone.transform.SetParent(this.transform);
			Vector3 pos=clone.transform.position;
			pos.x+=(i*spaceBetween);
			clone.transform.localPosition=pos;
			clone.GetComponent<LevelSObject>().lvlNumber.text=string.Empty+(i+1);
			
		}
		sliderScriptRef.isReady=true;


		// Selected level 3 with a gap of 5 moves the slider to x = -15.
		currentLevelDistance = -spaceBetween * LevelSelection_BikeMaster.SelectedLevel;
		Vector3 sliderPos = sliderScriptRef.Slider.transform.position;
		sliderPos.x = currentLevelDistance;
		sliderScriptRef.Slider.transform.position = sliderPos;
	}
}
