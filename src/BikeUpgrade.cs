/*
 * Prepares the race scene: it activates the chosen bike, dresses the rider and, in multiplayer,
 * runs the connection wait, the countdown and a progress bar. Awake stores the static Instance,
 * pauses play behind an animated "WAITING" text, and starts the countdown at once if the opponent
 * has already sent a message. Otherwise the countdown waits for StartGame. ShowStart then ticks
 * once a second through 1, 2, 3, Go and unpauses. Update places two pointers along the map by each
 * bike's x distance from the start.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class BikeUpgrade : MonoBehaviour {

    public const int MAX_NO_OF_CHANCES = 3;

    public static BikeUpgrade Instance;

    public GameObject Bike;
    public GameObject OpponentBike;
    public static Vector3 SafePoint;
    int opponentBikeIndex = -1;
    [HideInInspector]
    public bool IsOpponentWin;

    public GameObject[] bikes = new GameObject[7];
    public Texture[] helmets = new Texture[10];
    public Texture[] jackets = new Texture[10]; //char
    public Texture[] pants = new Texture[10];   //char
    public Shader OpponentBikeShader;

    /// <summary>
    /// These choices are 1-based: each is used as index minus one into bikes, helmets, jackets or
    /// pants, so 0 throws.
    /// </summary>
    public static int current_bike = 1;
    public static int current_jacket = 1;
    public static int current_pant = 1;
    public static int current_helmet = 1;

    public GameObject Pause;
    public GameObject MultiPlayerMap;
    public GameObject PointerSelf;
    public GameObject PointerOpponent;
    [HideInInspector]
    public float PointerToTravel = 1000;

    public Vector3 StartPosition;
    public Vector3 FinalPosition;

    public float distance;

    [HideInInspector]
    public Vector3 PointerInitialPosition;

    public static bool IsGamePaused;

    public Text StartText;

    public Renderer myPic;

    void Start() {

        if(PointerSelf) {

            PointerInitialPosition = PointerSelf.transform.localPosition;
        }
        
        if(Menu_BikeMaster.IsMultiPlayer) {
            // Begins one second after Start and sends the position ten times a second for as long
            // as this object lives.
            InvokeRepeating("SendPlayerInfo", 1, 0.1f);
        }
    }

    void Awake() {

        Instance = this;
        if(Menu_BikeMaster.IsMultiPlayer) {
            IsGamePaused = true;
            StartText.gameObject.SetActive(true);
            StartText.text = "CONNECTING";
            StartText.alignment = TextAnchor.MiddleLeft;
            InvokeRepeating("waitingAnim", 0f, 0.2f);
            DemoGUI.Instance.GameInstance.StartGameOnOpponentLoad();
            // If the opponent's message came before this scene loaded, the countdown starts here
            // with no delay; StartGame starts it one second later instead.
            if(DemoGUI.Instance.GameInstance.GotMessageFromOpponent) {

                loading.Instance.HandleActive(false);
                InvokeRepeating("ShowStart", 0, 1);
            }
            DemoGUI.Instance.MessageGotAt = System.DateTime.Now;

        }

        // ShowBike must run first, because ShowChar reads the Bike field that it sets.
        ShowBike();
        ShowChar();
    }
    int count = 0;

    void waitingAnim() {

        switch(count) {

            case 0:
            StartText.text = "WAITING.";
            break;

            case 1:
            StartText.text = "WAITING..";
            break;

            case 2:
            StartText.text = "WAITING...";
            break;

        }
        count++;
        // Keeps count at 0, 1, 2, so the text shows one, two, then three dots and starts over.
        count %= 3;

    }

    public void StartGame() {

        loading.Instance.HandleActive(false);
        InvokeRepeating("ShowStart", 1, 1);
    }

    void ShowBike() {


        // Every bike is hidden first so that only the selected one stays active.
        for(int i = 0; i < bikes.Length; i++) {

            bikes[i].SetActive(false);
        }

        if(Menu_BikeMaster.IsMultiPlayer) {

            Pause.SetActive(false);
            MultiPlayerMap.SetActive(true);
            OpponentBike.SetActive(true);

        }

        bikes[current_bike - 1].SetActive(true);
        Bike = bikes[current_bike - 1];

        if(Menu_BikeMaster.IsMultiPlayer) {

            StartPosition = Bike.transform.position;
            // The race length is measured on x only: a start x of 10 and a final x of 510 gives
            // 500, and Update divides by this value.
            distance = Mathf.Abs(StartPosition.x - FinalPosition.x);
            Debug.LogError("Distance :: " + distance);
        }
    }

    void ShowChar() {

        if(Menu_BikeMaster.IsMultiPlayer) {

            RBikeOpponent rbikeOpponent = OpponentBike.GetComponent<RBikeOpponent>();
            // The opponent's helmet, jacket and pant textures are all chosen by current_bike, not
            // by the rider choices.
            rbikeOpponent.SetHelmetTexture(helmets[current_bike - 1]);
            rbikeOpponent.SetCharJacketTexture(jackets[current_bike - 1]); //char
            rbikeOpponent.SetCharPantTexture(pants[current_bike - 1]);  //char

            CollisionTester2D[] testers2D = OpponentBike.GetComponentsInChildren<CollisionTester2D>();
            RCollisionTester[] testers = OpponentBike.GetComponentsInChildren<RCollisionTester>();

            // Only the local bike keeps its collision testers; the opponent copy has them switched
            // off.
            foreach(CollisionTester2D tester in testers2D) {

                tester.enabled = false;

            }


            foreach(RCollisionTester tester in testers) {

                tester.enabled = false;

            }

        }

        RBike rbike = Bike.GetComponent<RBike>();
        rbike.SetHelmetTexture(helmets[current_helmet - 1]);
        rbike.SetCharJacketTexture(jackets[current_jacket - 1]); //char
        rbike.SetCharPantTexture(pants[current_pant - 1]);  //char

        // Makes the local bike RBike.obj, which BikeTrigger uses for explosions and checkpoint
        // positions.
        RBike.obj = rbike;

    }

    public void ShowStart() {

        CancelInvoke("waitingAnim");

        StartText.alignment = TextAnchor.MiddleCenter;
        // Each tick the text grows from three times its size back to normal.
        iTween.ScaleFrom(StartText.gameObject, iTween.Hash("x", 3, "y", 3));

        // Each repeat moves startVal on by one and shows 1, 2, 3 and then Go. The fifth call
        // unpauses play, hides the text and stops the repeating, so Go stays on screen for one
        // second.
        switch(startVal) {

            case 0:
            startVal++;
            StartText.text = startVal.ToString();
            break;

            case 1:
            startVal++;
            StartText.text = startVal.ToString();
            break;

            case 2:
            startVal++;
            StartText.text = startVal.ToString();
            break;

            case 3:
            startVal++;
            StartText.text = "Go";
            break;

            case 4:
            IsGamePaused = false;
            StartText.gameObject.SetActive(false);
            CancelInvoke("ShowStart");
            GameConfigs2015.myMultifun("MatchStarted");
            break;
        }
    }
    /// <summary>
    /// startVal is never reset here, so the countdown runs only once per scene load.
    /// </summary>
    int startVal = 0;

    void SendPlayerInfo() {

        DemoGUI.Instance.GameInstance.SendOpponentPosition();
    }

    void Update() {

        if(Menu_BikeMaster.IsMultiPlayer == false) {

            return;
        }

        float travelledDistance = Mathf.Abs(Bike.transform.position.x - StartPosition.x);
        // Covering 250 of 500 gives 0.5. Because of Abs, being behind the start also counts as
        // progress, and the clamp keeps the pointer within the bar.
        float percent = travelledDistance / distance;
        percent = Mathf.Clamp(percent, 0, 1);
        travelledDistance = Mathf.Abs(OpponentBike.transform.position.x - StartPosition.x);
        float percent1 = travelledDistance / distance;
        percent1 = Mathf.Clamp(percent1, 0, 1);

        Vector3 pos = PointerInitialPosition;
        // At 0.5 with PointerToTravel 1000, the pointer sits 500 local units right of its starting
        // spot; the opponent's pointer starts from the same spot.
        pos.x += (percent * PointerToTravel);
        PointerSelf.transform.localPosition = pos;

        pos = PointerInitialPosition;
        pos.x += (percent1 * PointerToTravel);
        PointerOpponent.transform.localPosition = pos;

    }
}
