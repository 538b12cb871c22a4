using UnityEngine;


    /// <summary>
    /// The obstacle wall's script. hitt marks a crash; Kontrol clears it when a round begins.
    /// </summary>
    public class Engelduvar : MonoBehaviour {
        public static bool hitt = false;
    }
