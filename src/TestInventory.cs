/*
 * Builds a horizontal strip of 20 GUITexture items under InventoryDisplay, each showing a texture
 * loaded from Resources. The user can drag the strip sideways, and it keeps drifting with inertia
 * after release. Its x is held between -2 and 0. A press held almost still for more than 5 frames
 * logs the name of the item under the pointer, once per press.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestInventory : MonoBehaviour {

	public float YPos;
	float YOutPos= -2;
	List<string> imageName = new List<string>(20);
	List<Texture2D> imageTexture = new List<Texture2D>(20);
	Texture2D _bigcone,_bomb;
	
	GameObject Item;
	GameObject mainObj;
	List<GameObject> Items = new List<GameObject>(20);
	float itemWidth ;
	float offset = 0.002f;
	
	public static bool showInventary = true;	
	bool inventaryPaused;
	
	
	
	// Use this for initialization
	void Start () {
		
		// Items are square and 15% of the screen width wide, laid side by side through pixelInset.
		// On a 1000 px wide screen each is 150 px, and item 3 starts at 450.
		itemWidth = Screen.width*0.15f;
		
		mainObj = GameObject.Find("InventoryDisplay");
		
		imageName.Add("Inventory/BoxBiglThin");
		imageName.Add("Inventory/BoxSmallThin");
		imageName.Add("Inventory/Curve90");
		imageName.Add("Inventory/One4CircleSmall");
		imageName.Add("Inventory/One4Circle");
		imageName.Add("Inventory/Ramp");
		imageName.Add("Inventory/InsideCurve");
		imageName.Add("Inventory/SmallCone");
		imageName.Add("Inventory/HalfCircle");
		imageName.Add("Inventory/BoxAngle");
		imageName.Add("Inventory/BoxSmallThick");
		imageName.Add("Inventory/BoxBiglThick");
		imageName.Add("Inventory/HalfRamp");
		imageName.Add("Inventory/BigCone");
		imageName.Add("Inventory/CurveConeSmall");
		imageName.Add("Inventory/CurveConeLong");
		imageName.Add("Inventory/CircleRotater");
		imageName.Add("Inventory/circle");
		imageName.Add("Inventory/rocket");
		imageName.Add("Inventory/bomb");
		
		
		for(int i=0 ; i < imageName.Count ; i++)
		{
			imageTexture.Add(Resources.Load(imageName[i]) as Texture2D);
		}
		
		for(int i=0 ; i < imageName.Count ; i++)
		{
			Item = new GameObject("Item_"+i);
			Item.AddComponent<GUITexture>();
			
			Item.GetComponent<GUITexture>().texture = imageTexture[i];
			Item.GetComponent<GUITexture>().pixelInset = new Rect(i*itemWidth,0,itemWidth,itemWidth);
			Item.transform.parent = mainObj.transform;
			// Zero scale leaves the on-screen size entirely to pixelInset.
			Item.transform.localScale = new Vector3(0,0,0);
			Item.transform.position = new Vector3(0,0.8f,0);
			Items.Add(Item);
		}
		
		
	}
	
	
	
	
	float x_initPos ;
	float x_current;
	float x_diff;
	float outSpeed;
	
	
	// Update is called once per frame
	bool mouseDown ;
	
	int timeCount;
	
	bool clicked;
	void Update () {
		
		
      if(!inventaryPaused){
			if(Input.GetMouseButtonDown(0))
			{
				mouseDown = true;
				x_initPos = Input.mousePosition.x;
			}
			
			if(Input.GetMouseButtonUp(0))
			{
				mouseDown = false;
				timeCount =0;
				clicked = false;
			}
			
			
			if(mouseDown)
			{
				// In the tutorial only step 12 lets the strip move; other steps return before the
				// clamp below.
				if(TutorialCheck.inTutorialMoode && TutorialCheck.HelpCount!=12)
				return;
				timeCount ++;
				
				x_current = Input.mousePosition.x;
				// x_initPos is reset each frame, so x_diff is the pointer's movement since the
				// last frame. Multiplied by 0.002 it moves the strip, so 50 px gives 0.1.
				x_diff = x_current-x_initPos;
				x_initPos = x_current;
				
				outSpeed = x_diff*offset;
				mainObj.transform.position += new Vector3(outSpeed,0f,0f);
				
				// A tap means more than 5 frames held with at most 1 px of movement in the current
				// frame.
				if(!clicked && timeCount>5 && x_diff>=-1 && x_diff <=1)
				{
					clicked = true;
					for(int i=0 ; i < Items.Count ; i++)
					{
						if(Items[i].GetComponent<GUITexture>().HitTest(Input.mousePosition))
						{
							print("clicked obj: "+ Items[i].GetComponent<GUITexture>().texture.name);
							
							break;
						}
					}
					
				}
				
				
				
			}
			else
			{	
				// After release the last speed decays by 0.89 per frame, for example 0.1, 0.089,
				// 0.079.
				outSpeed = outSpeed*0.89f;
				mainObj.transform.position += new Vector3(outSpeed,0f,0f);
			}
			
			
			if(mainObj.transform.position.x>0.0f)
			{
				x_diff =0f;
				mainObj.transform.position = new Vector3(0,mainObj.transform.position.y,mainObj.transform.position.z);
			}
			
			if(mainObj.transform.position.x <-2f)
			{
				x_diff =0f;
				mainObj.transform.position = new Vector3(-2,mainObj.transform.position.y,mainObj.transform.position.z);
				
			}
	}
	}
}
