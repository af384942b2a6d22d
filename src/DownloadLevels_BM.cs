/*
 * The downloaded-levels page of the user-levels hub (SliderControlHorizontal fills its list).
 * Enabling it drops its top widgets in and scales its buttons in; Back closes it and reopens the
 * hub.
 */
using UnityEngine;

public class DownloadLevels_BM : MonoBehaviour
{
	public UserLevels_BM userLevelsScript;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;

	float val = 1000f;

	void OnEnable()
	{
		foreach (GameObject clone in objectsType1)
		{
			iTween.Stop(clone);
			iTween.MoveFrom(clone, iTween.Hash("y", clone.transform.position.y + val, "time", 1f, "delay", 0f));
		}
		float tempTime = 0.3f;
		foreach (GameObject clone in objectsType2)
		{
			iTween.Stop(clone);
			iTween.ScaleFrom(clone, iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", tempTime));
			tempTime += 0.2f;
		}
	}

	public void Back()
	{
		gameObject.SetActive(false);
		userLevelsScript.Open();
	}
}
