using UnityEngine;


    /// <summary>
    /// Kontrol clears durum whenever the player chooses another character.
    /// </summary>
    public class AC : MonoBehaviour {
        public static bool durum = false;
    }
