/*
 * Holds weapon settings as public fields editable in the Unity inspector; the class itself
 * contains no logic.
 */
using UnityEngine;

public class MyClassSopa : MonoBehaviour
{
    public Texture2D texture;
    public int damage;
    public Transform sparkSopa;
    public Transform sparkSopaEnviroment;
    /// <summary>
    /// Stored as an int, so only whole-unit distances can be set.
    /// </summary>
    public int pushForwardDistance;
    public int weaponSoundInd;
    public Vector3 scaleFactor;
    public float sopaFreq; //saniye türünden
    public bool isOpen = true;  // default true. başlangıçta silah el'de

}
