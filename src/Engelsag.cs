using UnityEngine;


    /// <summary>
    /// The right obstacle's script. Kontrol sets esbool when a round ends and clears it when the
    /// next round begins.
    /// </summary>
    public class Engelsag : MonoBehaviour {
        public static bool esbool = false;
    }
