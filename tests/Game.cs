using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Spaceport.Example;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Spaceport.Tests
{
    // A fresh launch of the game as the example joins it: no singleton or static event left over, Random
    // seeded, save files in a temporary folder. Keys go through the stand-in's frames.
    public sealed class Game : IDisposable
    {
        public readonly string saves = Directory.CreateTempSubdirectory("spaceport").FullName;
        public readonly List<string> errors = new List<string>();

        public Game(int seed = 7)
        {
            foreach (Type type in typeof(SaverLoader).Assembly.GetTypes())
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, null);
            Engine.Reset();
            UnityEngine.Random.InitState(seed);
            Application.dataPath = saves;
            Application.logMessageReceived += (text, _, type) => { if (type == LogType.Exception || type == LogType.Error) errors.Add(text); };
            Scenes.Register();
            SceneManager.LoadScene(0);
            Engine.Frame();
        }

        public void Dispose()
        {
            Directory.Delete(saves, true);
            Assert.Empty(errors);
        }

        public void Wait(float seconds) => Program.Run(seconds);

        public void Press(params KeyCode[] keys)
        {
            foreach (KeyCode key in keys) Hold(key, 0);
        }

        public void Hold(KeyCode key, float seconds)
        {
            Input.SetKey(key, true);
            Program.Run(seconds);
            Input.SetKey(key, false);
        }

        public static T One<T>() where T : Object => Object.FindObjectsOfType<T>(true).Single();
        public static GameObject Obj(string name) => Object.FindObjectsOfType<GameObject>(true).First(o => o.name == name);
        public static string Text(string name) => Obj(name).GetComponent<TMP_Text>().text;
        public static string SpriteName(string name) => Obj(name).GetComponent<SpriteRenderer>().sprite?.name;
        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);

        public static float PlayerX => One<PlayerActions>().transform.position.x;
        public static List<PilotCharacter> Pilots => PilotStats.Instance.ReturnPilotCharactersScript();
        public static List<AudioClip> Sounds(string source) => Obj(source).GetComponent<AudioSource>().played;
        // The objects that a static event of the game still calls.
        public static List<Object> Listeners(Type type, string staticEvent) =>
            ((Delegate)type.GetField(staticEvent, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))?.GetInvocationList().Select(d => (Object)d.Target).ToList() ?? new List<Object>();

        // Main menu: New Game (or Load Game) into a slot, then Accept.
        public void NewGame(int slot = 0, bool load = false)
        {
            if (load) Press(KeyCode.S);
            Press(KeyCode.Return);
            for (int i = 0; i < slot; i++) Press(KeyCode.S);
            Press(KeyCode.Return, KeyCode.Return);
        }

        // New game, character made as it comes, spaceport open and its fade ended.
        public void StartInSpacePort()
        {
            NewGame();
            Press(KeyCode.Return);
            Wait(1.5f);
        }

        public void WalkTo(float x)
        {
            float dx = x - PlayerX;
            Hold(dx > 0 ? KeyCode.D : KeyCode.A, Math.Abs(dx) / 4);
        }

        // At the craft table: the part in the tab (0 body, 1 turbo, 2 gun) and slot given.
        public void Craft(int tab, int slot = 0)
        {
            WalkTo(Scenes.CraftTableX);
            Press(KeyCode.E);
            for (int i = 0; i < tab; i++) Press(KeyCode.RightArrow);
            for (int i = 0; i < slot; i++) Press(KeyCode.D);
            Press(KeyCode.Return);
        }

        public void GiveToShip()
        {
            WalkTo(Scenes.ShipX);
            Press(KeyCode.E);
        }

        // The starter body, turbo and gun, fitted; then the pilot flies and the ship comes back.
        public void BuildShip()
        {
            for (int tab = 0; tab < 3; tab++)
            {
                Craft(tab);
                GiveToShip();
            }
            Wait(6);
        }

        // Enters the spaceport, builds the four ships, and waits for the odds screen (and its fade).
        public void PlayDay(int enemyDifficulty, float oddsWait = 2)
        {
            WalkTo(Scenes.PlayerX);
            WalkTo(Scenes.SpacePortGateX + 1);
            EnemyManager.Instance._difficulty = enemyDifficulty;
            for (int i = 0; i < 4; i++) BuildShip();
            Wait(oddsWait);
        }

        // Odds screen through (Return per pilot), aftermath closed.
        public void EndDay()
        {
            Press(KeyCode.Return, KeyCode.Return, KeyCode.Return, KeyCode.Return);
            Wait(0.5f);
            Press(KeyCode.Q);
        }
    }
}
