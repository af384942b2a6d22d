/*
 * Shows the menu preview: it activates the selected bike from the array and applies the selected
 * helmet, jacket and pant textures through its RBike_Upgrade. Menu code can change the
 * current_*Menu fields and call UpdateBike to refresh, and Awake does the first refresh.
 */
using UnityEngine;

public class BikeUpgrade_Menu : MonoBehaviour
{
    public static BikeUpgrade_Menu Instance;
    GameObject Bike;

    public int current_bikeMenu = 1;
    public int current_jacketMenu = 1;
    public int current_pantMenu = 1;
    public int current_helmetMenu = 1;
    public GameObject[] bikes = new GameObject[7];
    public Texture[] helmets = new Texture[10];
    public Texture[] jackets = new Texture[10]; //char
    public Texture[] pants = new Texture[10];   //char
   

    void Start()
    {
        // Instance is set in Start, after Awake, so it is still null during other objects' Awake
        // calls.
        Instance = this;
    }
    void Awake()
    {
        UpdateBike();
    }

    public void UpdateBike()
    {
        ShowBike();
        ShowChar();
    }

    void ShowBike()
    {
        for (int i = 0; i < bikes.Length; i++)
        {
            if (i == current_bikeMenu - 1)
            {
                bikes[i].SetActive(true);
                Bike = bikes[i];
            }
            else
            {
                bikes[i].SetActive(false);
            }
        }
    }
    /// <summary>
    /// Uses the Bike that ShowBike picked; all indexes are 1-based.
    /// </summary>
    void ShowChar()
    {
        RBike_Upgrade rbikeUpgrade = Bike.GetComponent<RBike_Upgrade>();
        rbikeUpgrade.SetHelmetTexture(helmets[current_helmetMenu - 1]);
        rbikeUpgrade.SetCharJacketTexture(jackets[current_jacketMenu - 1]); //char
        rbikeUpgrade.SetCharPantTexture(pants[current_pantMenu - 1]);  //char
    }
}
