/*
 * Level button that enlarges and becomes the selected level while its rounded distance to
 * objToCheck is under 4, shrinks back otherwise, and takes a second tint when locked.
 */
using UnityEngine;

public class LevelSObject : MonoBehaviour
{
	public Transform objToCheck;

	public Transform selected;

	public TextMesh lvlNumber;

	public SpriteRenderer skin;

	public SliderControllerNew sliderControlerRef;

	public LevelButtonsCreator_BM levelsBtnCreatorRef;

	public int isLock;

	private Vector3 orgPos;

	private bool canCheck;

	private Color col1;

	private Color col2;

	private void Start()
	{
		orgPos = transform.localPosition;
		Invoke("ActiveChecking", 0.5f);
	}

	public void UpdateSprite()
	{
		// lvlNumber text is 1-based, so '1' picks _sprits[0]; non-numeric text throws.
		skin.sprite = levelsBtnCreatorRef._sprits[int.Parse(lvlNumber.text) - 1];
	}

	private void ActiveChecking()
	{
		canCheck = true;
	}

	private void LateUpdate()
	{
		if (!canCheck)
		{
			return;
		}
		// Distance is rounded to a whole number, so anything under 3.5 units counts as focused,
		// e.g. 3.4 rounds to 3.
		if (checkFocusedBtn() < 4)
		{
			iTween.ScaleTo(gameObject, iTween.Hash("Scale", Vector3.one * 9f, "time", 0.5));
			LevelSelection_BikeMaster.SelectedLevel = int.Parse(lvlNumber.text);
		}
		else
		{
			iTween.ScaleTo(gameObject, iTween.Hash("Scale", Vector3.one * 8.1f, "time", 0.5));
		}
		if (isLock == 1)
		{
			skin.color = col2;
		}
		else
		{
			skin.color = col1;
		}
	}

	private int checkFocusedBtn()
	{
		int num = Mathf.RoundToInt(Vector3.Distance(transform.position, objToCheck.position));
		Debug.Log(name + " : " + num);
		return num;
	}
}
