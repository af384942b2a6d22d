/*
 * Leapfrogs two scenery pieces along x around the main camera, so the background keeps going as
 * the camera travels. Each frame it measures how far scenario1Trigger is ahead of the camera and,
 * past fixed thresholds, puts one piece 91 units beyond the other. Start records both start
 * positions for ResetScenarios, and the static me lets other scripts reach this instance.
 */
using UnityEngine;

public class ScenarioCamTrigger : MonoBehaviour {
    public GameObject scenario1;
    public GameObject scenario2;
    public GameObject scenario1Trigger;
    public GameObject scenario2Trigger;
    public static ScenarioCamTrigger me;

    public Vector3 scen1StartPos,scen2StartPos;
    private float defference1,defference2;

	void Start () {
        me = this;
        scen1StartPos = scenario1.transform.position;
        scen2StartPos = scenario2.transform.position;
    print("scen1StartPos"+scen1StartPos);
	print("scen2StartPos"+scen2StartPos);
	}
	
	void Update () {

        defference1 = scenario1Trigger.transform.position.x - Camera.main.transform.position.x;
        defference2 = scenario2Trigger.transform.position.x - Camera.main.transform.position.x;

        // While the trigger is between 20 and 30 units ahead of the camera, neither piece moves.
        if (defference1 > 30)
        {
            scenario2.transform.position = new Vector3(scenario1.transform.position.x - 91, scenario2.transform.position.y, scenario2.transform.position.z);
        }

        if (defference1 > 100)
        {
            // Here scenario1 also takes scenario2's y and z.
            scenario1.transform.position = new Vector3(scenario2.transform.position.x - 91, scenario2.transform.position.y, scenario2.transform.position.z);
        }
        if (defference1 < 20)
        {
            scenario2.transform.position = new Vector3(scenario1.transform.position.x + 91, scenario2.transform.position.y, scenario2.transform.position.z);
        }
        // Example: trigger at x 0 and camera at x 70 give -70, so the check above first puts
        // scenario2 at scenario1 + 91, and this one then puts scenario1 91 beyond that, 182 past
        // where it was.
        if (defference1 < -60)
        {
            scenario1.transform.position = new Vector3(scenario2.transform.position.x + 91, scenario2.transform.position.y, scenario2.transform.position.z);
        }
	
	}

    public void ResetScenarios()
    {
        scenario1.transform.position = scen1StartPos;
        scenario2.transform.position = scen2StartPos;
    }
}
