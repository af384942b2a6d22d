/*
 * Animates a GUITexture by cycling four textures loaded from Resources/Moregamestex, each shown
 * for speed seconds; each Moregame method sets its texture and schedules the next by name, with
 * Moregame4 returning to Moregame1 so the loop never stops.
 */
using UnityEngine;

public class Moregamesanim : MonoBehaviour {
    Texture2D M1;
    Texture2D M2;
    Texture2D M3;
    Texture2D M4;
    float speed = 0.5f;
    void Start ()
	{
	   M1 =Resources.Load("Moregamestex/M1") as Texture2D;
	   M2 =Resources.Load("Moregamestex/M2") as Texture2D;
	   M3 =Resources.Load("Moregamestex/M3") as Texture2D;
	   M4 =Resources.Load("Moregamestex/M4") as Texture2D;

        Invoke("Moregame1", speed);
	
	}
	void Moregame1()
	{
		
		transform.GetComponent<GUITexture>().texture=M1;
        Invoke("Moregame2", speed);
	}
	void Moregame2()
	{
	
		transform.GetComponent<GUITexture>().texture=M2;
        Invoke("Moregame3", speed);
	}
	void Moregame3()
	{
	
		transform.GetComponent<GUITexture>().texture=M3;
        Invoke("Moregame4", speed);
	}
	void Moregame4()
	{
		
		transform.GetComponent<GUITexture>().texture=M4;
        Invoke("Moregame1", speed);
	}
}
