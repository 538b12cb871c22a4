/*
 * Runs scene OYun as a console loop: the scene is built, one frame runs, and the state is printed.
 * Each input line is split into words. The first word picks a call on Kontrol, a field write, or a
 * direct change to statics or held keys, and the second word, when present, is read as an
 * invariant-culture number. After a command one frame runs, held keys are released and the state
 * is printed again, which also drains the list of opened addresses.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;


    /// <summary>
    /// Opens scene OYun and reads commands from standard input, one a line, each an event that the
    /// scene delivers to Kontrol; one frame runs after each, and then the state is printed. Saved
    /// values persist in the user's local application data folder.
    /// </summary>
    public static class Program {
        /// <summary>
        /// This list is printed in the welcome line and in the unknown-command message, so it must
        /// be kept in step with the switch below.
        /// </summary>
        const string Komutlar = "play, menu, retry, char N, sound, sens N, slider N, left N, right N, "
            + "ldown, lup, rdown, rup, rate, facebook, twitter, d, wait N, end N, quit";

        public static void Main()
        {
            // This has to come before new Sahne, because the scene's constructor runs
            // Kontrol.Start, and the tests show that Start acts on the saved values. UseFile
            // clears the values held in memory and loads the file if it exists.
            PlayerPrefs.UseFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OYun", "PlayerPrefs.txt"));
            var sahne = new Sahne();
            // One frame runs before the first print, so the first state shown already reflects an
            // Update.
            sahne.Kare();
            Console.WriteLine("Scene OYun. Commands: " + Komutlar);
            Yaz(sahne.kontrol);
            string satir;
            // ReadLine returns null at the end of input, which ends the loop just as quit does.
            while ((satir = Console.ReadLine()) != null)
            {
                // RemoveEmptyEntries lets words be separated by several spaces; a blank line
                // yields no words and is skipped.
                var s = satir.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (s.Length == 0)
                    continue;
                if (s[0] == "quit")
                    break;
                float n = 0;
                // If there is no second word, or it does not parse, n stays 0. A trailing word
                // after a command that takes no number is ignored.
                bool sayi = s.Length > 1 && float.TryParse(s[1], NumberStyles.Float, CultureInfo.InvariantCulture, out n);
                // Only these seven commands need a number. For them a bad or missing number prints
                // a message and skips both the frame and the state print.
                if (!sayi && Array.IndexOf(new[] { "char", "sens", "slider", "left", "right", "wait", "end" }, s[0]) >= 0)
                {
                    Console.WriteLine(s[0] + " needs a number");
                    continue;
                }
                var k = sahne.kontrol;
                switch (s[0])
                {
                    // This is the same pair of calls that the tests' Oyna helper makes to start a
                    // round.
                    case "play": k.Oyna(); k.engeleueatrue(); break;
                    case "menu": k.menubutonanim(); break;
                    case "retry": k.Tekrar(); break;
                    // The cast truncates toward zero, so "char 1.9" selects 1 and "char -1.5"
                    // gives -1.
                    case "char": k.KarakterSecme((int)n); break;
                    case "sound": k.ses(true); break;
                    case "sens": k.hassasbuton(n); break;
                    // The Slider setter clamps to 0.5..2 before Hassaslik reads the value, so
                    // "slider 3" stores 2.
                    case "slider": k.hassasbar.value = n; k.Hassaslik(); break;
                    // Only y changes and x is kept. The tests expect y 85 to put the ball at
                    // height 10.
                    case "left": k.ksol.anchoredPosition = new Vector2(k.ksol.anchoredPosition.x, n); k.SolTopHareket(); break;
                    case "right": k.ksag.anchoredPosition = new Vector2(k.ksag.anchoredPosition.x, n); k.SagTopHareket(); break;
                    case "ldown": k.L(true); break;
                    case "lup": k.L(false); break;
                    case "rdown": k.R(true); break;
                    case "rup": k.R(false); break;
                    case "rate": k.RateUs(); break;
                    case "facebook": k.Facebook(); break;
                    case "twitter": k.Twitter(); break;
                    // D counts as held only for the frame that follows, because held keys are
                    // cleared after that frame.
                    case "d": Input.held.Add(KeyCode.D); break;
                    // Bekle runs its own frames, for example 60 frames for "wait 1", so no extra
                    // frame is added after it.
                    case "wait": sahne.Bekle(n); break;
                    // The obstacle scripts, which are not part of these sources, report a crash so.
                    case "end": Kontrol.skor = (int)n; Kontrol.bitti = true; break;
                    // continue skips the frame and the print.
                    default: Console.WriteLine("unknown command: " + s[0] + "; commands: " + Komutlar); continue;
                }
                if (s[0] != "wait")
                    sahne.Kare();
                // Clearing after the frame limits a held key to exactly one frame.
                Input.held.Clear();
                // sahne.kontrol is read afresh here because a retry can replace it during Kare.
                Yaz(sahne.kontrol);
            }
        }

        static string F(float f)
        {
            // Two decimals, invariant culture: 0.5 prints as "0.50".
            return f.ToString("0.00", CultureInfo.InvariantCulture);
        }

        static string Acik(string ad, GameObject g)
        {
            // The leading space lets the active names join into one list; an inactive object adds
            // nothing.
            return g.activeSelf ? " " + ad : "";
        }

        static void Yaz(Kontrol k)
        {
            // karaktersayi indexes every per-character array, so it must stay within 0..4.
            var karakter = k.menukarakter[k.karaktersayi];
            Console.WriteLine("shown:" + Acik("basui", k.basui) + Acik("oyunui", k.oyunui) + Acik("skorlar", k.skorlar)
                + Acik("mb", k.mb.gameObject) + Acik("karakterpanel", k.karakterpanel.gameObject) + Acik("catlak", k.catlak)
                + Acik("mavicizgi", k.mavicizgi) + " | in play: " + (Kontrol.oyunda ? "yes" : "no"));
            Console.WriteLine("texts: skortab \"" + k.skortab.text + "\" bitiskor \"" + k.bitiskor.text + "\" yuksekskor \""
                + k.yuksekskor.text + "\" totalskorc \"" + k.totalskorc.text + "\"");
            Console.WriteLine("balls: left (" + F(k.topsol.transform.position.x) + ", " + F(k.topsol.transform.position.y)
                + ") right (" + F(k.topsag.transform.position.x) + ", " + F(k.topsag.transform.position.y) + ") | hints alpha L "
                + F(k.Lfinger.color.a) + " R " + F(k.Rfinger.color.a) + " | day " + F(k.gunduz.color.a) + " night " + F(k.gece.color.a));
            Console.WriteLine("obstacles: top " + F(k.engelust[0].localPosition.y) + " bottom " + F(k.engelalt[0].localPosition.y)
                + " | split_b " + (k.split_b.enabled ? "enabled" : "disabled") + " | character " + karakter.GetComponent<SpriteRenderer>().sprite.name
                + (k.karakterskorsprite[k.karaktersayi].activeSelf ? ", lock label shown" : ""));
            Console.WriteLine("sound: " + k.sesbutonimage.sprite.name + " mutes " + k.oyunses.mute + "/" + k.yanmases.mute + "/"
                + k.catlakses.mute + " volume " + F(k.oyunses.volume) + " | sensitivity: scale " + F(k.scrollrects.localScale.y)
                + " slider " + F(k.hassasbar.value) + " | Ads.adt " + Ads.adt);
            foreach (var adres in Application.openedURLs)
                Console.WriteLine("opened: " + adres);
            // Each address is printed once, because the list is emptied after printing.
            Application.openedURLs.Clear();
        }
    }
