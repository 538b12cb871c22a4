/*
 * Builds Kontrol and every object it points to with Kur, then calls Start, the way a scene load
 * would. Kare advances frame time by 1/60 s, runs Update, and resumes due coroutines, in that
 * order. If a script called LoadLevel("OYun") during the frame, Kare rebuilds everything and
 * replaces kontrol. Statics and saved values are not rebuilt, so they carry over into the new
 * scene. Bekle repeats Kare for a span of seconds.
 */
using UnityEngine;
using UnityEngine.UI;


    /// <summary>
    /// The host's part of scene "OYun", which the engine would load: the objects that Kontrol's
    /// public fields point to, built in code the way the scene's inspector wires them, with blank
    /// placeholder sprites that carry only a name. Kare runs one frame and loads the scene again
    /// when a script has asked for it.
    /// </summary>
    public class Sahne {
        /// <summary>
        /// Each frame lasts 1/60 s, so coroutine waits resolve in steps of this size.
        /// </summary>
        public const float kare = 1f / 60;
        /// <summary>
        /// Replaced on each reload, so callers must read it again after a frame rather than keep an
        /// old reference.
        /// </summary>
        public Kontrol kontrol;

        public Sahne()
        {
            Yukle();
        }

        void Yukle()
        {
            kontrol = Kur();
            // Start runs only after Kur has wired every field it may read.
            kontrol.Start();
        }

        /// <summary>
        /// One frame at 60 frames a second: Update, then the coroutines that are due.
        /// </summary>
        public void Kare()
        {
            // Time advances before Update, so deltaTime and Time.time are this frame's values for
            // both Update and the coroutine check.
            Time.NextFrame(kare);
            kontrol.Update();
            kontrol.ResumeCoroutines();
            // Only "OYun" triggers a reload; any other requested name is left set. Clearing it
            // before Yukle prevents a second reload on the next frame.
            if (Application.levelToLoad == "OYun")
            {
                Application.levelToLoad = null;
                Yukle();
            }
        }

        public void Bekle(float saniye)
        {
            // The frame count is rounded: 0.4 s runs 24 frames and 0.25 s runs 15. Anything under
            // half a frame, or a negative span, runs none.
            int kareler = (int)System.Math.Round(saniye / kare);
            for (int i = 0; i < kareler; i++)
                Kare();
        }

        /// <summary>
        /// The new() constraint matches AddComponent, which constructs the component.
        /// </summary>
        static T Yeni<T>(string ad) where T : Component, new()
        {
            return new GameObject(ad).AddComponent<T>();
        }

        static Transform Yer(string ad, float x, float y)
        {
            var t = new GameObject(ad).transform;
            t.localPosition = new Vector3(x, y, 0);
            return t;
        }

        static GameObject Kapali(string ad)
        {
            var g = new GameObject(ad);
            g.SetActive(false);
            return g;
        }

        static SpriteRenderer Cizim(string ad, Sprite sprite, float x, float y, float alfa)
        {
            var s = Yeni<SpriteRenderer>(ad);
            s.sprite = sprite;
            // White colour with the given alpha, so only the alpha varies between drawings.
            s.color = new Color(1, 1, 1, alfa);
            s.transform.localPosition = new Vector3(x, y, 0);
            return s;
        }

        static AudioSource Ses(string ad)
        {
            var a = Yeni<AudioSource>(ad);
            // Each clip takes its source's name, so played clips can be told apart.
            a.clip = new AudioClip { name = ad };
            return a;
        }

        /// <summary>
        /// The scene in its menu layout: obstacles out at -5 and 16, balls at -12 and 12, day shown.
        /// </summary>
        public static Kontrol Kur()
        {
            var k = Yeni<Kontrol>("Kontrol");
            // There are five entries, one per character. Every per-character array here has length
            // 5 and is indexed by karaktersayi.
            k.karakterpuanlar = new[] { 0, 10, 25, 50, 100 };
            k.karakterler = new Sprite[5];
            k.karakterkilit = new Sprite[5];
            k.menukarakter = new GameObject[5];
            k.karakterskorsprite = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                k.karakterler[i] = new Sprite { name = "karakter" + i };
                k.karakterkilit[i] = new Sprite { name = "kilit" + i };
                // All five menu characters start shown at (0, 0.5), the same point as mkaraktert,
                // and each has an Animator.
                k.menukarakter[i] = Cizim("menukarakter" + i, k.karakterler[i], 0, 0.5f, 1).gameObject;
                k.menukarakter[i].AddComponent<Animator>();
                k.karakterskorsprite[i] = Kapali("karakterskor" + i);
            }
            k.mkaraktert = Yer("mkarakter", 0, 0.5f);

            // The balls start at x -12 and 12, height 5, with character 0's sprite. The tests
            // expect them to slide to -5 and 5 for play and back again afterwards.
            k.topsol = Cizim("topsol", k.karakterler[0], -12, 5, 1);
            k.topsag = Cizim("topsag", k.karakterler[0], 12, 5, 1);
            // Both hints share one sprite and start at alpha 0.5.
            k.Lfinger = Cizim("Lfinger", new Sprite { name = "parmak" }, -8, 5, 0.5f);
            k.Rfinger = Cizim("Rfinger", k.Lfinger.sprite, 8, 5, 0.5f);
            k.gunduz = Cizim("gunduz", new Sprite { name = "gunduz" }, 0, 0, 1);
            // Night starts fully transparent, so day alone is shown.
            k.gece = Cizim("gece", new Sprite { name = "gece" }, 0, 0, 0);

            k.scrollrects = Yeni<RectTransform>("scrollrects");
            k.ksol = Yeni<RectTransform>("ksol");
            k.ksag = Yeni<RectTransform>("ksag");
            k.hassasbar = Yeni<Slider>("hassasbar");
            // The setter clamps every later write to this range.
            k.hassasbar.minValue = 0.5f;
            k.hassasbar.maxValue = 2;

            k.skorlar = Kapali("skorlar");
            // skorlar is hidden and parked at y -900; the tests expect it to return there after
            // the menu button.
            k.skorlar.transform.localPosition = new Vector3(0, -900, 0);
            k.catlak = Kapali("catlak");
            k.oyunui = Kapali("oyunui");
            k.basui = new GameObject("basui");
            k.mavicizgi = new GameObject("mavicizgi");
            k.split_b = Yeni<Button>("split_b");
            k.mb = Yeni<RectTransform>("mb");
            k.karakterpanel = Yeni<RectTransform>("karakterpanel");
            k.karakterpanel.anchoredPosition = new Vector2(0, 2);
            k.sesbutonimage = Yeni<Image>("sesbuton");
            k.sesbutonsprite = new[] { new Sprite { name = "ses0" }, new Sprite { name = "ses1" }, new Sprite { name = "ses2" } };

            k.engeller = new Transform[6];
            k.engelust = new Transform[6];
            k.engelalt = new Transform[6];
            k.engelpozisyon = new float[6];
            for (int i = 0; i < 6; i++)
            {
                // Six obstacles, 6 units apart, at x 10, 16, and so on up to 40. Their tops start
                // at 16 and bottoms at -5, out of view; in play the tests expect 10 and -1.
                k.engeller[i] = Yer("engel" + i, 10 + 6 * i, 0);
                k.engelust[i] = Yer("engelust" + i, 10 + 6 * i, 16);
                k.engelalt[i] = Yer("engelalt" + i, 10 + 6 * i, -5);
            }

            k.yuksekskor = Yeni<Text>("yuksekskor");
            k.bitiskor = Yeni<Text>("bitiskor");
            k.skortab = Yeni<Text>("skortab");
            k.totalskorc = Yeni<Text>("totalskorc");
            k.oyunses = Ses("oyunses");
            k.yanmases = Ses("yanmases");
            k.catlakses = Ses("catlakses");
            return k;
        }
    }
