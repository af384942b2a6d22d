/*
 * Reacts to triggers hit by a bike part and shares the results through static flags.
 * OnTriggerEnter checks the collider's name: a camera trigger, a booster, dynamite or a save
 * point. FixedUpdate pushes the "body" rigidbody forward while boosterEnable is set, and Update
 * throws the body and wheels while bombblasted is set. Each of those loops starts a coroutine that
 * clears its flag after one second. Because the flags are static, every instance and other scripts
 * read and clear the same values.
 */
using UnityEngine;
using System.Collections;

public class tireCamSwitch : MonoBehaviour {

    float boostValue;

	public static bool boosterEnable;
	public static bool bombblasted;
	GameObject obj;
    GameObject frontFork;
    GameObject rearfork;

    GameObject frontWheel;
    GameObject rearWheel;

	public ParticleEmitter firee;

	public ParticleSystem explosion1;

	/// <summary>
	/// Static and filled from explosion1 in Start, so the last instance to start with an explosion
	/// assigned sets it for all.
	/// </summary>
	static GameObject objex;

	public static bool changeCamAngle = false;
    public static Vector3 bikeposNew;
    public static bool savedPoint;
	// Use this for initialization
	void Start () {

		obj = GameObject.Find("body");
		if(explosion1)
			objex = explosion1.gameObject;
	
	}

	void FixedUpdate()
	{


		if(boosterEnable)
		{
			 
			// A new coroutine starts on every physics step while the flag is true. The first one
			// to finish, about a second after the booster hit, clears it, and each step until then
			// adds 1500 units of force along x.
			StartCoroutine("delayToBooster");
			print(boostValue+" valuee");
			obj.GetComponent<Rigidbody>().AddForce(1500f,0,0);
			if(obj)
			{

			}
			
			if(firee)
			{
				firee.Emit();
				// The emitter follows this object, offset 0.3 back on x and 0.2 forward on z.
				firee.transform.position = 	transform.position - new Vector3(0.3f,0,-0.2f);
			}
		}
	}
	// Update is called once per frame
	void Update () 
    {
		if(bombblasted)
		{
			// As with the booster, a coroutine starts every frame while the flag holds. The wheels
			// are found by name each frame and get a backward and upward push.
			StartCoroutine("bombblasted_a");


			 frontWheel= GameObject.Find("front wheel");
			 rearWheel= GameObject.Find("rear wheel");

			if (obj && obj.GetComponent<Rigidbody>()) 
			{

				obj.GetComponent<Rigidbody>().AddForce(-200f,400f,0);

			}

			frontWheel.GetComponent<Rigidbody>().AddForce(-30f,50f,0);
			rearWheel.GetComponent<Rigidbody>().AddForce(-10f,10f,0);
		}

	}

	IEnumerator bombblasted_a()
	{
		yield return new WaitForSeconds (1f);
		bombblasted = false;
	
	}
	IEnumerator delayToBooster()
	{
		yield return new WaitForSeconds (1f);
		boosterEnable = false;
	}
	void OnTriggerEnter(Collider cols)
	{	
        // Looked up on every trigger entry but used only by the Dynamite branch. The forks are
        // hidden only when polySurface1 exists in the scene.
        GameObject multipleFork = GameObject.Find("polySurface1");
		if(cols.gameObject.name == "camTrigger") 
        {
            changeCamAngle = true;
		}
        if (cols.gameObject.name == "Booster")
        {
            tireCamSwitch.boosterEnable = true;
            print("boosterEnable" + tireCamSwitch.boosterEnable);
            // The booster's z rotation is stored, but the force applied in FixedUpdate stays fixed
            // at 1500 along x.
            boostValue = cols.transform.eulerAngles.z;
           

        }
        if (cols.gameObject.name == "Dynamite")
        {
            if (objex)
            {
                // The shared explosion is moved to the dynamite and played only if it is not
                // already playing, so repeated hits do not restart it.
                objex.transform.position = cols.gameObject.transform.position;
            }
            Motorcycle_Controller.crash = true;
            tireCamSwitch.bombblasted = true;
            print(transform.parent.tag + ":: BombTag");
            if (objex && !objex.GetComponent<ParticleSystem>().isPlaying)
            {
                objex.GetComponent<ParticleSystem>().Play();

            }
            frontFork= GameObject.Find("front fork");
            rearfork = GameObject.Find("rear fork");
            if (multipleFork && frontFork && rearfork)
            {
                frontFork.SetActive(false);
                rearfork.SetActive(false);
            }

        }
        if (cols.gameObject.name == "savePoint")
        {
            savedPoint = true;
            // The position is kept with savedPoint for code that reads these statics elsewhere.
            bikeposNew = cols.gameObject.transform.position;
        }
      

	}

}
