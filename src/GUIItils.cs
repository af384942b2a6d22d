/*
 * Resizes a named GUITexture so that its pixel size scales with Screen.width against a 1280-wide
 * reference while keeping the button's aspect ratio. FindAndFit reads the current pixelInset, and
 * the four static helpers pass their results through shared static fields, so they must run in the
 * order shown.
 */
using UnityEngine;

public class GUIItils : MonoBehaviour {


   
   	static float zval;
    static float xval;
    static float xdashval;
    static float ydashval;
   
    public static float buttonwidth;
    public static float buttonheight;
    public static float pageres;
    public static float minscreen;

   static void xfun(float buttonwidth,float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }

    static void xdashfun(float buttonwidth,float pageres,float minscreen)
    {
        xdashval = buttonwidth * minscreen / pageres;
    }

    static void ydashfun(float minscreen, float xdashval)
    {
        ydashval = minscreen / xdashval;
    }

    static void zfun()
    {

        zval = xval * ydashval;
    }



    public static GUITexture FindAndFit(string buttonName)
    {
        float xres = 1280;
        float yres = 480;

        GUITexture gui = GameObject.Find(buttonName).GetComponent<GUITexture>();
        float wid=gui.gameObject.GetComponent<GUITexture>().pixelInset.width*1;   //  width=Get Texture Of Button from the name. width value. 
        float hei=gui.gameObject.GetComponent<GUITexture>().pixelInset.height*1;  
        
      
        // The chain reduces to ydashval = 1280 / width and zval = 1280 / height. The new size is
        // therefore width × Screen.width / 1280 by height × Screen.width / 1280, so a 200×100
        // button on a 1920-wide screen becomes 300×150 at origin (0, 0). A zero width or height
        // gives infinite or NaN sizes rather than an exception.
        xfun(wid,hei);                                          //(ButtonWidth,ButtonHeight)--> xval
        xdashfun(wid, xres, yres);                              //(ButtonWidth,X-Resolution,ScreenHeight)--->xdashval
        ydashfun(yres, xdashval);                              //(ScreenHeight,xdashval)--->ydashval
        zfun();                                                 //(xval*ydashval)--->zval
        /*
         * Press Order
         * 1st Press--->xfun();
         * 2nd Press--->xdashfun();
         * 3rd Press--->ydashfun();
         * 4rd Press--->zfun();
         * 
         */

    

        gui.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        return gui;
    }


}
