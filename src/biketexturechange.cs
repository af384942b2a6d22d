/*
 * Gives this renderer the chosen bike's texture for one part. The material's name, such as "seat
 * (Instance)", picks the part, and the texture is loaded from Resources at
 * BIKES/BIKE<n>/<Part><n>. Start takes n from Menu.countbike. changebiketexture takes it from
 * Menu.bikenumber and runs through False, which Update schedules 0.75 seconds after the static
 * isbikeclicked flag is set; False then clears the flag.
 */
using UnityEngine;

public class biketexturechange : MonoBehaviour {
   
    public static bool isbikeclicked;
    void Start(){
        isbikeclicked = false;
        // Reading material gives this renderer its own copy, and Unity appends " (Instance)" to
        // that copy's name, which is what the comparisons below match.
        var materialName = transform.GetComponent<Renderer>().material.name;
        var marker = "(Instance)";
        // head is the text before "(Instance)" and tail the text after it, so "seat (Instance)" gives
        // head "seat " and an empty tail. The name must contain "(Instance)", since IndexOf returns -1
        // otherwise and Substring rejects a negative length.
        var head = materialName.Substring(0, materialName.IndexOf(marker));
        var tail = materialName.Substring(materialName.IndexOf(marker) + marker.Length, (materialName.Length - (materialName.IndexOf(marker) + marker.Length)));
        
        Texturetoload = head + tail;
        if (materialName == "seat (Instance)")
        {
            // With Menu.countbike 3 the seat loads "BIKES/BIKE3/Seat3". Resources.Load returns
            // null for a missing path, and the as cast also gives null for an asset that is not a
            // Texture2D.
            transform.GetComponent<Renderer>().material.mainTexture =Resources.Load("BIKES/BIKE" + Menu.countbike + "/Seat" + Menu.countbike) as Texture2D;
        }
        if (materialName == "fork (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Fork" + Menu.countbike) as Texture2D;
        }
        if (materialName == "seatbottom (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Seatbottom" + Menu.countbike) as Texture2D;
        }
        if (materialName == "engine (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Engine" + Menu.countbike) as Texture2D;
        }

        // The silencer texture goes on the material named silencenprote.
        if (materialName == "silencenprote (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Silencer" + Menu.countbike) as Texture2D;
        }
        if (materialName == "frontfork (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Frontfork" + Menu.countbike) as Texture2D;
        }
        if (materialName == "handl_rod (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.countbike + "/Handle" + Menu.countbike) as Texture2D;
        }
    }
    
	void Update () {
        // A new Invoke is queued every frame while the flag is set. When the first one fires,
        // False cancels the rest, so each click changes the texture once. Because the flag is
        // static, every part's instance queues its own False and retextures its own part.
        if (isbikeclicked)
        {
            Invoke("False", 0.75f);
        }
	
	}

    public void changebiketexture()
    {
        var materialName = transform.GetComponent<Renderer>().material.name;
        var marker = "(Instance)";
        var head = materialName.Substring(0, materialName.IndexOf(marker));
        var tail = materialName.Substring(materialName.IndexOf(marker) + marker.Length, (materialName.Length - (materialName.IndexOf(marker) + marker.Length)));

        Texturetoload = head + tail;
        if (materialName == "seat (Instance)")
        {
            // Same lookup as Start, but from Menu.bikenumber: bikenumber 2 loads
            // "BIKES/BIKE2/Seat2" for the seat.
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Seat" + Menu.bikenumber) as Texture2D;
        }
        if (materialName == "fork (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Fork" + Menu.bikenumber) as Texture2D;
        }
        if (materialName == "seatbottom (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Seatbottom" + Menu.bikenumber) as Texture2D;
        }
        if (materialName == "engine (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Engine" + Menu.bikenumber) as Texture2D;
        }

        if (materialName == "silencenprote (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Silencer" + Menu.bikenumber) as Texture2D;
        }
        if (materialName == "frontfork (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Frontfork" + Menu.bikenumber) as Texture2D;
        }
        if (materialName == "handl_rod (Instance)")
        {
            transform.GetComponent<Renderer>().material.mainTexture = Resources.Load("BIKES/BIKE" + Menu.bikenumber + "/Handle" + Menu.bikenumber) as Texture2D;
        }
    }
    void False()
    {
        changebiketexture();
        isbikeclicked = false;
        CancelInvoke("False");

    }
    /// <summary>
    /// Material name with "(Instance)" taken out, written by Start and changebiketexture; the
    /// branches compare the full name instead.
    /// </summary>
    private string Texturetoload;
}
