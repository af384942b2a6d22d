/*
 * Drives a 2D physics motorbike and its rider. Each physics step it turns touches on UI objects,
 * seen through a separate camera, into throttle and lean values between -1 and 1. It picks a rider
 * lean pose, then applies force, angular velocity and wheel torque depending on whether short
 * raycasts under each wheel hit ground. On a crash, ConvertBodyTo3D freezes the 2D bodies, hands
 * motion to a 3D rigidbody and schedules a level-fail notice, and ConvertAnimToPhyChar detaches
 * the physics character; in multiplayer the first does nothing and the second schedules a respawn
 * above a stored point. Start has to run first, because it sets the static instance, the UI camera
 * and the body that everything else uses.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RBike : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so the most recently started bike is the one other scripts reach through it.
    /// </summary>
    public static RBike obj;

    private Rigidbody2D body;
    public Rigidbody2D frontwheel;
    public Rigidbody2D backwheel;
    public Rigidbody2D charbody;
    public WheelJoint2D backwheeljoint;
    public WheelJoint2D frontwheeljoint;
    public GameObject FSuspension;
    public GameObject BWheelRod;
    public Transform COM;
    public Camera UICamera;
    /// <summary>
    /// Positive values lean forward and, through angvel = -_horizontal * 80 in FixedUpdate, give a
    /// negative angular velocity.
    /// </summary>
    public float _horizontal;
    /// <summary>
    /// Ramped by 0.1 per physics step while a forward or backward button is touched, so going from
    /// 0 to full throttle takes 10 steps.
    /// </summary>
    private float _vertical;
    private Vector2 BikeDirection;
    private RaycastHit hit;
    private float angvel;
    public GameObject AnChar;
    public GameObject PhChar;
    public GameObject bike3d_col;
    private GameObject fullset;
    private float wheelradius;
    /// <summary>
    /// While this is 1, FixedUpdate returns at once; ConvertAnimToPhyChar switches it from 0 to 1
    /// after a crash.
    /// </summary>
    public int holded;
    public bool IsMobile;
    public GameObject LeanJoyStick;
    private RaycastHit2D rayHit_front;
    private RaycastHit2D rayHit_back;
    public GameObject Hipp;
    public GameObject rightLeg;
    public GameObject leftleg;
    public GameObject righthand;
    public GameObject lefthand;
    public GameObject BikeParent;
    public Vector3 SafePointPos_MultiPlayer;
    public GameObject UiControls;
    private bool isRegenerating;

    // JoyStick
    private bool onPress = false;

    private float initXpos;
    private float xDeff;
    private float offset;

    public UnityEngine.UI.Text Speed_txt;
    private bool isrotate;
    private float SpeedofBike;
    /// <summary>
    /// FixedUpdate uses 80% of this for throttle and 10% for reverse; Start raises it to 2500 on
    /// later levels, and AddExtraForce overrides it for a while.
    /// </summary>
    private int movingforce = 1500;
    private int hipPush;
    /// <summary>
    /// True while AddBForce is pushing with ground contact; it blocks the normal throttle branch in
    /// FixedUpdate.
    /// </summary>
    private bool Isbooster = false;

    public SkinnedMeshRenderer anim_helmet;
    public SkinnedMeshRenderer ragdoll_helmet;
    public SkinnedMeshRenderer anim_jacket;
    public SkinnedMeshRenderer ragdoll_jacket;
    public SkinnedMeshRenderer anim_pant;
    public SkinnedMeshRenderer ragdoll_pant;

    private void Start()
    {
        Menu_BikeMaster.goingtoFail = false;
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            SafePointPos_MultiPlayer = transform.position;
        }
        // The touch raycasts in FixedUpdate go through this prefab's Camera, and ClearBikeSet
        // destroys it through UICamera.
        UiControls = Instantiate(Resources.Load("UICamera(Controls)")) as GameObject;
        UICamera = UiControls.GetComponent<Camera>();
        LeanJoyStick = GameObject.Find("LeanJoyStick");
        obj = this;
        body = GetComponent<Rigidbody2D>();
        // Only the x and y of COM's local position are used as the 2D centre of mass.
        body.centerOfMass = new Vector2(COM.localPosition.x, COM.localPosition.y);
        if (SmoothFollowCs.mee)
        {
            SmoothFollowCs.mee.player = transform;
        }
        SmoothFollowCs.mee.playerhead = Hipp.transform; // The Target Hipps
        // When PhChar starts active, switching it off and on again makes its components receive
        // OnDisable and OnEnable.
        PhChar.SetActive(false);
        PhChar.SetActive(true);
        // The front wheel's collider radius sizes the ground probes for both wheels.
        wheelradius = frontwheel.transform.GetComponent<CircleCollider2D>().radius;
        holded = 0;// The player can Primitve move if its 0
        // Vector3.one marks "no save point"; any other value moves the whole parent set there.
        if (GameController.savepoint != Vector3.one)
        {
            transform.parent.position = GameController.savepoint;
        }
        IsMobile = true;
        if (SoundManager.obj)
        {
            SoundManager.obj.stopBikeSound();
        }
        // JointSuspension2D is a struct, so it is copied, changed and assigned back; changing the
        // copy alone would not reach the joint.
        JointSuspension2D tanSuspension = backwheeljoint.suspension;
        tanSuspension.angle = 100f;
        backwheeljoint.suspension = tanSuspension;
        JointSuspension2D tanfrontsuspension = frontwheeljoint.suspension;
        tanfrontsuspension.angle = 125f;
        frontwheeljoint.suspension = tanfrontsuspension;

        // Levels whose levelToLoad is 5 or more get the stronger 2500 drive force.
        if (LevelsManager.levelToLoad + 1 >= 6)
        {
            movingforce = 2500;
        }
    }

    /// <summary>
    /// Puts the bike 2 units above the multiplayer safe point, upright, and clears isRegenerating
    /// so a later crash can schedule another respawn.
    /// </summary>
    private void Regenerate()
    {
        var target = SafePointPos_MultiPlayer;
        target.y += 2;
        transform.position = target;
        transform.rotation = Quaternion.Euler(Vector3.zero);
        isRegenerating = false;
    }

    /// <summary>
    /// In multiplayer only the first call schedules Regenerate, one second later. Otherwise it
    /// keeps the bike's parent in fullset for ClearBikeSet, puts this 2D body under the detached 3D
    /// collider so that collider carries the bike, and frees PhChar. The 3D body gets twice the 2D
    /// horizontal speed, e.g. 2D (6,-1) becomes (12,-1,0).
    /// </summary>
    public void ConvertAnimToPhyChar()
    {
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            if (!isRegenerating)
            {
                isRegenerating = true;
                Invoke("Regenerate", 1);
            }
        }
        else
        {
            RemoveJoints();
            fullset = transform.parent.gameObject;
            bike3d_col.transform.parent = null;
            transform.parent = bike3d_col.transform;
            PhChar.transform.parent = null;
            if (holded == 0)
            {
                holded = 1;
            }
            bike3d_col.GetComponent<Rigidbody>().velocity = new Vector3(body.velocity.x * 2, body.velocity.y, 0);
        }
    }

    private void RemoveJoints()
    {
        // The hips get three times the horizontal speed, e.g. x = 4 becomes 12, before the objects
        // holding each limb's HingeJoint are deactivated.
        PhChar.transform.FindChild("Hips001").GetComponent<Rigidbody>().velocity = new Vector3(body.velocity.x * 3, body.velocity.y, 0);
        rightLeg.GetComponent<HingeJoint>().gameObject.SetActive(false);
        leftleg.GetComponent<HingeJoint>().gameObject.SetActive(false);
        righthand.GetComponent<HingeJoint>().gameObject.SetActive(false);
        lefthand.GetComponent<HingeJoint>().gameObject.SetActive(false);
    }

    /// <summary>
    /// Depends on ConvertAnimToPhyChar having set fullset; destroying UICamera's object also
    /// removes the controls instance made in Start.
    /// </summary>
    public void ClearBikeSet()
    {
        Destroy(fullset);
        Destroy(bike3d_col);
        Destroy(PhChar);
        Destroy(AnChar);
        Destroy(UICamera.gameObject);
    }

    public void HideControls()
    {
        UiControls.SetActive(false);
    }

    /// <summary>
    /// val is the delay before the fail notice in normal scenes, while the editor scenes always
    /// wait 0.5 s. The 2D body and both wheels become kinematic with zero velocity, so only the 3D
    /// body moves afterwards.
    /// </summary>
    public void ConvertBodyTo3D(float val = 0.5f)
    {
        if (Menu_BikeMaster.IsMultiPlayer) { return; }

        Menu_BikeMaster.goingtoFail = true;
        SmoothFollowCs.mee.Islongview2 = false;
        GetComponent<Rigidbody2D>().isKinematic = true;
        GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
        bike3d_col.GetComponent<Rigidbody>().isKinematic = false;
        frontwheel.isKinematic = backwheel.isKinematic = true;
        if (Application.loadedLevelName != "LevelEditor" && Application.loadedLevelName != "LEVEL_USERS")
        {
            Debug.Log("notify lfail to GameCOntroller");
            Invoke("NotifyLevelFail", val);
        }
        else
        {
            Invoke("NotifyLevelFail", 0.5f);
        }
        // The crash sound plays only if the level has not already been completed.
        if (SoundManager.obj && !GameController.isLevelCompleted)
        {
            SoundManager.obj.PlaySource2Clip(1, 0f);
        }
    }

    private void NotifyLevelFail()
    {
        Debug.Log("Notifying level fail.. in Rbike " + Application.loadedLevelName);
        // Uses the same scene-name test as ConvertBodyTo3D to route the fail to the editor
        // controller or the game controller.
        if (Application.loadedLevelName != "LevelEditor" && Application.loadedLevelName != "LEVEL_USERS")
        {
            GameController.NotifyLevelFail();
        }
        else
        {
            LevelEditorController.NotifyLevelFail();
        }
    }

    public void Exploid()
    {
        Debug.LogError("Explod---");
        // Bikes tagged Opponent ignore explosions.
        if (transform.tag == "Opponent")
        {
            return;
        }

        Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>??????..Exploid");
        // ConvertBodyTo3D has already zeroed the 2D velocity, so the velocity copies inside
        // ConvertAnimToPhyChar are zero here and the launch comes from the two AddForce calls
        // below.
        ConvertBodyTo3D();
        ConvertAnimToPhyChar();
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            return;
        }

        bike3d_col.GetComponent<Rigidbody>().AddForce(500f, 2000f, 0f);
        PhChar.transform.FindChild("Hips001").GetComponent<Rigidbody>().AddForce(-500f, 6000f, 0f);
    }

    private void FixedUpdate()
    {
        // Nothing is simulated while paused or after a crash has set holded.
        if (BikeUpgrade.IsGamePaused)
        { return; }
        if (holded == 1)
        { return; }

        if (Input.touchCount > 0)
        {
            // Every touch is cast through the UI camera against 3D colliders, and the hit object's
            // name picks the input; two fingers on ForwardInput raise throttle by 0.2 per step.
            foreach (Touch touch in Input.touches)
            {
                var ray = UICamera.ScreenPointToRay(touch.position);
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.transform.gameObject.name == "ForwardInput")
                    {
                        _vertical += 0.1f;
                        if (_vertical > 1)
                            _vertical = 1;
                    }
                    if (hit.transform.gameObject.name == "BackwardInput")
                    {
                        _vertical -= 0.1f;
                        if (_vertical < -1)
                            _vertical = -1;
                    }
                    if (hit.transform.gameObject.name == "LeftLean")
                    {
                        _horizontal -= 0.1f;
                        if (_horizontal < -1)
                            _horizontal = -1;
                    }
                    if (hit.transform.gameObject.name == "RightLean")
                    {
                        _horizontal += 0.1f;
                        if (_horizontal > 1)
                            _horizontal = 1;
                    }
                    // The joystick only records that it is pressed and where the drag starts;
                    // JoyStickFunction turns that into lean.
                    if (hit.transform.gameObject.name == "LeanJoyStick")
                    {
                        if (_horizontal > 1)
                            _horizontal = 1;
                        onPress = true;
                        initXpos = Input.mousePosition.x;
                    }
                }
            }
        }
        else
        {
            // Lifting every finger drops both inputs straight to 0 instead of ramping them down.
            _vertical = 0;
            _horizontal = 0;
            onPress = false;
        }
        // Explicit lean input wins; without it the pose follows pitch, leaning forward at 45–90
        // degrees and back at 270–315 (that is, -90 to -45).
        if (_horizontal > 0)
        {
            if (CharController.obj)
            {
                CharController.obj.LeanForward();
            }
        }
        else if (_horizontal < 0)
        {
            // Unlike the other branches, this call is not guarded by a null check on
            // CharController.obj.
            CharController.obj.LeanBackWard();
        }
        else if (body.transform.localEulerAngles.z > 45 && body.transform.localEulerAngles.z < 90)
        {
            if (CharController.obj)
            {
                CharController.obj.LeanForward();
            }
        }
        else if (body.transform.localEulerAngles.z > 270 && body.transform.localEulerAngles.z < 315)
        {
            if (CharController.obj)
            {
                CharController.obj.LeanBackWard();
            }
        }
        else
        {
            if (CharController.obj)
            {
                CharController.obj.LeanNormal();
            }
        }
        // && binds tighter than ||, so this means speed ≥ 0.5 or (throttle > 0 with no lean); the
        // int Random.Range gives a hip push of 100 to 399.
        if (body.velocity.x >= 0.5 || _vertical > 0 && _horizontal == 0)
        {
            if (CharController.obj)
            {
                CharController.obj.RidePose();
            }
            hipPush = UnityEngine.Random.Range(100, 400);
            Hipp.GetComponent<Rigidbody>().AddForce(-1 * hipPush, 400, 0); //// move the hips forwrad
        }
        else if (_vertical == 0) // move the hip back to normal when the Bike slow down
        {
            Hipp.GetComponent<Rigidbody>().AddForce(10, 50, 0);
            runOnce = true;
            SmoothFollowCs.mee.Islongview =
                SmoothFollowCs.mee.Islongview2 =
                SmoothFollowCs.mee.Islongview3 = false;
        }
        else if (_vertical <= 0)
        {
            SmoothFollowCs.mee.Islongview =
               SmoothFollowCs.mee.Islongview2 =
               SmoothFollowCs.mee.Islongview3 = false;
        }
        // Below 2 units/s the long camera views are switched off whatever the input.
        if (body.velocity.x <= 2)
        {
            SmoothFollowCs.mee.Islongview =
              SmoothFollowCs.mee.Islongview2 =
              SmoothFollowCs.mee.Islongview3 = false;
        }

        // Each probe starts radius+0.01 below the wheel centre and runs the same length, covering
        // 0.51 to 1.02 below the centre when the radius is 0.5.
        Vector2 fwheelpos = frontwheel.transform.position - transform.up * (wheelradius + 0.01f);
        Vector2 bwheelpos = backwheel.transform.position - transform.up * (wheelradius + 0.01f);
        rayHit_front = Physics2D.Raycast(fwheelpos, -transform.up, wheelradius + 0.01f);
        rayHit_back = Physics2D.Raycast(bwheelpos, -transform.up, wheelradius + 0.01f);
        // Drive force runs from the rear wheel to the front wheel, so it follows the bike's pitch.
        BikeDirection = frontwheel.position - backwheel.position;
        BikeDirection.Normalize();
        angvel = -_horizontal * 80f;
        // Drive needs rear ground contact, no active boost, and no forward lean (angvel ≥ 0).
        if (rayHit_back.collider != null && !Isbooster && angvel >= 0)
        {
            if (_vertical > 0) // force for Bike
            {
                // Standstill kick: nearly level at 0.15 or less gets spin 350 and 20 times the
                // force, so 24000 when movingforce is 1500.
                if (body.velocity.x <= 0.15f)
                {
                    if ((body.transform.localEulerAngles.z > 0 && body.transform.localEulerAngles.z < 10) ||
                        (body.transform.localEulerAngles.z > 330 && body.transform.localEulerAngles.z < 360))
                    {
                        body.angularVelocity = 350;
                        body.AddForce(20f * BikeDirection * (movingforce * 0.8f));
                    }
                }
                // With movingforce 1500 and throttle 0.5, this pushes 600 along BikeDirection.
                body.AddForce(_vertical * BikeDirection * (movingforce *0.8f));
            }
            else if (_vertical < 0)
            {
                // Above 0.5 the brake halves x speed every step and sets a -150 spin; full reverse
                // then adds -150 along the bike.
                if (body.velocity.x > 0.5)
                {
                    Vector2 vel = body.velocity;
                    vel.x *= 0.5f;
                    body.velocity = vel;
                    body.angularVelocity = -150;
                }
                body.AddForce(_vertical * BikeDirection * (movingforce * 0.1f));
            }
        }
        // A back lean always sets the spin. A forward lean sets it only with the front wheel
        // airborne or the bike nearly stopped, and with rear contact plus throttle it also turns
        // the front wheel.
        if (angvel != 0) // angular velocity for Bike
        {
            if (angvel > 0)
            {
                body.angularVelocity = angvel;
            }
            else
            {
                if (rayHit_front.collider == null)
                {
                    body.angularVelocity = angvel;
                }
                if (rayHit_back.collider != null)
                {
                    if (body.velocity.x <= 0.2)
                    {
                        body.angularVelocity = angvel;
                    }
                    if (_vertical <= 0)
                    {
                        frontwheel.AddTorque(0);
                    }
                    else
                    {
                        frontwheel.AddTorque(-500 * _vertical);
                    }
                }
                else if (rayHit_back.collider == null)
                {
                    if (body.velocity.x <= 0.2)
                    {
                        body.angularVelocity = angvel;
                    }
                }
            }
        }
        // Coasting on the ground at pitch 330–360 or 0–90 loses 2% of its speed per step, e.g. 10
        // becomes 9.8.
        if (rayHit_back.collider && _vertical == 0)
        {
            if ((body.transform.localEulerAngles.z < 360 && body.transform.localEulerAngles.z > 330) ||
            (body.transform.localEulerAngles.z > 0 && body.transform.localEulerAngles.z < 90))
            {
                body.velocity = body.velocity * 0.98f;
            }//removal of shake
        }
        if (rayHit_back.collider == null)
        {
            if (_vertical <= 0)
            {
                backwheel.AddTorque(0);
            }
            else
            {
                // An airborne rear wheel keeps turning under throttle, e.g. -100 torque at full
                // throttle.
                backwheel.AddTorque(-100 * _vertical);
            }
        }
        #region Soft Suspension
        //////Animations of Front and Back Suspensions
        FSuspension.transform.position = frontwheel.transform.position;
        // The z angle from atan2 is then replaced by LookAt, which turns the rod's forward axis
        // toward the rear wheel.
        Vector3 PivotPosition = backwheel.transform.position - (BWheelRod.transform.position);
        Vector3 rotation = BWheelRod.transform.eulerAngles;
        float angle = Mathf.Atan2(PivotPosition.y, PivotPosition.x);
        rotation.z = angle * Mathf.Rad2Deg;
        BWheelRod.transform.eulerAngles = rotation;
        BWheelRod.transform.LookAt(backwheel.transform.position);
        #endregion
        // Caps forward speed at 17; the Vector3 becomes a Vector2 and its z is dropped.
        if (body.velocity.x >= 17)
        {
            body.velocity = new Vector3(17, body.velocity.y, 0);
        }
    }

    void removeForce()
    {
        forceAdding = 0;
    }


    /// <summary>
    /// A new boost starts only when no boost is marked active.
    /// </summary>
    public void SetBoosterForce()
    {
        if (!Isbooster)
            StartCoroutine(AddBForce());
    }

    public void ApplyTorqueBike(int force)
    {
        // Does nothing outside an x speed of -15 to 18. RaceAtStart turns the first strong
        // throttle (> 0.8) into an 800 wheelie spin and clears the flag, while throttle from 0.3
        // to 0.8 pins x speed at 5.
        if (body.velocity.x <= 18 && body.velocity.x >= -15)
        {
            if (_vertical >= 0)
            {
                body.AddForce(_vertical * BikeDirection * force);
                if (RaceAtStart && _vertical > 0.8f)
                {
                    RaceAtStart = false;
                    body.angularVelocity = 800;
                }
                else if (RaceAtStart && _vertical > 0.3f)
                {
                    body.velocity = new Vector3(5, body.velocity.y, 0);
                }

            }
            else
            {
                // Negative throttle freezes the front wheel's position for 0.1 s, until afterdelay
                // runs, and re-arms the launch.
                frontwheel.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePosition;
                RaceAtStart = true;
                body.AddForce(Vector2.zero);
                Invoke("afterdelay", 0.1f);
            }
        }
    }
    /// <summary>
    /// Force applied on each grounded boost iteration.
    /// </summary>
    public float BoostSpeed = 50000;
    private bool RaceAtStart = true;
    void afterdelay()
    {
        frontwheel.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
    }

    /// <summary>
    /// 100 iterations 0.02 s apart, about 2 s, each pushing only while the rear wheel touches
    /// ground; Isbooster stays true from the first push to the end.
    /// </summary>
    IEnumerator AddBForce()
    {
        for (int i = 0; i < 100; i++)
        {
            if (rayHit_back.collider != null)
            {
                body.AddForce(BikeDirection * BoostSpeed);
                Isbooster = true;
            }
            yield return new WaitForSeconds(0.02f);
        }
        Isbooster = false;
    }

    /// <summary>
    /// Restores normal time scale, then for 100 short waits pushes 12000 along the bike's up and
    /// 2000 along its direction whenever the rear wheel is grounded.
    /// </summary>
    public IEnumerator Addangularforce()
    {
        Time.timeScale = 1;
        for (int m = 0; m < 100; m++)
        {
            if (rayHit_back.collider != null)
            {
                body.AddForce(transform.up * 12000);
                body.AddForce(BikeDirection * 2000);
            }
            yield return new WaitForSeconds(0.01f);
        }
    }

    //JoyStick Functions
    void JoyStickFunction()
    {
        if (JoyStickTest.joystickActivated)
        {
            // While pressed, lean is 5 times the mouse drag in pixels, so a 10-pixel drag gives
            // offset 5, clamped to 1, then 10, clamped to lean 1; once released, offset halves on
            // every call.
            if (onPress)
            {
                xDeff = Input.mousePosition.x - initXpos;
                offset = xDeff * 0.5f;
            }
            else
            {
                offset = offset * 0.5f;
            }

            offset = Mathf.Clamp(offset, -1, 1);
            _horizontal = offset * 10;

            if (_horizontal < -1)
            {
                _horizontal = -1;
            }
            else if (_horizontal > 1)
            {
                _horizontal = 1;
            }

            // The knob moves by offset each call and is kept between x -7 and -5.
            LeanJoyStick.transform.position = new Vector3(offset + LeanJoyStick.transform.position.x,
                LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z);
            objPos = LeanJoyStick.transform.position;
            objPos.x = Mathf.Clamp(LeanJoyStick.transform.position.x, maxRight, maxLeft);

            LeanJoyStick.transform.position = objPos;

            //the Rotation back to position "0"
            if (!onPress)
            {
                // Once released and resting at either end, the knob eases toward the centre at x
                // -6.
                if (LeanJoyStick.transform.position.x >= maxRight || LeanJoyStick.transform.position.x <= maxLeft)
                {
                    LeanJoyStick.transform.position = Vector3.Lerp(LeanJoyStick.transform.position,
                                   new Vector3(-6, LeanJoyStick.transform.position.y,
                                               LeanJoyStick.transform.position.z), 10 * Time.deltaTime);
                }
            }
        }
    }

    Vector3 objPos = Vector3.zero;

    /// <summary>
    /// Clamp limits for the knob's x; the clamp takes -7 as the minimum and -5 as the maximum.
    /// </summary>
    float maxRight = -7;
    float maxLeft = -5;

    string horizontal_string = "Horizontal";
    string vertical_string = "Vertical";


    /// <summary>
    /// Each call schedules its own ResetForce, which writes 1500, so the earliest pending reset
    /// ends any override.
    /// </summary>
    public void AddExtraForce(int totalforce, float delay)
    {
        movingforce = totalforce;
        Invoke("ResetForce", delay);
    }
    void ResetForce()
    {
        movingforce = 1500;
    }
    float forceAdding = 200;
    bool runOnce = true;


    /// <summary>
    /// Animated and ragdoll renderers get the same texture so the rider looks the same after a
    /// crash; reading .material gives each renderer its own material instance.
    /// </summary>
    public void SetHelmetTexture(Texture txtr)
    {
        anim_helmet.material.mainTexture = txtr;
        ragdoll_helmet.material.mainTexture = txtr;
    }
    public void SetCharJacketTexture(Texture txtr)
    {
        anim_jacket.material.mainTexture = txtr;
        ragdoll_jacket.material.mainTexture = txtr;
    }
    public void SetCharPantTexture(Texture txtr)
    {
        anim_pant.material.mainTexture = txtr;
        ragdoll_pant.material.mainTexture = txtr;
    }
}
