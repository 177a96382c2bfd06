using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.Json;
using Spaceport.Example;
using UnityEngine;
using Xunit;
using static Spaceport.Tests.Game;

namespace Spaceport.Tests
{
    // One test a job, driven by keys through the example's scenes.
    public class JobTests
    {
        [Fact]
        public void MainMenuSelectorWrapsAndOptionsToggleMusicSoundAndScreen()
        {
            using Game game = new Game();
            MenuManager menu = One<MenuManager>();
            game.Press(KeyCode.W);
            Assert.Equal(3, menu._currentIndex);
            Assert.Equal(menu._selectorPositions[3], Obj("Selector").transform.position);
            game.Press(KeyCode.S);
            Assert.Equal(0, menu._currentIndex);

            game.Press(KeyCode.S, KeyCode.S, KeyCode.Return, KeyCode.Return, KeyCode.S, KeyCode.Return, KeyCode.S, KeyCode.Return);
            Assert.Equal(new[] { "Off", "Off", "Windowed" }, new[] { Text("Music Data"), Text("Sound Data"), Text("Screen Data") });
            Assert.False(SoundManager.Instance._musicSource.enabled);
            Assert.False(SoundManager.Instance._menuSFXSource.enabled);
            Assert.False(Screen.fullScreen);

            game.Press(KeyCode.W, KeyCode.W, KeyCode.Return);
            Assert.Equal("On", Text("Music Data"));
            Assert.True(SoundManager.Instance._musicSource.isPlaying);
        }

        [Fact]
        public void NewGameShowsTheSlotsDeletesTheSlotsOldFilesAndOpensCharacterCreation()
        {
            using Game game = new Game();
            string data = Path.Combine(game.saves, "Data1.text"), character = Path.Combine(game.saves, "Character1.text");
            using (FileStream file = File.Create(data)) new BinaryFormatter().Serialize(file, new Save { currentMission = "First Contact" });
            File.WriteAllText(character, "old");

            game.Press(KeyCode.Return);
            Assert.Equal(new[] { "NO DATA SAVED", "First Contact", "NO DATA SAVED" }, new[] { Text("Slot Data 1"), Text("Slot Data 2"), Text("Slot Data 3") });
            game.Press(KeyCode.S, KeyCode.Return, KeyCode.Return);

            Assert.False(File.Exists(data));
            Assert.False(File.Exists(character));
            Assert.NotNull(CharacterCreation.Instance);
            Assert.Equal(1, SaverLoader.Instance.slotSelected);
        }

        [Fact]
        public void ExitQuits()
        {
            using Game game = new Game();
            game.Press(KeyCode.W, KeyCode.Return);
            Assert.True(Engine.quit);
        }

        [Fact]
        public void CharacterCreationChangesEachChoiceAndReturnSavesItAndOpensTheSpaceport()
        {
            using Game game = new Game();
            game.NewGame();
            game.Press(KeyCode.E);
            Assert.Equal("female", SpriteName("Gender"));
            Assert.Equal(3, CharacterCreation.Instance._maxMenuIndex);
            game.Press(KeyCode.Q);
            Assert.Equal("male", SpriteName("Gender"));

            game.Press(KeyCode.S, KeyCode.E, KeyCode.E, KeyCode.Q);     // head 1 -> 2 -> 3 -> 2
            game.Press(KeyCode.S, KeyCode.Q);                          // hair wraps to the last
            game.Press(KeyCode.S, KeyCode.E);                          // second colour
            game.Press(KeyCode.S, KeyCode.Q);                          // from no beard to the second
            Assert.Equal(new[] { "head 2", "hair 3", "beard 2" }, new[] { SpriteName("Head"), SpriteName("Hair"), SpriteName("Beard") });
            Assert.Equal(0.9f, Obj("Hair").GetComponent<SpriteRenderer>().color.r);

            game.Press(KeyCode.Return);
            Assert.True(File.Exists(Path.Combine(game.saves, "Character0.text")));
            game.Wait(0.1f);
            Assert.Single(Object.FindObjectsOfType<PlayerActions>());
        }

        [Fact]
        public void ThePlayerWearsTheSavedCharacter()
        {
            using Game game = new Game();
            game.NewGame();
            game.Press(KeyCode.S, KeyCode.E, KeyCode.S, KeyCode.S, KeyCode.S, KeyCode.Q, KeyCode.Return);
            game.Wait(0.1f);
            Assert.Equal(new[] { "head 2", "hair 1", "beard 2" }, new[] { SpriteName("Player Head"), SpriteName("Player Hair"), SpriteName("Player Beard") });
        }

        [Fact]
        public void ANewGameHasFourGeneratedPilotsAndThePilotBoardShowsTheFirst()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            List<PilotCharacter> pilots = Pilots;
            Assert.Equal(4, pilots.Count);
            Assert.All(pilots, p => Assert.Contains(p._nationality._countryName + " ", " Brazil Japan Germany "));
            Assert.Equal(4, pilots.Select(p => p._pilotName).Distinct().Count());
            Assert.All(pilots, p => Assert.NotNull(p._face));
            Assert.Equal(pilots[0]._pilotName, Text("Pilot Name"));
            Assert.Equal(pilots[0]._pilotDescription, Text("Pilot Description"));
            Assert.Equal(pilots[0]._nationality._countryFlag.name, SpriteName("Pilot Flag"));
            // Each city as likely as another: New York no more than São Paulo
            List<string> descriptions = Enumerable.Range(0, 12800).Select(_ => DescriptionGenerator.Instance.ReturnDescription()).ToList();
            Assert.InRange(descriptions.Count(d => d.Contains(" in New York ")) / (double)descriptions.Count(d => d.Contains(" in São Paulo ")), 0.6, 1.5);
        }

        [Fact]
        public void EnteringTheSpacePortSendsTheFirstPilotOutWithAPhraseOnceADay()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            Vector3 second = Pilots[1].transform.position;
            game.WalkTo(Scenes.SpacePortGateX + 1);
            game.Wait(3);
            Assert.Equal(Scenes.PilotBoardX, Pilots[0].transform.position.x, 0);
            Assert.NotEqual("", Obj("Pilot 1").transform.GetComponentInChildren<TMPro.TextMeshPro>().text);
            // Each of a personality's sixteen phrases as likely as another
            Assert.All(Enumerable.Range(0, 320).Select(_ => PhrasesGenerator.Instance.ReturnPhraseBasedOnPersonality("happy")).GroupBy(p => p), p => Assert.InRange(p.Count(), 1, 39));

            game.WalkTo(Scenes.PlayerX);
            game.WalkTo(Scenes.SpacePortGateX + 1);
            game.Wait(3);
            Assert.Equal(second, Pilots[1].transform.position);
        }

        [Fact]
        public void TheScrapShopSellsAScrapForItsCostAndRefusesWithoutCredits()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            ResourcesManager resources = ResourcesManager.Instance;
            game.WalkTo(Scenes.ScrapShopX);
            game.Press(KeyCode.E, KeyCode.Return);
            Assert.Equal((19, 13), (resources.credits, resources.scrap1));
            Assert.Equal(("19", "13"), (Text("Credits"), Text("metal beam")));

            resources.credits = 1;
            game.Press(KeyCode.D, KeyCode.D, KeyCode.Return);        // a nano ship costs 2
            Assert.Equal((1, 12), (resources.credits, resources.scrap3));
            Assert.Equal("cantSound", Sounds("Menu SFX").Last().name);
        }

        [Fact]
        public void ThePartsVendorSellsForTheMultiplierSquaredRaisesItAndMakesThePartCraftable()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            CardPartsSelector vendor = CardPartsSelector.Instance;
            Object.Instantiate(vendor.gameObject).SetActive(true);   // a second vendor goes at once
            int sounds = Sounds("Menu SFX").Count;
            game.WalkTo(Scenes.PartsVendorX);
            game.Press(KeyCode.E);
            Assert.Single(Sounds("Menu SFX").Skip(sounds), c => c.name == "menuSelectorSelect");
            InventoryItem bought = vendor._selectedPartsToShow[0];
            game.Press(KeyCode.Return);

            Assert.Equal((16, 3), (ResourcesManager.Instance.credits, vendor._priceMultiplier));
            Assert.Equal("9", Text("Card Cost"));
            InventorySelector craft = InventorySelector.Instance;
            Assert.Contains(bought, craft._availableInventoryItemsBody.Concat(craft._availableInventoryItemsTurbos).Concat(craft._availableInventoryItemsGuns));

            ResourcesManager.Instance.credits = 8;
            game.Press(KeyCode.Return);
            Assert.Equal((8, 3), (ResourcesManager.Instance.credits, vendor._priceMultiplier));
        }

        [Fact]
        public void CraftingSpendsTheScrapsAndPutsThePartInHandAndIsRefusedWithoutThem()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            Object.Instantiate(InventorySelector.Instance.gameObject).SetActive(true);   // a second craft table goes at once
            int sounds = Sounds("Menu SFX").Count;
            game.Craft(0);
            Assert.Single(Sounds("Menu SFX").Skip(sounds), c => c.name == "menuSelectorSelect");
            ShipPartsScript part = One<ShipPartsScript>();
            Assert.Equal("Light Hull", part.GetPartName());
            Assert.Equal(One<PlayerActions>().transform, part.transform.parent);
            Assert.Equal((11, 11, 12), (ResourcesManager.Instance.scrap1, ResourcesManager.Instance.scrap2, ResourcesManager.Instance.scrap3));
            Assert.False(Obj("Craft Menu").activeSelf);

            ResourcesManager.Instance.scrap4 = 0;
            game.Craft(2);                                           // the gun needs a power capacitor
            Assert.Single(Object.FindObjectsOfType<ShipPartsScript>());
            Assert.True(Obj("Craft Menu").activeSelf);
            Assert.Equal("cantSound", Sounds("Menu SFX").Last().name);
        }

        [Fact]
        public void TheShipTakesTheBodyFirstAndACompleteShipSendsItsPilotAndTheNextComes()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            game.WalkTo(Scenes.SpacePortGateX + 1);
            ShipScript ship = One<ShipScript>();
            game.Craft(1);
            game.GiveToShip();
            Assert.Equal(One<PlayerActions>().transform, One<ShipPartsScript>().transform.parent);
            Assert.Equal(0, ship._turbo.transform.childCount);

            for (int tab = 0; tab < 3; tab++)
            {
                game.Craft(tab);
                game.GiveToShip();
            }
            Assert.Equal(1, ship._guns.transform.childCount);
            game.Wait(2);
            Assert.True(ship._tookOff);
            Assert.Contains("shipPrepare", Sounds("Other SFX").Select(c => c.name));
            Assert.Same(Pilots[1], PilotStats.Instance.GetCurrentPilot());
            Assert.Equal(Pilots[1]._pilotName, Text("Pilot Name"));

            game.Wait(3);
            Assert.False(ship._tookOff);
            Assert.Equal(0, ship._base.transform.childCount);
            Assert.Equal(Scenes.PilotBoardX, Pilots[1].transform.position.x, 0);
        }

        [Fact]
        public void TheDayEndsWithTheOddsTheAftermathTheResultsNewPilotsASaveAndQStartsANewDay()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            List<string> names = Pilots.Select(p => p._pilotName).ToList();
            int credits = ResourcesManager.Instance.credits;
            game.PlayDay(-20, 0.6f);
            game.Press(KeyCode.Return);                             // still fading in: not taken
            game.Wait(1.4f);

            Assert.True(Obj("Odds Menu").activeSelf);
            Assert.False(GeneralManager.Instance._canvas.activeSelf);
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(names[i], Text("Odds Pilot Name"));
                game.Press(KeyCode.Return);
            }
            Assert.False(Obj("Odds Menu").activeSelf);
            Assert.True(Obj("Aftermath Menu").activeSelf);
            Transform lastStatus = Obj("Aftermath Pilot 4").transform;
            List<GameObject> shown = Enumerable.Range(0, lastStatus.childCount).Select(i => lastStatus.GetChild(i).gameObject).ToList();
            Assert.Equal(names[3], shown.Single(o => o.name == "Name").GetComponent<TMPro.TextMeshPro>().text);
            Assert.True(shown.Single(o => o.name == "Dead").activeSelf);
            Assert.Equal((0, 1), (MissionsManager.Instance._currentWins, MissionsManager.Instance._currentLosses));
            Assert.Equal(credits + 5, ResourcesManager.Instance.credits);
            // Four ships took one scrap of each kind; the last ship's parts gave theirs back; the dead bring none
            Assert.Equal(new[] { "9", "9", "9", "9" }, new[] { "metal beam", "metal plate", "nano ship", "power capacitor" }.Select(Text));

            game.Wait(0.5f);
            Assert.True(File.Exists(Path.Combine(game.saves, "Data0.text")));
            Assert.Empty(Pilots.Select(p => p._pilotName).Intersect(names));
            Assert.Equal(Pilots[0]._pilotName, Text("Pilot Name"));

            game.Press(KeyCode.Q);
            Assert.False(Obj("Aftermath Menu").activeSelf);
            Assert.False(GeneralManager.Instance._allPilotsGone);
            Assert.Equal("0", Text("Ship Weight"));
            Assert.All(Listeners(typeof(PauseMenu), "onMainMenuCalled").Concat(Listeners(typeof(MissionsManager), "onEndGameCalled")), l => Assert.True(l != null));
            game.WalkTo(Scenes.PlayerX);
            game.WalkTo(Scenes.SpacePortGateX + 1);
            game.Wait(3);
            Assert.Equal(Scenes.PilotBoardX, Pilots[0].transform.position.x, 0);
        }

        [Fact]
        public void EnoughWinsStartTheNextMissionAndTheLastLeadsToTheFinalSceneThenTheMainMenu()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            game.PlayDay(20);
            game.EndDay();
            Assert.Equal(1, MissionsManager.Instance._currentWins);
            // Survivors bring scraps of the two rarer kinds too, so some bring three kinds or four
            Assert.Contains(Object.FindObjectsOfType<TMPro.TextMeshPro>(true).Where(t => t.name.EndsWith(" Added")).GroupBy(t => t.transform.parent),
                status => status.Count(t => t.text != "+0") >= 3);
            Assert.Equal("win bulb", SpriteName("Bulb 1"));

            game.PlayDay(20);
            Assert.Equal("LAST STAND", Text("Mission Name"));
            Assert.Equal(-2, EnemyManager.Instance._difficulty);
            Assert.Equal(2, EnemyManager.Instance._currentTraits.Count);
            Assert.Equal(EnemyManager.Instance._currentTraits[1]._traitDescription, Text("Enemy Trait 2"));
            Assert.True(Obj("Enemy Trait 2").activeSelf);
            game.EndDay();

            List<string> names = Pilots.Select(p => p._pilotName).ToList();
            game.PlayDay(20);
            Assert.NotNull(FinalSceneScript.Instance);
            Assert.Equal(names, Object.FindObjectsOfType<TMPro.TextMeshPro>().Where(t => t.name == "Name").Select(t => t.text));
            Assert.All(Object.FindObjectsOfType<TMPro.TextMeshPro>().Where(t => t.name == "Fate"), t => Assert.NotEqual("", t.text));
            Assert.Equal("endingMusic", SoundManager.Instance._musicSource.clip.name);

            game.Wait(5);
            Assert.Single(Object.FindObjectsOfType<MenuManager>());
        }

        [Fact]
        public void EnoughLossesShowTheGameOverScreenAndReturnGoesToTheMainMenu()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            game.PlayDay(-20);
            game.EndDay();
            game.PlayDay(-20);
            Assert.True(Obj("Game Over").activeSelf);
            Assert.Equal(0, Time.timeScale);

            game.Press(KeyCode.Return);
            game.Wait(0.1f);
            Assert.Single(Object.FindObjectsOfType<MenuManager>());
            Assert.Equal(1, Time.timeScale);
        }

        [Fact]
        public void PauseResumesSavesOpensOptionsAndGoesToTheMainMenu()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            game.Press(KeyCode.Escape);
            Assert.True(Obj("Pause Menu").activeSelf);
            Assert.Equal(0, Time.timeScale);
            Assert.False(SoundManager.Instance._musicSource.isPlaying);
            game.Hold(KeyCode.D, 0.5f);
            Assert.Equal(Scenes.PlayerX, PlayerX);

            game.Press(KeyCode.Escape);
            game.Wait(0.1f);
            Assert.False(Obj("Pause Menu").activeSelf);
            Assert.Equal(1, Time.timeScale);
            Assert.True(SoundManager.Instance._musicSource.isPlaying);

            game.Press(KeyCode.Escape, KeyCode.S, KeyCode.Return);
            Assert.True(File.Exists(Path.Combine(game.saves, "Data0.text")));
            Assert.True(Obj("Game Saved").activeSelf);
            Assert.False(Obj("Pause Menu").activeSelf);

            game.Press(KeyCode.Escape, KeyCode.S, KeyCode.Return, KeyCode.Return);
            Assert.True(Obj("Pause Options").activeSelf);
            Assert.Equal("Off", Text("Music Data"));
            game.Press(KeyCode.W, KeyCode.Return, KeyCode.W, KeyCode.Return);
            game.Wait(0.1f);
            Assert.Single(Object.FindObjectsOfType<MenuManager>());
            Assert.Empty(Listeners(typeof(PauseMenu), "onMainMenuCalled"));
            Assert.Empty(Listeners(typeof(MissionsManager), "onEndGameCalled"));
        }

        [Fact]
        public void ALoadedSlotComesBackAsSaved()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            game.WalkTo(Scenes.ScrapShopX);
            game.Press(KeyCode.E, KeyCode.Return, KeyCode.Q);
            game.WalkTo(Scenes.PartsVendorX);
            game.Press(KeyCode.E, KeyCode.Return, KeyCode.Return, KeyCode.Q);
            game.PlayDay(20);
            game.EndDay();
            MissionsManager.Instance._currentMissionIndex = 1;
            MissionsManager.Instance._currentMission = MissionsManager.Instance._availableMissions[1];
            EnemyManager.Instance._difficulty = -2;
            EnemyManager.Instance.RandomizeEnemyTraits();
            string saved = Snapshot();
            Assert.Contains("\"Sold Out\"", saved);
            game.Press(KeyCode.Escape, KeyCode.S, KeyCode.Return, KeyCode.Escape, KeyCode.S, KeyCode.S, KeyCode.Return);
            game.Wait(0.1f);

            game.NewGame(load: true);
            game.Wait(0.1f);
            Assert.Equal(saved, Snapshot());
            Assert.Equal(-2, EnemyManager.Instance._difficulty);
            Assert.Equal(ResourcesManager.Instance.credits.ToString(), Text("Credits"));
            Assert.Equal("LAST STAND", Text("Mission Name"));
        }

        // Everything a save holds, read back from the game's objects; the craft table's parts and each pilot's traits as sets.
        private static string Snapshot()
        {
            Save save = (Save)Call(SaverLoader.Instance, "CreateSaveGameObject");
            foreach (List<string> parts in new[] { save.availableInventoryItemsBody, save.availableInventoryItemsTurbos, save.availableInventoryItemsGuns }) parts.Sort();
            save.pilots.ForEach(p => p._pilotTraitsNames.Sort());
            return JsonSerializer.Serialize(save, new JsonSerializerOptions { IncludeFields = true });
        }

        [Fact]
        public void ThePilotBoardAndTheMissionBoardOpenAtTheirStationsAndCloseWithQ()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            game.WalkTo(Scenes.MissionBoardX);
            game.Press(KeyCode.E);
            Assert.True(Obj("Mission Board").activeSelf);
            Assert.Equal("FIRST CONTACT", Text("Mission Name"));
            game.Press(KeyCode.Q);
            Assert.False(Obj("Mission Board").activeSelf);

            game.WalkTo(Scenes.PilotBoardX);
            game.Press(KeyCode.E);
            Assert.True(Obj("Pilot Menu").activeSelf);
            game.Hold(KeyCode.A, 0.5f);
            Assert.Equal(Scenes.PilotBoardX, PlayerX, 1);
            game.Press(KeyCode.Q);
            Assert.False(Obj("Pilot Menu").activeSelf);
        }

        [Fact]
        public void PlanetsAndStarsDriftAndComeBackAndTheCameraFollowsThePlayer()
        {
            using Game game = new Game();
            game.Wait(0.1f);
            Transform planet = One<PlanetManager>()._planets[0].transform, star = One<PlanetManager>()._stars[0];
            float planetX = planet.localPosition.x;
            game.Wait(0.5f);
            Assert.True(planet.localPosition.x < planetX);
            Assert.True(star.localPosition.x > 8);
            planet.localPosition = new Vector3(-1.39f, 0, 0);
            game.Wait(0.1f);
            Assert.Equal(10.5f, planet.localPosition.x, 0);

            game.StartInSpacePort();
            game.WalkTo(Scenes.PartsVendorX);
            Assert.Equal(PlayerX, Obj("Camera").transform.position.x);
        }
    }
}
