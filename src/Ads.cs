using UnityEngine;


    /// <summary>
    /// adt counts the finished rounds while ads are not removed, that is while the saved "reklam"
    /// is 0. Kontrol adds one at the end of each such round.
    /// </summary>
    public class Ads : MonoBehaviour {
        public static int adt = 0;
    }
