using UnityEngine;


    /// <summary>
    /// The left obstacle's script. Kontrol sets es1bool when a round ends and clears it when the
    /// next round begins.
    /// </summary>
    public class Engelsol : MonoBehaviour {
        public static bool es1bool = false;
    }
