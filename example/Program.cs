/*
 * Runs the game frame by frame from standard input and prints what changes on screen. Main picks a
 * save folder, registers and loads scene 0, runs one frame and prints the first snapshot. Each
 * later input line becomes a run of frames, with a key optionally held during them. After each
 * run, OnScreen takes a fresh snapshot and Print writes only what differs from `before`, which
 * always holds the last printed snapshot. The loop ends when input runs out or Engine.quit is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Spaceport.Example
{
    // Plays Unity's part: loads scene 0, then reads standard input a line at a time ("KEY" presses a key
    // for one frame, "KEY SECONDS" holds it, "wait SECONDS" lets time pass) and prints what changed on
    // screen. Save files go to the folder given as the first argument, or in SPACEPORT_SAVES, or ./saves.
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The conditional has the lowest precedence, so the ?? only applies when there is no
            // argument, and ./saves is used only when the variable is unset too.
            string saves = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SPACEPORT_SAVES") ?? Path.Combine(Environment.CurrentDirectory, "saves");
            Directory.CreateDirectory(saves);
            Application.dataPath = saves;
            // The scenes are registered before LoadScene(0) so that index 0 can be found.
            Scenes.Register();
            SceneManager.LoadScene(0);
            Engine.Frame();
            Dictionary<object, string> before = OnScreen();
            // Against an empty baseline, every text and sprite prints and every AudioSource prints
            // its whole played list, while positions and shown/hidden states stay quiet because no
            // old value exists.
            Print(new Dictionary<object, string>(), before);

            string line;
            while (!Engine.quit && (line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                // With the invariant culture, "0.5" parses the same on any locale; a missing or
                // unparsable number gives 0, which Run turns into one frame.
                float seconds = words.Length > 1 && float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float s) ? s : 0;
                if (words[0] == "wait") Run(seconds);
                else if (Enum.TryParse(words[0], out KeyCode key))
                {
                    // The key stays down for every frame of the run, so "W 2" holds W for two
                    // seconds and a bare "W" presses it for a single frame.
                    Input.SetKey(key, true);
                    Run(seconds);
                    Input.SetKey(key, false);
                }
                else
                {
                    // An unknown word runs no frame and takes no snapshot, so `before` stays as it
                    // was.
                    Console.WriteLine("? " + line + " (a key such as W, Return, Escape, LeftArrow; or wait SECONDS)");
                    continue;
                }
                Dictionary<object, string> after = OnScreen();
                Print(before, after);
                before = after;
            }
        }

        // Frames for the time given, at least one.
        public static void Run(float seconds)
        {
            // Math.Round rounds halves to even; if frameLength were 0.02, then 1.5 seconds gives
            // 75 frames and 0 seconds gives 1.
            int frames = Math.Max(1, (int)Math.Round(seconds / Engine.frameLength));
            for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
        }

        /// <summary>
        /// Prepends each parent's name up to the root, e.g. "Credits" under "HUD" becomes
        /// "HUD/Credits".
        /// </summary>
        private static string PathOf(Component c)
        {
            string path = c.gameObject.name;
            for (Transform t = c.transform.parent; t != null; t = t.parent) path = t.gameObject.name + "/" + path;
            return path;
        }

        // What is on screen: each object's shown state, the visible texts and sprites, the sounds played, and where the
        // player, the camera and the pilots stand (printed when they move).
        private static Dictionary<object, string> OnScreen()
        {
            Dictionary<object, string> state = new Dictionary<object, string>();
            // Includes inactive objects; the keys are the objects and components themselves, so
            // each one is matched by reference from one snapshot to the next.
            foreach (GameObject obj in UnityEngine.Object.FindObjectsOfType<GameObject>(true))
            {
                state[obj] = obj.activeSelf ? "shown " : "hidden ";
                AudioSource audio = obj.GetComponent<AudioSource>();
                if (audio != null) state[audio] = audio.played.Count.ToString();
                // Once an object is hidden, its text, sprite and position entries drop out, so
                // showing it again prints its texts and sprites afresh.
                if (!obj.activeInHierarchy) continue;
                TMP_Text text = obj.GetComponent<TMP_Text>();
                if (text != null && text.enabled && text.text != "") state[text] = "text " + PathOf(text) + ": " + text.text;
                SpriteRenderer sprite = obj.GetComponent<SpriteRenderer>();
                if (sprite != null && sprite.sprite != null) state[sprite] = "sprite " + PathOf(sprite) + ": " + sprite.sprite.name;
                // Positions are kept to one decimal, so a move too small to change that string
                // prints nothing.
                if (obj.GetComponent<PlayerActions>() != null || obj.GetComponent<FollowerScript>() != null || obj.GetComponent<PilotMovement>() != null)
                    state[obj.transform] = "moved " + obj.name + ": x " + obj.transform.position.x.ToString("0.0", CultureInfo.InvariantCulture);
            }
            return state;
        }

        private static void Print(Dictionary<object, string> before, Dictionary<object, string> after)
        {
            foreach (KeyValuePair<object, string> entry in after)
            {
                before.TryGetValue(entry.Key, out string old);
                if (entry.Key is GameObject obj)
                {
                    // A state prints only if it was known before and its parent is a root or
                    // active, so objects toggled under a hidden parent stay silent.
                    if (old != null && old != entry.Value && (obj.transform.parent == null || obj.transform.parent.gameObject.activeInHierarchy))
                        Console.WriteLine(entry.Value + PathOf(obj.transform));
                }
                else if (entry.Key is AudioSource audio)
                {
                    // The old count skips clips already printed, so only sounds played since the
                    // last snapshot appear.
                    foreach (AudioClip clip in audio.played.Skip(old == null ? 0 : int.Parse(old))) Console.WriteLine("sound " + clip.name);
                }
                else if (old != entry.Value && (old != null || entry.Key is not Transform)) Console.WriteLine(entry.Value);
            }
        }
    }
}
