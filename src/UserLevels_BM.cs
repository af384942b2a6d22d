/*
 * Opens and closes the user-levels popup and routes to the menu, world selection, created-levels
 * and downloaded-levels screens. Open animates three groups: objectsType1 drop in from val above;
 * objectsType2 scale up from zero one after another, starting at 0.3 s and 0.2 s apart;
 * objectsType3 rise from val below, 0.3 s apart.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserLevels_BM : MonoBehaviour
{
    public Menu_BikeMaster menuScriptRef;
    public SelectWorld_BM woldselectionRef;


	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;

	public GameObject userLevelsPop;
	public GameObject createPop1;
	public GameObject createPop2;
	public GameObject downloadPop;

	float val = 1000;

    public Scrollbar scroll;
    public Scrollbar scroll2;
    public SlidercreatelvlControlHorizontal userCreatedLvlsScriptRef;

    void OnEnable()
	{
    }
    private void SetScrolValToStart()
    {
        scroll.value = 0;
        scroll2.value = 0;
    }
    public void Close()
    {
		userLevelsPop.SetActive(false);
    }

	public void Open()
    {
		userLevelsPop.SetActive(true);
		foreach (GameObject obj in objectsType1)
		{
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + val, "time", 1f, "delay", 0f));
		}
		float delayy = 0.3f;
		foreach (GameObject obj in objectsType2)
        {
			
            iTween.Stop(obj);
            iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", delayy));
			delayy = delayy + 0.2f;
        }
		delayy = 0;
		foreach (GameObject obj in objectsType3)
		{
			
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y - val, "time", 0.5f, "delay", delayy));
			delayy = delayy + 0.3f;
		}

        // Both scrollbars are reset half a second after opening.
        Invoke("SetScrolValToStart", 0.5f);
        // Levels reached from this popup are played in single-player mode.
        Menu_BikeMaster.IsMultiPlayer = false;
    }

	public void OpenMenu(){
		Close ();
		menuScriptRef.Open (0);
	}
	public void OpenWorldSelection(){
		Close ();
		woldselectionRef.Open ();
	}

	public void OpenCreatedLvlPop()
	{
		Close ();
		createPop1.SetActive (true);
        SlidercreatelvlControlHorizontal.mee.setCreatedItems();

    }

	public void OpenDownloadedLevels(){
		Close ();
		downloadPop.SetActive (true);
        SliderControlHorizontal.mee.setDownloadedItems();
    }


}
