/*
 * Runs the game scene's cycle between menu and play from one MonoBehaviour. Start restores
 * settings from PlayerPrefs and unlocks characters by high score. Update then eases sprites,
 * obstacles and panels each frame toward targets picked by pairs of boolean flags, and UI
 * callbacks and short coroutines flip those flags. Oyna starts a round: acx sets the static oyunda
 * after half a second. The round ends when other code sets the static bitti; Update then calls
 * OyunBitti once, guarded by a. The statics skor, ksStatic, oyunda and bitti are shared with other
 * classes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


    [System.Serializable]
    public class Kontrol : MonoBehaviour {
        /// <summary>
        /// topsol and topsag are moved vertically by SolTopHareket and SagTopHareket; Rfinger and
        /// Lfinger follow their heights and fade according to r and l.
        /// </summary>
        public SpriteRenderer topsol, topsag, Rfinger, Lfinger;
        public RectTransform scrollrects;
        public RectTransform ksag, ksol;
        public Slider hassasbar;
        public SpriteRenderer gunduz, gece;
        /// <summary>
        /// gunduzbool fades gunduz out and gece in; gecebool does the reverse. Update switches
        /// between them only while gecgunbool is false.
        /// </summary>
        public bool gunduzbool = false, gecebool;
        /// <summary>
        /// gecgunbool blocks another cross-fade switch until gecegunduz clears it. g1u enables the
        /// cross-fade at all; g1ufunc sets it 20 s after Oyna, and OyunBitti and menubutonanim
        /// clear it.
        /// </summary>
        public bool gecgunbool = false, g1u=false;

        /// <summary>
        /// karakterpuanlar[i] is the high score that unlocks character i. karakterler,
        /// karakterkilit, menukarakter and karakterskorsprite are read with the same index, so each
        /// needs at least as many entries as the loops that read it.
        /// </summary>
        public int[] karakterpuanlar;
        public GameObject[] menukarakter;
        public Transform mkaraktert;
        public Sprite[] karakterler;
        public Sprite[] karakterkilit;
        public GameObject[] karakterskorsprite;
        /// <summary>
        /// karaktersayi is the index of the selected character; KarakterSecme wraps it into the
        /// range of karakterler.
        /// </summary>
        public int karaktersayi=0;

        public GameObject skorlar, catlak;
        public Button split_b;
        public RectTransform mb ;
        /// <summary>
        /// With mbbool true and mb1b true, Update eases the menu into view. With mbbool false and
        /// mb1b true, it eases the menu out. With mb1b false, neither block runs.
        /// </summary>
        public bool mbbool=false, mb1b=false;
        public RectTransform karakterpanel;
        public Image sesbutonimage;
        public Sprite[] sesbutonsprite;
        /// <summary>
        /// engelpozisyon must be at least as long as engeller, since Start fills it index by index.
        /// engelanim writes indices 0 to 5 of engelust and engelalt, so each needs six entries.
        /// </summary>
        public Transform[] engelust,engelalt,engeller;
        public float[] engelpozisyon;
       /// <summary>
       /// With eabool and euabool both true, Update eases toward the in-play layout. With euabool
       /// true and eabool false, it eases toward the menu layout. Once euabool is false the easing
       /// stops and split_b is enabled again.
       /// </summary>
       public bool eabool = false;
        public GameObject basui, oyunui,mavicizgi;
        public Text yuksekskor, bitiskor, skortab, totalskorc;
        /// <summary>
        /// skor is reset in Start and Oyna, shown in skortab every frame, and added to the saved
        /// total in OyunBitti.
        /// </summary>
        public static int skor;
        public static int ksStatic;
        public static bool oyunda=false;
        public AudioSource oyunses, yanmases, catlakses;
        public bool euabool=false;
        /// <summary>
        /// bitti is raised outside this class. Update answers it once per round, and acx clears it
        /// for the next round.
        /// </summary>
        public static bool bitti=false;
        /// <summary>
        /// a records that OyunBitti already ran for this round. r and l are set by the R and L
        /// callbacks.
        /// </summary>
        public bool a = false ,r = false , l=false;

    
        /// <summary>
        /// Statics survive a scene reload, such as the one Tekrar does, so Start resets oyunda,
        /// skor and bitti explicitly along with the instance flags.
        /// </summary>
        public void Start()
        {
            gecgunbool = true;
            gunduzbool = false;
            gecebool = true;
            
            // GetFloat returns the default 1 on the first run, before the key is written further
            // down, so the scale starts at 1.
            hassasbar.value = PlayerPrefs.GetFloat("hassas", 1);
            scrollrects.localScale = new Vector3(scrollrects.localScale.x,hassasbar.value,scrollrects.localScale.z);
            // Records each obstacle's starting x before anything moves; Oyna puts each obstacle
            // back at this x at the start of every round.
            for (int i = 0; i < engeller.Length;i++ )
            engelpozisyon[i]=engeller[i].position.x;
            // Hides every menu character and score label, then shows only the one at karaktersayi.
            // Its serialized value must therefore be a valid index.
            for (int i = 0; i < menukarakter.Length;i++ )
            {
                menukarakter[i].SetActive(false);
                menukarakter[i].GetComponent<Animator>().enabled =false;
                karakterskorsprite[i].SetActive(false);
            }
            menukarakter[karaktersayi].SetActive(true);
            menukarakter[karaktersayi].GetComponent<Animator>().enabled = true;
            oyunda = false;
            skor=0;
            a=false;
            bitti = false;
            // Writes defaults only for keys that are absent, so saved values are kept. Character
            // c0 starts unlocked and c1 to c4 start locked.
            if (!PlayerPrefs.HasKey("totalskor"))
                PlayerPrefs.SetInt("totalskor", 0);
            if (!PlayerPrefs.HasKey("hassas"))
                PlayerPrefs.SetFloat("hassas",1);
            if (!PlayerPrefs.HasKey("invited"))
                PlayerPrefs.SetInt("invited", 0);
            if (!PlayerPrefs.HasKey("ses"))
                PlayerPrefs.SetInt("ses", 0);
           
            if (!PlayerPrefs.HasKey("yuksekskor"))
                PlayerPrefs.SetInt("yuksekskor",0);
    
            if (!PlayerPrefs.HasKey("c0"))
                PlayerPrefs.SetInt("c0", 1);
            if (!PlayerPrefs.HasKey("c1"))
                PlayerPrefs.SetInt("c1", 0);
            if (!PlayerPrefs.HasKey("c2"))
                PlayerPrefs.SetInt("c2", 0);
            if (!PlayerPrefs.HasKey("c3"))
                PlayerPrefs.SetInt("c3", 0);
            if (!PlayerPrefs.HasKey("c4"))
                PlayerPrefs.SetInt("c4", 0);
            // The stored ses value, 0 to 2, picks the button sprite, so sesbutonsprite needs three
            // entries.
            sesbutonimage.sprite = sesbutonsprite[PlayerPrefs.GetInt("ses")];
            // Unlocks each character except index 2 once the high score reaches its threshold. For
            // example, with thresholds {0, 50, 100, 200, 400} and a high score of 120, c0 and c1
            // are set to 1 and c3 and c4 are left alone. Keys are only ever raised to 1 here.
            for (int i = 0; i < karakterpuanlar.Length;i++ )
            {
                if (i != 2)
                    if (PlayerPrefs.GetInt("yuksekskor") >= karakterpuanlar[i])
                        PlayerPrefs.SetInt("c" + i, 1);
            }
            // Character 2 also unlocks when the invited key is 1, whatever the high score.
            if(PlayerPrefs.GetInt("yuksekskor") >= karakterpuanlar[2] || PlayerPrefs.GetInt("invited")==1)
                PlayerPrefs.SetInt("c" + 2, 1);
       
            // Locked characters show their karakterkilit sprite with the animator off; unlocked
            // ones show their karakterler sprite.
            for (int i = 0; i < menukarakter.Length;i++ )
            {
                if (PlayerPrefs.GetInt("c" + i) == 1)
                    menukarakter[i].GetComponent<SpriteRenderer>().sprite = karakterler[i];
                if (PlayerPrefs.GetInt("c" + i) == 0)
                {
                    menukarakter[i].GetComponent<SpriteRenderer>().sprite = karakterkilit[i];
                    menukarakter[i].GetComponent<Animator>().enabled = false;
                }
            }
            // Modes 0 and 1 leave all three sources unmuted and mode 2 mutes them. Mode 1 also
            // lets Update fade oyunses.volume during transitions.
            if (PlayerPrefs.GetInt("ses") == 0)
            {
                oyunses.mute = false;
                yanmases.mute = false;
                catlakses.mute = false;
            }
            if (PlayerPrefs.GetInt("ses") == 1)
            {
                oyunses.mute = false;
                yanmases.mute = false;
                catlakses.mute = false;
            }
            if (PlayerPrefs.GetInt("ses") == 2)
            {
                oyunses.mute =true;
                yanmases.mute = true;
                catlakses.mute = true;
            }
   
        }
        /// <summary>
        /// Oyna starts this by name, so StopCoroutine("g1ufunc") there can cancel a wait still
        /// pending from an earlier round before a new one begins.
        /// </summary>
        public IEnumerator g1ufunc()
        {
            yield return new WaitForSeconds(20);
            g1u = true;
        }
        /// <summary>
        /// oyunda is checked only once, before the wait. If no round is running, this ends at once
        /// and gecgunbool stays true until the !oyunda branch of Update resets it.
        /// </summary>
        public IEnumerator gecegunduz()
        {
            if (oyunda)
            {
                yield return new WaitForSeconds(20);
                gecgunbool = false;
            }
        }
        public void Update () 
         {
            if (oyunda && g1u)
            {
                // Lerp only approaches its target and never reaches it exactly, so the switch
                // fires at 0.85 and 0.15 instead. It then reverses direction and locks further
                // switches for 20 s through gecegunduz.
                if(gunduz.color.a>=0.85f)
                {
                    if (gece.color.a <= 0.15f && !gecgunbool)
                    {
                       gunduzbool = true;
                       gecebool = false;
                       gecgunbool = true;
                       StartCoroutine(gecegunduz());
                    }
                }


                if (gece.color.a >= 0.85f)
                {
                    if (gunduz.color.a <= 0.15f && !gecgunbool)
                    {
                       gunduzbool = false;
                       gecebool = true;
                       gecgunbool = true;
                       StartCoroutine(gecegunduz());
                    }
                }
                // Each frame closes a fraction of the remaining gap equal to deltaTime. At 60 fps
                // that is about 1.7% per frame, so alpha climbs from 0 to 0.85 in about 113
                // frames, roughly 1.9 s.
                if (gunduzbool == true)
                {
                    gunduz.color = new Color(gunduz.color.r, gunduz.color.g, gunduz.color.b, Mathf.Lerp(gunduz.color.a, 0, 1 * Time.deltaTime));
                    gece.color = new Color(gece.color.r, gece.color.g, gece.color.b, Mathf.Lerp(gece.color.a,1, 1 * Time.deltaTime));

                }
                if (gecebool == true)
                {
                    gunduz.color = new Color(gunduz.color.r, gunduz.color.g, gunduz.color.b, Mathf.Lerp(gunduz.color.a, 1, 1 * Time.deltaTime));
                    gece.color = new Color(gece.color.r, gece.color.g, gece.color.b, Mathf.Lerp(gece.color.a, 0, 1 * Time.deltaTime));
                   
                }
            }
            // Holding the D key deletes every PlayerPrefs key. Start restores the defaults only
            // when the scene next loads.
            if (Input.GetKey(KeyCode.D))
                 PlayerPrefs.DeleteAll();
            // Outside a round, the cross-fade flags are put back so the next round starts by
            // fading gunduz out. The selected index is also published through ksStatic.
            if (!oyunda)
            {
                gunduzbool = true;
                gecebool = false;
                gecgunbool = false;
                ksStatic = karaktersayi;
                if (PlayerPrefs.GetInt("c2") == 1)
                {
                    menukarakter[2].GetComponent<Animator>().enabled = true;
                    karakterskorsprite[2].SetActive(false);
                }
                
            }
            // The guard a keeps the sound and OyunBitti from repeating on later frames while bitti
            // stays true.
            if (bitti == true && a!=true)
            {
                yanmases.enabled = true;
                yanmases.PlayOneShot(yanmases.clip);
                OyunBitti();
                a = true;
            }
            // During a round, a finger hint fades to 0 while its r or l flag is true and returns
            // to half alpha when it is false. Outside a round, both fade out at twice the rate.
            if (oyunda)
            {
                if (r == true)
                {
                    Rfinger.color = new Color(Rfinger.color.r, Rfinger.color.g, Rfinger.color.b, Mathf.Lerp(Rfinger.color.a, 0, 10 * Time.deltaTime));
                }
                if (r != true)
                {
                    Rfinger.color = new Color(Rfinger.color.r, Rfinger.color.g, Rfinger.color.b, Mathf.Lerp(Rfinger.color.a, 0.5f, 10 * Time.deltaTime));
                }
                if (l == true)
                {
                    Lfinger.color = new Color(Lfinger.color.r, Lfinger.color.g, Lfinger.color.b, Mathf.Lerp(Lfinger.color.a, 0, 10 * Time.deltaTime));
                }
                if (l != true)
                {
                    Lfinger.color = new Color(Lfinger.color.r, Lfinger.color.g, Lfinger.color.b, Mathf.Lerp(Lfinger.color.a, 0.5f, 10 * Time.deltaTime));
                }
            }
            if (!oyunda)
            {
               Rfinger.color = new Color(Rfinger.color.r, Rfinger.color.g, Rfinger.color.b, Mathf.Lerp(Rfinger.color.a, 0, 20 * Time.deltaTime));
               Lfinger.color = new Color(Lfinger.color.r, Lfinger.color.g, Lfinger.color.b, Mathf.Lerp(Lfinger.color.a, 0, 20 * Time.deltaTime));

            }
            skortab.text = skor.ToString();
            // These in-play targets (engelalt y -1, engelust y 10, topsol x -5, topsag x 5) are
            // the same values engelanim snaps to when oyunda is true. In sound mode 1 the music
            // fades to silence at the same time.
            if (eabool == true && euabool == true)
            {
                for (int i = 0; i < engelalt.Length; i++)
                    engelalt[i].localPosition = new Vector3(engelalt[i].localPosition.x, Mathf.Lerp(engelalt[i].localPosition.y, -1, 10 * Time.deltaTime), engelalt[i].localPosition.z);
                for (int i = 0; i < engelust.Length; i++)
                    engelust[i].localPosition = new Vector3(engelust[i].localPosition.x, Mathf.Lerp(engelust[i].localPosition.y, 10, 10 * Time.deltaTime), engelust[i].localPosition.z);
                topsol.transform.localPosition = new Vector3(Mathf.Lerp(topsol.transform.localPosition.x, -5, 10 * Time.deltaTime), topsol.transform.localPosition.y, topsol.transform.localPosition.z);
                topsag.transform.localPosition = new Vector3(Mathf.Lerp(topsag.transform.localPosition.x, 5, 10 * Time.deltaTime), topsag.transform.localPosition.y, topsag.transform.localPosition.z);

                if(PlayerPrefs.GetInt("ses")==1)
                    oyunses.volume = Mathf.Lerp(oyunses.volume, 0, 10 * Time.deltaTime);
            }
            // These menu targets (engelust y 16, engelalt y -5, balls at x ±12) match the !oyunda
            // snap in engelanim. The backgrounds also return to gunduz opaque and gece clear.
            if (eabool == false && euabool == true)
            {
                for (int i = 0; i < engelust.Length; i++)
                    engelust[i].localPosition = new Vector3(engelust[i].localPosition.x, Mathf.Lerp(engelust[i].localPosition.y, 16, 10 * Time.deltaTime), engelust[i].localPosition.z);
                for (int i = 0; i < engelalt.Length; i++)
                    engelalt[i].localPosition = new Vector3(engelalt[i].localPosition.x, Mathf.Lerp(engelalt[i].localPosition.y, -5, 10 * Time.deltaTime), engelalt[i].localPosition.z);
                topsol.transform.localPosition = new Vector3(Mathf.Lerp(topsol.transform.localPosition.x, -12, 10 * Time.deltaTime), topsol.transform.localPosition.y, topsol.transform.localPosition.z);
                topsag.transform.localPosition = new Vector3(Mathf.Lerp(topsag.transform.localPosition.x, 12, 10 * Time.deltaTime), topsag.transform.localPosition.y, topsag.transform.localPosition.z);

                gunduz.color = new Color(gunduz.color.r, gunduz.color.g, gunduz.color.b, Mathf.Lerp(gunduz.color.a, 1, 12 * Time.deltaTime));
                gece.color = new Color(gece.color.r, gece.color.g, gece.color.b, Mathf.Lerp(gece.color.a, 0, 12 * Time.deltaTime));

                if (PlayerPrefs.GetInt("ses") == 1)
                    oyunses.volume = Mathf.Lerp(oyunses.volume, 1, 10 * Time.deltaTime);

            }
            // After acx this block keeps running, because mb1b stays true. skorlar, reactivated by
            // OyunBitti, therefore slides from -900 toward y 0.
            if (mbbool == false && mb1b == true)
            {
                mb.anchoredPosition = new Vector2(mb.anchoredPosition.x,Mathf.Lerp( mb.anchoredPosition.y,-100,20*Time.deltaTime));
                karakterpanel.anchoredPosition = new Vector2(karakterpanel.anchoredPosition.x, Mathf.Lerp(karakterpanel.anchoredPosition.y, 250, 12*Time.deltaTime));
                skorlar.transform.localPosition = new Vector3(skorlar.transform.localPosition.x, Mathf.Lerp(skorlar.transform.localPosition.y, 0, 10*Time.deltaTime), skorlar.transform.localPosition.z);
                mkaraktert.localPosition = new Vector3(mkaraktert.localPosition.x, Mathf.Lerp(mkaraktert.localPosition.y, 5, 12 * Time.deltaTime),mkaraktert.localPosition.z);
            }
            // These targets (0, 2, -900, 0.5) are the exact values mbw snaps to after 0.5 s, so
            // the snap does not jump visibly.
            if (mbbool == true && mb1b == true)
            {
                menukarakter[karaktersayi].SetActive(true);
                if (PlayerPrefs.GetInt("c" + karaktersayi) == 1)
                menukarakter[karaktersayi].GetComponent<Animator>().enabled = true;
                
               mb.anchoredPosition = new Vector2(mb.anchoredPosition.x, Mathf.Lerp(mb.anchoredPosition.y, 0, 20*Time.deltaTime));
               karakterpanel.anchoredPosition = new Vector2(karakterpanel.anchoredPosition.x, Mathf.Lerp(karakterpanel.anchoredPosition.y, 2, 12 * Time.deltaTime));
               skorlar.transform.localPosition = new Vector3(skorlar.transform.localPosition.x, Mathf.Lerp(skorlar.transform.localPosition.y, -900, 10 * Time.deltaTime), skorlar.transform.localPosition.z);
               mkaraktert.localPosition = new Vector3(mkaraktert.localPosition.x, Mathf.Lerp(mkaraktert.localPosition.y, 0.5f, 12 * Time.deltaTime), mkaraktert.localPosition.z);
            }
            // split_b is disabled during the whole window in which euabool is true, from acx1 or
            // OyunBitti until engelanim clears it.
            if (euabool == true)
                split_b.enabled = false;
            if (euabool == false)
                split_b.enabled = true;
         }

        /// <summary>
        /// Called from acx as a round begins, hiding the menu objects that menubutonanim activated.
        /// </summary>
        public void mbf()
        {
            mb.gameObject.SetActive(false);
            skorlar.SetActive(false);
            karakterpanel.gameObject.SetActive(false);
            mkaraktert.gameObject.SetActive(false);
        }
        /// <summary>
        /// Ends the menu-show easing after half a second and sets the final values directly.
        /// Without it the layout would keep creeping toward them frame by frame.
        /// </summary>
        public IEnumerator mbw()
        {

            yield return new WaitForSeconds(0.5f);
           mb1b = false;
           mb.anchoredPosition = new Vector2(mb.anchoredPosition.x, 0);
           skorlar.transform.localPosition = new Vector3(skorlar.transform.localPosition.x, -900, skorlar.transform.localPosition.z);
           karakterpanel.anchoredPosition = new Vector2(karakterpanel.anchoredPosition.x, 2);
           mkaraktert.localPosition = new Vector3(mkaraktert.localPosition.x, 0.5f, mkaraktert.localPosition.z);

        }
        /// <summary>
        /// Reopens the menu. It stops the cross-fade, activates the menu objects and sets both
        /// flags so the show-easing block runs until mbw clears mb1b. Indices 0 to 4 are hidden
        /// directly, so karakterskorsprite needs five entries.
        /// </summary>
        public void menubutonanim()
        {
            g1u = false;
            mkaraktert.gameObject.SetActive(true);
            karakterpanel.gameObject.SetActive(true);
            mb.gameObject.SetActive(true);
           mbbool = true;
           mb1b = true;
            StartCoroutine(mbw());
            karakterskorsprite[0].SetActive(false);
            karakterskorsprite[1].SetActive(false);
            karakterskorsprite[2].SetActive(false);
            karakterskorsprite[3].SetActive(false);
            karakterskorsprite[4].SetActive(false);
        }
        /// <summary>
        /// Finishes a layout transition. It clears euabool so Update stops easing, then snaps to
        /// the exact targets of whichever layout the current oyunda selects. For example, if
        /// engeleueatrue and Oyna fire together, acx sets oyunda at 0.5 s and this runs at 1.0 s,
        /// taking the in-play branch.
        /// </summary>
        public IEnumerator engelanim()
        {
            yield return new WaitForSeconds(0.5f);
            euabool = false;
            if (oyunda)
            {
                topsol.transform.localPosition = new Vector3(-5, topsol.transform.localPosition.y, topsol.transform.localPosition.z);
                topsag.transform.localPosition = new Vector3(5, topsag.transform.localPosition.y, topsag.transform.localPosition.z);
                engelalt[0].localPosition = new Vector3(engelalt[0].localPosition.x, -1, engelalt[0].localPosition.z);
                engelalt[1].localPosition = new Vector3(engelalt[1].localPosition.x, -1, engelalt[1].localPosition.z);
                engelalt[2].localPosition = new Vector3(engelalt[2].localPosition.x, -1, engelalt[2].localPosition.z);
                engelalt[3].localPosition = new Vector3(engelalt[3].localPosition.x, -1, engelalt[3].localPosition.z);
                engelalt[4].localPosition = new Vector3(engelalt[4].localPosition.x, -1, engelalt[4].localPosition.z);
                engelalt[5].localPosition = new Vector3(engelalt[5].localPosition.x, -1, engelalt[5].localPosition.z);
                engelust[0].localPosition = new Vector3(engelust[0].localPosition.x, 10, engelust[0].localPosition.z);
                engelust[1].localPosition = new Vector3(engelust[1].localPosition.x, 10, engelust[1].localPosition.z);
                engelust[2].localPosition = new Vector3(engelust[2].localPosition.x, 10, engelust[2].localPosition.z);
                engelust[3].localPosition = new Vector3(engelust[3].localPosition.x, 10, engelust[3].localPosition.z);
                engelust[4].localPosition = new Vector3(engelust[4].localPosition.x, 10, engelust[4].localPosition.z);
                engelust[5].localPosition = new Vector3(engelust[5].localPosition.x, 10, engelust[5].localPosition.z);
            }
            if (!oyunda)
            {
                gunduz.color = new Color(gunduz.color.r, gunduz.color.g, gunduz.color.b, 1);
                gece.color = new Color(gece.color.r, gece.color.g, gece.color.b, 0);
                topsol.transform.localPosition = new Vector3(-12, topsol.transform.localPosition.y, topsol.transform.localPosition.z);
                topsag.transform.localPosition = new Vector3(12, topsag.transform.localPosition.y, topsag.transform.localPosition.z);
                engelalt[0].localPosition = new Vector3(engelalt[0].localPosition.x, -5, engelalt[0].localPosition.z);
                engelalt[1].localPosition = new Vector3(engelalt[1].localPosition.x, -5, engelalt[1].localPosition.z);
                engelalt[2].localPosition = new Vector3(engelalt[2].localPosition.x, -5, engelalt[2].localPosition.z);
                engelalt[3].localPosition = new Vector3(engelalt[3].localPosition.x, -5, engelalt[3].localPosition.z);
                engelalt[4].localPosition = new Vector3(engelalt[4].localPosition.x, -5, engelalt[4].localPosition.z);
                engelalt[5].localPosition = new Vector3(engelalt[5].localPosition.x, -5, engelalt[5].localPosition.z);
                engelust[0].localPosition = new Vector3(engelust[0].localPosition.x, 16, engelust[0].localPosition.z);
                engelust[1].localPosition = new Vector3(engelust[1].localPosition.x, 16, engelust[1].localPosition.z);
                engelust[2].localPosition = new Vector3(engelust[2].localPosition.x, 16, engelust[2].localPosition.z);
                engelust[3].localPosition = new Vector3(engelust[3].localPosition.x, 16, engelust[3].localPosition.z);
                engelust[4].localPosition = new Vector3(engelust[4].localPosition.x, 16, engelust[4].localPosition.z);
                engelust[5].localPosition = new Vector3(engelust[5].localPosition.x, 16, engelust[5].localPosition.z);
            }
        }
        /// <summary>
        /// Starts the move to the in-play layout. acx1 waits 0.5 s, sets both flags so Update eases
        /// toward that layout, then engelanim stops the easing and snaps after another 0.5 s.
        /// </summary>
        public void engeleueatrue()
        {
            StartCoroutine(acx1());
        }
        public IEnumerator acx1()
        {
            yield return new WaitForSeconds(0.5f);
            eabool = true;
            euabool = true;
            StartCoroutine(engelanim());
        }
        /// <summary>
        /// Reloads the scene by name. Instance fields come back from the scene and Start runs
        /// again.
        /// </summary>
        public void Tekrar()
        {
            Application.LoadLevel("OYun");
        }
        /// <summary>
        /// Runs once per round from Update. It resets the controls, releases the statics of
        /// Engelsag and Engelsol and starts easing toward the menu layout.
        /// </summary>
        public void OyunBitti()
        {
            g1u = false;
            skorlar.SetActive(true);
           ksol.anchoredPosition = Vector2.zero;
           ksag.anchoredPosition = Vector2.zero;
           topsol.transform.position = new Vector3(topsol.transform.position.x, 4.6f, topsol.transform.position.z);
           topsag.transform.position = new Vector3(topsag.transform.position.x,4.6f,topsag.transform.position.z);
            
           Lfinger.gameObject.SetActive(false);
           Rfinger.gameObject.SetActive(false);
           Engelsag.esbool = true; 
           Engelsol.es1bool = true;
           catlak.SetActive(false);
            
           mavicizgi.SetActive(true);
           euabool = true;
           eabool =false;
           // oyunda is set false further down in this same call, before the coroutine resumes.
           // engelanim therefore takes its !oyunda branch and snaps to the menu layout.
           StartCoroutine(engelanim());
           // Ads.adt is incremented only while the reklam key reads 0.
           if (PlayerPrefs.GetInt("reklam") == 0)
               Ads.adt++;
           oyunda = false;
            oyunui.SetActive(false);   
            basui.SetActive(true);
            bitiskor.text="SCORE: "+skor;
            // The high score is saved before skorupdate so new unlocks see it. For example, skor
            // 130 over a saved 120 stores 130 as the high score and adds 130 to totalskor.
            if (skor >PlayerPrefs.GetInt("yuksekskor"))
                PlayerPrefs.SetInt("yuksekskor",skor);
            PlayerPrefs.SetInt("totalskor", PlayerPrefs.GetInt("totalskor") +skor);
            totalskorc.text = "totalscore:" +PlayerPrefs.GetInt("totalskor");
            yuksekskor.text = "HighScore:"+ PlayerPrefs.GetInt("yuksekskor");
            skorupdate();
        }
        /// <summary>
        /// Repeats the unlock rules from Start and also updates the score labels and animators.
        /// Each unlocked character hides its label and animates; each locked one shows its label
        /// and lock sprite.
        /// </summary>
        public void skorupdate()
        {
            for (int i = 0; i < karakterpuanlar.Length;i++ )
            {
                if (i != 2)
                    if (PlayerPrefs.GetInt("yuksekskor") >= karakterpuanlar[i])
                        PlayerPrefs.SetInt("c" + i, 1);
            }
            if (PlayerPrefs.GetInt("yuksekskor") >= karakterpuanlar[2] || PlayerPrefs.GetInt("invited") == 1)
                PlayerPrefs.SetInt("c" + 2, 1);
            for (int i = 0; i < menukarakter.Length;i++ )
            {
                if (PlayerPrefs.GetInt("c" + i) == 1)
                {
                    karakterskorsprite[i].SetActive(false);
                    menukarakter[i].GetComponent<SpriteRenderer>().sprite = karakterler[i];
                    menukarakter[i].GetComponent<Animator>().enabled = true;
                }
                if (PlayerPrefs.GetInt("c" + i) == 0)
                {
                    karakterskorsprite[i].SetActive(true);
                    menukarakter[i].GetComponent<SpriteRenderer>().sprite = karakterkilit[i];
                    menukarakter[i].GetComponent<Animator>().enabled = false;
                }
            }
        }
         /// <summary>
         /// Restarts the 20 s timer for g1u, then resets obstacles, fingers and touch flags. These
         /// resets happen even when the round itself cannot start yet.
         /// </summary>
         public void Oyna()
        {
             StopCoroutine("g1ufunc");
             StartCoroutine("g1ufunc");
       
             // KarakterSecme gives the balls the karakterler[0] sprite when the chosen character
             // is locked, so this sets the index back to 0 to match.
             if (topsol.sprite == karakterler[0])
             karaktersayi = 0;
               for(int i =0 ; i < engeller.Length ; i++)
               {
                   engeller[i].position = new Vector3(engelpozisyon[i],engeller[i].position.y,engeller[i].position.z);
               }
             // Lines each finger hint up with its ball's current height.
             Rfinger.transform.position = new Vector3(Rfinger.transform.position.x,topsag.transform.position.y,Rfinger.transform.position.z);
             Lfinger.transform.position = new Vector3(Lfinger.transform.position.x, topsol.transform.position.y, Lfinger.transform.position.z);
             l = false;
             r = false;
             yanmases.enabled = false;
             // A round starts only when no layout transition is running, meaning euabool is false.
             if (!euabool)
             {
                 for (int i = 0; i < menukarakter.Length; i++)
                 {
                     menukarakter[i].SetActive(false);
                     menukarakter[i].GetComponent<Animator>().enabled = false;
                 }
                 StartCoroutine(acx());
                 catlak.SetActive(true);
                 skor = 0;
                 skorlar.SetActive(false);
                 mavicizgi.SetActive(false);
                 basui.SetActive(false);
                 oyunui.SetActive(true);
               
                 
             }
     }
        /// <summary>
        /// euabool is checked once, before the wait. After 0.5 s this releases the hit and side
        /// flags of the other classes, clears the end-of-round guards and hides the menu, and only
        /// then sets oyunda.
        /// </summary>
        public IEnumerator acx()
        {
            
            if (!euabool)
            {
                yield return new WaitForSeconds(0.5f);
                Engelduvar.hitt = false;
                Engelsag.esbool = false;
                Engelsol.es1bool = false; 
                a = false;
                bitti = false;
                mbbool = false;
                // mb1b is left true with mbbool false, so Update keeps running the menu-hide
                // easing block through the round.
                mb1b = true;
                mbf();
                oyunda = true;
               
               
            }
        }
     /// <summary>
     /// Maps the panel's anchored y to world y as y/8.5/2+5. So 0 gives 5, 85 gives 10 and -85
     /// gives 0. SagTopHareket uses the same mapping for the other side.
     /// </summary>
     public void SolTopHareket()
        {           
           topsol.transform.position = new Vector3( topsol.transform.position.x,( ksol.anchoredPosition.y /8.5f/2+5), topsol.transform.position.z);
           Lfinger.transform.position = new Vector3(Lfinger.transform.position.x, topsol.transform.position.y, Lfinger.transform.position.z);
        }
     public void SagTopHareket()
     {
           topsag.transform.position = new Vector3(topsag.transform.position.x,( ksag.anchoredPosition.y / 8.5f / 2 + 5), topsag.transform.position.z);
           Rfinger.transform.position = new Vector3(Rfinger.transform.position.x, topsag.transform.position.y, Rfinger.transform.position.z);
     }
     /// <summary>
     /// hs is added to the vertical scale of the slider area. Slider.value clamps to the slider's
     /// range, and that clamped value becomes the scale and is what gets saved.
     /// </summary>
     public void hassasbuton(float hs)
     {
        hassasbar.value = scrollrects.localScale.y+hs;
        scrollrects.localScale = new Vector3(scrollrects.localScale.x, hassasbar.value, scrollrects.localScale.z);
        PlayerPrefs.SetFloat("hassas", hassasbar.value);
     }
     /// <summary>
     /// Slider callback. It copies the slider value to the area's vertical scale and saves that
     /// scale under hassas, which Start reads back.
     /// </summary>
     public void Hassaslik()
     {
        scrollrects.localScale = new Vector3(scrollrects.localScale.x, hassasbar.value, scrollrects.localScale.z);
         PlayerPrefs.SetFloat("hassas", scrollrects.localScale.y);
     }
     /// <summary>
     /// Steps the selection by k and wraps it at either end. With five sprites, index 4 plus 1
     /// gives 0 and index 0 minus 1 gives 4.
     /// </summary>
     public void KarakterSecme(int k)
     {

         AC.durum = false;
         karaktersayi += k;
         if (karaktersayi < 0)
             karaktersayi = karakterler.Length-1;
         if (karaktersayi > karakterler.Length-1)
             karaktersayi = 0;

         for (int i = 0; i < menukarakter.Length; i++)
         {
             menukarakter[i].SetActive(false);
             menukarakter[i].GetComponent<Animator>().enabled = false;
             karakterskorsprite[i].SetActive(false);

         }
         menukarakter[karaktersayi].SetActive(true);
         if (PlayerPrefs.GetInt("c" + karaktersayi) == 1)
             menukarakter[karaktersayi].GetComponent<Animator>().enabled = true;
         // An unlocked choice puts its sprite on both balls. A locked choice shows its score label
         // and falls back to karakterler[0], which Oyna then reads as index 0.
         if (PlayerPrefs.GetInt("c" + karaktersayi) == 1)
         { topsol.sprite = karakterler[karaktersayi]; topsag.sprite = karakterler[karaktersayi]; }
         if (PlayerPrefs.GetInt("c" + karaktersayi) == 0)
         {
             karakterskorsprite[karaktersayi].SetActive(true);
             topsol.sprite = karakterler[0];
             topsag.sprite = karakterler[0];
         }




     }
     /// <summary>
     /// When s1 is true the mode steps 0, 1, 2 and back to 0. When it is false, the stored mode is
     /// re-applied without changing. The result sets the mute state, the button sprite and the
     /// saved value.
     /// </summary>
     public void ses(bool s1)
     {
         int ses = PlayerPrefs.GetInt("ses");
         if (s1)
         {
             ses++;
             s1 = false;
         }
         if (ses > 2)
             ses = 0;
         if (ses == 0)
         {
             oyunses.mute = false;
             yanmases.mute = false;
             catlakses.mute = false;
         }
         if (ses == 1)
         {
             oyunses.mute = false;
             yanmases.mute = false;
             catlakses.mute = false;
         }
         if (ses == 2)
         {
             oyunses.mute = true;
             yanmases.mute = true;
             catlakses.mute = true;
         }
         sesbutonimage.sprite = sesbutonsprite[ses];
         PlayerPrefs.SetInt("ses", ses);
     }
     /// <summary>
     /// R and L only store the pressed state; Update reads it to fade the finger hints.
     /// </summary>
     public void R(bool r1)
         {
          r = r1;
         }
     public void L(bool l1)
         {
          l = l1;
         }
     /// <summary>
     /// This and the next two callbacks each open a fixed external page through
     /// Application.OpenURL.
     /// </summary>
     public void RateUs()
     {
         Application.OpenURL(@"https://play.google.com/store/apps/details?id=com.example.split");
     }
     public void Facebook()
     {
         Application.OpenURL(@"https://www.facebook.com/pages/ExampleGames/000000000000000?ref=ts&fref=ts");
     }
     public void Twitter()
     {
         Application.OpenURL(@"https://twitter.com/examplegames"); 
     }
     public void Main()
     {

     }



    }
