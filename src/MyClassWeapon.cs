using UnityEngine;

/// <summary>
/// Every field is public, so Unity serializes it and shows it in the inspector.
/// </summary>
public class MyClassWeapon : MonoBehaviour
{
    public Texture2D texture;
    public int damage;
    public int bulletSpeed;
    public Transform sparkWeapon; //var olan partikülün shotgun scripti.  Instantiate edilir duvarlara yaprak patlaması tepki için
    public Transform bullet; // hangi mermi Instantiate edilecek, seçiliyor burada
    public float bulletFreq; //kaç defada bir mermi atsın
    public int bulletCapacity; // mermi kapasitesi her durumda. kaç kez at;
    public int currentUseBulletCapacity; // sıfırlandı. kaç merminden konuldu
    public int rigidYoksaBir;
    public int weaponSoundInd;
    public Vector3 scaleFactor;
    /// <summary>
    /// Values saved in the scene override this default.
    /// </summary>
    public bool isOpen = true;  // default true. başlangıçta silah el'de

    
}
