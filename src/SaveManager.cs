/*
 * Keeps game-wide state in static fields that any script reads and writes directly. The banner
 * listener raises the ad counter by one per received banner and adds one more on reaching 3 or 7,
 * so it runs 1, 2, 4, 5, 6, 8.
 */
using UnityEngine;
using System.Xml.Serialization;

public static class SaveManager
{
    /// <summary>
    /// new int() yields 0 and new bool() yields false, so these fields start at zero or false.
    /// </summary>
    public static int en1 = new int();
    public static int en2 = new int();
    public static int en3 = new int();
    public static int en4 = new int();
    public static int en5 = new int();
    public static int en6 = new int();
    
    //Adstampil
    public static int adstampil = new int();



    public static int dogtype = 2;

    public static int foodpercentage= 50;
    public static int toypercentage = 50;
    public static int bathpercentage = 50;
    public static int sleeppercentage = 50;

    public static int day = 1;
    
    public static int camerapower = 100;
    public static int doorpower = 100;
    
    public static string adcolonyid1 = "YOUR_ADCOLONY_APP_ID";
    public static string adcolonyid2 = "YOUR_ADCOLONY_ZONE_ID";
    public static int optiontype=new int();
    public static int mapstate=new int();

    public static bool mapdisplayed=new bool();
    public static bool buttonhaspressed=new bool();
    public static bool door1closed=false;
    public static bool door2closed=false;
}
