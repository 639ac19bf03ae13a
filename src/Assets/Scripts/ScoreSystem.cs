/*
 * Draws the score and an icon with the immediate-mode GUI. Everything is laid out for a 1920x1200
 * screen and scaled to the real one. myScore is static, so every instance and other scripts share
 * one value.
 */
using UnityEngine;

public class ScoreSystem : MonoBehaviour
{
    public static int myScore;
    public GUIStyle TextStyle = new GUIStyle();


    public float native_width = 1920;
    public float native_height = 1200;
    /// <summary>
    /// These four values are the label's x, y, width and height in native pixels.
    /// </summary>
    public int LeftRight = 4;
    public int UpDown1 = 4;
    public int ForwardBackward = 4;
    public int UpDown2 = 4;
    public Texture2D GuiTexture;
	
    void  Start (){
        myScore = 0;
    }

    void  OnGUI () {
        // For example, a 960x600 screen gives rx = 0.5 and ry = 0.5, halving every rect below.
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
         
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        GUI.Label(new Rect(LeftRight,UpDown1,ForwardBackward,UpDown2)," "+myScore,TextStyle);
        GUI.DrawTexture( new Rect(60, 60, 160, 160), GuiTexture);
        
    }
}
