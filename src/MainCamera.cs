/*
 * Moves the camera with per-axis speeds that grow while a direction flag is set and are damped on
 * the other axes. Input is ignored while RTController.selectedObject is set. Releasing mouse
 * button 0 clears every direction flag except zoom-out. mee exposes the most recently started
 * instance.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour 
{
	GUITexture maincircle;
	GUITexture camerabutton;
	GUITexture leftbutton;
	GUITexture rightbutton;
	GUITexture upbutton;
	GUITexture downbutton;
	/// <summary>
	/// x, y and z are speed accumulators, not positions. Each starts at 1 and changes by 2 per
	/// frame while its flag is set.
	/// </summary>
	int x;
	int y;
	int z;
	bool LeftPressed;
	bool RightPressed;
	bool UpPressed;
	bool DownPressed;
	bool ZoominPressed;
	bool ZoomoutPressed;

	/// <summary>
	/// Hysteresis flag: it turns true once z goes above 99 and false once z drops below 2, and it
	/// holds its value in between.
	/// </summary>
	bool zoomend;
	bool nottouch;
	public GameObject CamCtrs;
	public static MainCamera mee;
	void Start () 
	{
        x = 1;
        y = 1;
        z = 1;

		mee = this;
	}
	void Update () 
	{
		
		// An object is being manipulated, so the camera is not moved this frame.
		if(RTController.selectedObject)
		{
			return;
		}
		if(Input.GetMouseButton(0))
		{
			nottouch = false;
		}
		else
		{
			nottouch = true;
		}

		if(nottouch)
		{
			if(z>99)
			{
				zoomend = true;
			}
			if(z<2)
			{
				zoomend = false;
			}
			
			UpPressed = false;
			DownPressed = false;
			LeftPressed = false;
			RightPressed = false;
			ZoominPressed = false;
			
		}
		// The pressed axis moves at speed/10 and the other two at speed/1000. Example: with x=1,
		// one frame of right press makes x=3 and moves 3·dt/10 along x.
		if (RightPressed)
		{
			x += 2;
			transform.Translate(x * Time.deltaTime/10, y * Time.deltaTime/1000, z * Time.deltaTime/ 1000);
		}
		if (LeftPressed && x > 0)
		{
			x -= 2;
			transform.Translate(-x * Time.deltaTime/10, y * Time.deltaTime/1000, z * Time.deltaTime/1000);
		}
		if (UpPressed)
		{
			y += 2;
			transform.Translate(x * Time.deltaTime/ 1000, y * Time.deltaTime/10, z * Time.deltaTime/1000);
		}

		if (DownPressed && y > 0)
		{
			y -= 2;
			transform.Translate(x * Time.deltaTime/ 1000, -y * Time.deltaTime/10, z * Time.deltaTime/1000);
		}

		// Zoom-in stops adding once z reaches 100.
		if (ZoominPressed && z < 100)
		{
			z += 2;
			transform.Translate(x * Time.deltaTime/ 1000, y * Time.deltaTime/ 1000, z * Time.deltaTime/10);
		}

		if (ZoomoutPressed)
		{
			print(z + "red");
			if(z > 0)
			{
				z-= 2;
				transform.Translate(x * Time.deltaTime/ 1000, y * Time.deltaTime/ 1000, -z * Time.deltaTime/10);  
			}
		}
	}
}
