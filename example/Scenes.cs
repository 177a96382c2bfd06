/*
 * Builds the four game scenes in code: Register maps scene indices 0 to 3 to builder methods that
 * create named objects, add the game's components and fill their fields. The strings passed to
 * With are field names of the component, as the reflected field names handed to it for the pilot
 * appearances show, so each key must match a field exactly. Helpers make button groups, ship-part
 * prefabs, inventory items and inactive filler rows. SpacePort defines its assets first, then
 * wires managers, stations, pilots and the player to those same objects. The x constants place the
 * stations along the floor the player walks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using static Spaceport.Example.Placeholders;

namespace Spaceport.Example
{
    // The four scenes as the Unity scenes hold them: the game's components on named objects, with their
    // serialized fields set, and the fewest placeholder assets that let every job run.
    public static class Scenes
    {
        // Where the stations stand along the spaceport floor (x, in units; the player walks 4 a second).
        public const float MissionBoardX = -8, ScrapShopX = -6, PartsVendorX = -4, CraftTableX = -2, PlayerX = 0,
            SpacePortGateX = 2, PilotBoardX = 4, ShipX = 7;

        /// <summary>
        /// These indices are the ones the game loads; Program starts with index 0.
        /// </summary>
        public static void Register()
        {
            SceneManager.RegisterScene(0, MainMenu);
            SceneManager.RegisterScene(1, CharacterCreationScene);
            SceneManager.RegisterScene(2, SpacePort);
            SceneManager.RegisterScene(3, FinalScene);
        }

        private static void MainMenu()
        {
            GameObject sound = Obj("SoundManager");
            SoundManager soundManager = sound.Add<SoundManager>();
            // GetFields() with no flags returns only public fields, so only public AudioClip
            // fields get a clip; each clip is named after its field without leading underscores,
            // e.g. a field named _jump gives a clip printed as "sound jump".
            foreach (FieldInfo field in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
                field.SetValue(soundManager, new AudioClip { name = field.Name.TrimStart('_') });
            // Three separate sources under the SoundManager object, each an AudioSource whose
            // played list Program reports.
            soundManager._musicSource = Obj("Music", parent: sound.transform).Add<AudioSource>();
            soundManager._menuSFXSource = Obj("Menu SFX", parent: sound.transform).Add<AudioSource>();
            soundManager._otherSFXSource = Obj("Other SFX", parent: sound.transform).Add<AudioSource>();

            Obj("SaverLoader").Add<SaverLoader>();

            GameObject fade = Obj("Fade");
            Animator fadeAnimator = fade.Add<Animator>();
            // Both fade clips last one second and fire InformFadeEnd at their end.
            fadeAnimator.AddClip("fade out", Clip(1, (1, "InformFadeEnd")));
            fadeAnimator.AddClip("fade out2", Clip(1, (1, "InformFadeEnd")));
            fade.Add<FadeManager>();

            Transform space = Obj("Space").transform;
            // Stars are placed at x = 1 + 2i, giving 1, 3, 5 and 7, all at height 1 under Space.
            space.gameObject.Add<PlanetManager>()
                .With("_planets", Many(3, i => Sprite("Planet " + i, space).gameObject))
                .With("_stars", Many(4, i => Obj("Star " + i, 1 + 2 * i, 1, space).transform))
                .With("_planetSprites", L(Art("planet ringed"), Art("planet rocky")))
                .With("_starSpeed", 1f);

            GameObject menu = Obj("MainMenu");
            // Each label is a text child of its group, so its text prints whenever the group
            // becomes visible.
            GameObject mainButtons = Buttons("Main Buttons", menu, "New Game", "Load Game", "Options", "Exit");
            GameObject slotButtons = Buttons("Slot Buttons", menu, "Slot 1", "Slot 2", "Slot 3", "Go Back");
            GameObject confirmButtons = Buttons("Confirm Buttons", menu, "Accept", "Go Back");
            GameObject optionButtons = Buttons("Option Buttons", menu, "Music", "Sound", "Screen", "Go Back");
            // Four selector rows, (0,0) down to (0,-3), one for each button in the largest group;
            // the slot and option data texts are children of their button groups, so they show and
            // hide with them.
            menu.Add<MenuManager>()
                .With("_mainMenuButtons", mainButtons).With("_slotsMenuButtons", slotButtons)
                .With("_confirmMenuButtons", confirmButtons).With("_optionsMenuButtons", optionButtons)
                .With("_selector", Obj("Selector", parent: menu.transform))
                .With("_selectorPositions", Many(4, i => new Vector3(0, -i)))
                .With("_slotsData", Many(3, i => Text("Slot Data " + (i + 1), slotButtons.transform)))
                .With("_optionsData", L(Text("Music Data", optionButtons.transform, "On"),
                    Text("Sound Data", optionButtons.transform, "On"), Text("Screen Data", optionButtons.transform, "Fullscreen")));
            // Only the main buttons start visible; the other groups are hidden after MenuManager
            // already holds references to them.
            slotButtons.SetActive(false);
            confirmButtons.SetActive(false);
            optionButtons.SetActive(false);
        }

        /// <summary>
        /// Each child text gets its label as both object name and text; the group is returned so a
        /// menu can hold it.
        /// </summary>
        private static GameObject Buttons(string name, GameObject parent, params string[] labels)
        {
            GameObject buttons = Obj(name, parent: parent.transform);
            foreach (string label in labels) Text(label, buttons.transform, label);
            return buttons;
        }

        // The choices of character creation, which the player wears in the spaceport.
        private static List<Sprite> Heads => Many(3, i => Art("head " + (i + 1)));
        /// <summary>
        /// These are properties, so every read evaluates the expression again and calls Art anew;
        /// the creation scene and the player's AppearanceInfo each read their own lists.
        /// </summary>
        private static List<Sprite> Hairs => Many(3, i => Art("hair " + (i + 1)));
        private static List<Sprite> Beards => L(Art("beard 1"), Art("beard 2"), Art("no beard"));
        private static List<Color> HairColors => L(new Color(0.1f, 0.1f, 0.1f), new Color(0.9f, 0.8f, 0.3f), new Color(0.7f, 0.2f, 0.1f));

        /// <summary>
        /// Everything sits under one CharacterCreation object; the gender sprite starts on the male
        /// art, and the selector has five rows from (0,0) down to (0,-4).
        /// </summary>
        private static void CharacterCreationScene()
        {
            GameObject creation = Obj("CharacterCreation");
            Transform t = creation.transform;
            creation.Add<CharacterCreation>()
                .With("_availableHeads", Heads).With("_availableHairs", Hairs).With("_availableBeards", Beards).With("_availableColors", HairColors)
                .With("_head", Sprite("Head", t)).With("_hair", Sprite("Hair", t)).With("_beard", Sprite("Beard", t))
                .With("_gender", Sprite("Gender", t, Art("male"))).With("_buttonGender", Sprite("Gender Button", t))
                .With("_buttonBeard", Sprite("Beard Button", t))
                .With("_maleColor", new Color(0.3f, 0.5f, 1)).With("_femaleColor", new Color(1, 0.4f, 0.7f))
                .With("_noBeardButtonColor", new Color(0.5f, 0.5f, 0.5f)).With("_beardButtonColor", new Color(1, 1, 1))
                .With("maleGender", Art("male")).With("femaleGender", Art("female"))
                .With("_selector", Obj("Selector", parent: t)).With("_selectorPositions", Many(5, i => new Vector3(0, -i)));
        }

        /// <summary>
        /// The description carries a sign, e.g. ("Speed Demon", Speed, 2) gives "Speed Demon: +2
        /// Speed" and ("Lucky Aliens", Luck, -1) gives "Lucky Aliens: -1 Luck"; a value of 0 gives
        /// "+0".
        /// </summary>
        private static Trait Trait(string name, Attribute attribute, int value, bool higherValue, bool good) => new Trait
        {
            name = name,
            _traitDescription = name + ": " + (value >= 0 ? "+" : "") + value + " " + attribute,
            _traitImage = Art("trait " + name),
            _attributeToChange = new AttributesToChange { _attributeToChange = attribute, _attributeValue = value, _higherValue = higherValue, _goodTrait = good },
        };

        /// <summary>
        /// The arguments run weight, speed, damage, accuracy; the prefab exists before its
        /// InventoryItem, so the item's object to spawn is the prefab itself. The scraps are listed
        /// in the order given and may repeat, as the Heavy Hull lists MetalBeam twice.
        /// </summary>
        private static GameObject Part(string name, ShipPart type, int weight, int speed, int damage, int accuracy, List<Sprite> madeBy, params Scraps[] scraps)
        {
            GameObject prefab = Engine.CreatePrefab(name);
            prefab.Add<SpriteRenderer>().sprite = Art(name);
            prefab.Add<Rigidbody2D>();
            prefab.Add<ShipPartsScript>()
                .With("_partName", name).With("_partType", type).With("_partWeight", weight)
                .With("_speed", speed).With("_damage", damage).With("_accuracy", accuracy)
                .With("_madeBy", madeBy).With("_scrapsNeeded", L(scraps))
                .With("_inventoryRepresentation", new InventoryItem { _spriteToShow = Art(name + " icon"), _objectToSpawn = prefab })
                ._offset = new Vector3(0.5f, 0.3f, 0);
            return prefab;
        }

        /// <summary>
        /// Returns the very InventoryItem object created in Part, so the craft table and the vendor
        /// hold the same item object for a given part.
        /// </summary>
        private static InventoryItem Item(GameObject part) => part.GetComponent<ShipPartsScript>()._inventoryRepresentation;

        /// <summary>
        /// Filler objects are created inactive and numbered from 1, e.g. "Ship Speed 1" to "Ship
        /// Speed 12".
        /// </summary>
        private static List<GameObject> Fillers(string name, int count, Transform parent) => Many(count, i => Obj(name + " " + (i + 1), parent: parent, active: false));

        private static void SpacePort()
        {
            // ASSETS
            Country brazil = new Country { name = "Brazil", _countryName = "Brazil", _countryRegion = Region.Brazil, _countryFlag = Art("flag brazil") };
            // Each country's flag sprite doubles as the part's made-by marker, so parts refer to
            // countries through these same flag objects.
            Country japan = new Country { name = "Japan", _countryName = "Japan", _countryRegion = Region.Japan, _countryFlag = Art("flag japan") };
            Country germany = new Country { name = "Germany", _countryName = "Germany", _countryRegion = Region.Germanic, _countryFlag = Art("flag germany") };
            // First Contact uses 2 and 2 for its win and loss counts at difficulty 1; Last Stand
            // uses 1 and 1 at difficulty -2.
            Mission firstContact = new Mission
            {
                name = "First Contact", _missionName = "FIRST CONTACT", _missionDescription = "Hold the orbit against the first wave.",
                _missionSplashArt = Art("splash first contact"), _winsNeededToSucceed = 2, _loosesNeededToFail = 2, _difficultyLevel = 1,
            };
            Mission lastStand = new Mission
            {
                name = "Last Stand", _missionName = "LAST STAND", _missionDescription = "Break the mothership's escort.",
                _missionSplashArt = Art("splash last stand"), _winsNeededToSucceed = 1, _loosesNeededToFail = 1, _difficultyLevel = -2,
            };
            List<Sprite> allFlags = L(brazil._countryFlag, japan._countryFlag, germany._countryFlag);
            // Light Hull has weight 3, speed 2, damage 1 and accuracy 1, and is made by Brazil
            // alone; the Heavy Hull lists all three flags.
            GameObject lightHull = Part("Light Hull", ShipPart.Body, 3, 2, 1, 1, L(brazil._countryFlag), Scraps.MetalBeam, Scraps.MetalPlate);
            GameObject scoutHull = Part("Scout Hull", ShipPart.Body, 2, 3, 1, 2, L(japan._countryFlag), Scraps.MetalBeam, Scraps.NanoShip);
            GameObject heavyHull = Part("Heavy Hull", ShipPart.Body, 5, 4, 4, 4, allFlags, Scraps.MetalBeam, Scraps.MetalBeam, Scraps.MetalPlate, Scraps.NanoShip);
            GameObject ionTurbo = Part("Ion Turbo", ShipPart.Turbo, 2, 2, 0, 1, L(germany._countryFlag), Scraps.NanoShip);
            GameObject plasmaTurbo = Part("Plasma Turbo", ShipPart.Turbo, 3, 4, 2, 2, L(japan._countryFlag, germany._countryFlag), Scraps.NanoShip, Scraps.PowerCapacitor);
            GameObject pulseGun = Part("Pulse Gun", ShipPart.Gun, 2, 0, 2, 2, L(brazil._countryFlag), Scraps.PowerCapacitor);
            GameObject railGun = Part("Rail Gun", ShipPart.Gun, 3, 1, 4, 4, L(germany._countryFlag), Scraps.PowerCapacitor, Scraps.MetalPlate, Scraps.MetalBeam);
            // A prefab with no components, used only as the vendor's sold-out item.
            GameObject soldOut = Engine.CreatePrefab("Sold Out");
            // The index order here matches scrapNames and the (Scraps)i casts in the scrap shop;
            // reordering one list alone mispairs sprite, name and type.
            List<Sprite> scrapSprites = L(Art("metal beam"), Art("metal plate"), Art("nano ship"), Art("power capacitor"));

            // MANAGERS
            GameObject general = Obj("GeneralManager");
            GameObject canvas = Obj("HUD");
            // Starts hidden under the HUD and goes to GeneralManager as its save signal.
            GameObject saved = Obj("Game Saved", parent: canvas.transform, active: false);
            Text("Game Saved Text", saved.transform, "GAME SAVED");
            // The game starts with 20 credits and 12 of each scrap; each scrap text is named after
            // its sprite, so the four counts print under the HUD.
            Obj("ResourcesManager").Add<ResourcesManager>()
                .With("credits", 20).With("scrap1", 12).With("scrap2", 12).With("scrap3", 12).With("scrap4", 12)
                .With("_creditsText", Text("Credits", canvas.transform))
                .With("_scrapsTexts", Many(4, i => Text(scrapSprites[i].name, canvas.transform)))
                .With("_scrapsSprites", scrapSprites);
            Obj("CharacterNameData").Add<CharacterNameData>();
            Obj("DescriptionGenerator").Add<DescriptionGenerator>();
            Obj("PhrasesGenerator").Add<PhrasesGenerator>();
            Obj("WarManager").Add<WarManager>();

            // MISSION BOARD, shown by the player
            GameObject board = Obj("Mission Board", active: false);
            // The board starts hidden; the enemy trait texts and images are its children, so they
            // print only while it shows.
            Transform b = board.transform;
            board.Add<MissionMenu>();
            // All three enemy traits carry negative values.
            Obj("EnemyManager").Add<EnemyManager>()
                .With("_possibleTraits", L(Trait("Fast Interceptors", Attribute.Speed, -2, false, false),
                    Trait("Armored Cruisers", Attribute.Damage, -2, false, false), Trait("Lucky Aliens", Attribute.Luck, -1, false, false)))
                .With("_traitsText", Many(2, i => Text("Enemy Trait " + (i + 1), b).gameObject))
                .With("_traitsImages", Many(2, i => Sprite("Enemy Trait Image " + (i + 1), b)));

            // GAME OVER, and the pause menu it calls
            GameObject pause = Obj("Pause Menu", active: false);
            GameObject pauseOptions = Buttons("Pause Options", pause, "Music", "Sound", "Screen", "Go Back");
            pause.Add<PauseMenu>()
                .With("_mainMenuButtons", Buttons("Pause Buttons", pause, "Resume", "Save", "Options", "Main Menu"))
                .With("_optionsMenuButtons", pauseOptions)
                .With("_optionsData", Many(3, i => Text(new[] { "Music", "Sound", "Screen" }[i] + " Data", pauseOptions.transform)))
                .With("_selector", Obj("Pause Selector", parent: pause.transform)).With("_selectorPositions", Many(4, i => new Vector3(0, -i)));
            pauseOptions.SetActive(false);
            GameObject gameOver = Obj("Game Over", active: false);
            // The game-over screen starts hidden and holds the pause menu and its two texts.
            gameOver.Add<GameOverScript>().With("_pauseMenu", pause)
                .With("_words", L(Text("Game Over Title", gameOver.transform, "GAME OVER"), Text("Game Over Hint", gameOver.transform, "PRESS RETURN")));

            // The current mission is also the first available one; the three bulbs start on the
            // neutral art, the same sprite object passed as _neutralBulb.
            Obj("MissionsManager").Add<MissionsManager>()
                .With("_currentMission", firstContact).With("_availableMissions", L(firstContact, lastStand))
                .With("_missionNameText", Text("Mission Name", b)).With("_missionDescriptionText", Text("Mission Description", b))
                .With("_winConditionsText", Text("Win Conditions", b)).With("_loseConditionsText", Text("Lose Conditions", b))
                .With("_missionSplashArt", Sprite("Splash Art", b))
                .With("_resultsCount", Many(3, i => Sprite("Bulb " + (i + 1), b, Art("neutral bulb"))))
                .With("_winBulb", Art("win bulb")).With("_lostBulb", Art("lost bulb")).With("_neutralBulb", Art("neutral bulb"))
                ._gameOverObject = gameOver;

            // PILOTS
            PilotGenerator generator = Obj("PilotGenerator").Add<PilotGenerator>();
            // Each key is a PilotGenerator field name; the loop below sets these 16 fields, and
            // _allTraits later gets the same 16 Trait objects.
            Dictionary<string, Trait> traits = new Dictionary<string, Trait>
            {
                ["_goodHighSpeed"] = Trait("Speed Demon", Attribute.Speed, 2, true, true),
                ["_badHighSpeed"] = Trait("Motion Sick", Attribute.Speed, -2, true, false),
                ["_goodSlowSpeed"] = Trait("Patient", Attribute.Speed, 2, false, true),
                ["_badSlowSpeed"] = Trait("Restless", Attribute.Speed, -2, false, false),
                ["_goodHighDamage"] = Trait("Heavy Hitter", Attribute.Damage, 2, true, true),
                ["_badLowDamage"] = Trait("Soft Touch", Attribute.Damage, -2, false, false),
                ["_goodHighAccuracy"] = Trait("Sharpshooter", Attribute.Accuracy, 2, true, true),
                ["_badLowAccuracy"] = Trait("Shaky Hands", Attribute.Accuracy, -2, false, false),
                ["_goodHighWeight"] = Trait("Tank Lover", Attribute.Weight, 2, true, true),
                ["_badHighWeight"] = Trait("Claustrophobic", Attribute.Weight, -2, true, false),
                ["_goodLowWeight"] = Trait("Featherweight", Attribute.Weight, 2, false, true),
                ["_badLowWeight"] = Trait("Needs Armor", Attribute.Weight, -2, false, false),
                ["_lucky"] = Trait("Lucky", Attribute.Luck, 2, true, true),
                ["_unlucky"] = Trait("Unlucky", Attribute.Luck, -2, true, false),
                ["_scrapsCollector"] = Trait("Scraps Collector", Attribute.Scraps, 0, true, true),
                ["_nullTrait"] = Trait("No Trait", Attribute.Scraps, 0, true, true),
            };
            foreach (KeyValuePair<string, Trait> trait in traits) generator.With(trait.Key, trait.Value);
            List<Sprite> appearances = new List<Sprite>();
            // Reflection picks the private List<Sprite> fields whose names start with _male or
            // _female; the type test keeps List<Hairstyle> fields such as _maleHair out despite
            // their names.
            foreach (FieldInfo field in typeof(PilotGenerator).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(List<Sprite>) && (f.Name.StartsWith("_male") || f.Name.StartsWith("_female"))))
            {
                appearances.Add(Art(field.Name.TrimStart('_')));
                // Last() is the sprite just added, so each field's one-item list and
                // _allAppearances share that sprite.
                generator.With(field.Name, L(appearances.Last()));
            }
            // The five small heads go both to _headSmall and to the end of _allAppearances.
            List<Sprite> smallHeads = Many(5, i => Art("small head " + (i + 1)));
            appearances.AddRange(smallHeads);
            // An undrawn style has null sprites; only "No Beard" uses it.
            Hairstyle Style(string name, bool drawn = true) => new Hairstyle { name = name, _hairstyle = drawn ? Art(name) : null, _smallHairstyle = drawn ? Art(name + " small") : null };
            List<Hairstyle> maleHair = L(Style("Crew Cut"), Style("Mohawk")), afro = L(Style("Afro")), beards = L(Style("No Beard", false), Style("Full Beard"));
            List<Hairstyle> femaleHair = L(Style("Bob"), Style("Ponytail")), helmets = L(Style("Helmet"));
            // _allHairstylesAndBeards concatenates 2 + 1 + 2 + 2 + 1 = 8 of the same Hairstyle
            // objects held by the separate lists.
            generator.With("_countriesAvailable", L(brazil, japan, germany)).With("_allTraits", traits.Values.ToList())
                .With("_clothes", Art("clothes"))
                .With("_clothesColors", L(new Color(0.2f, 0.4f, 0.2f), new Color(0.3f, 0.3f, 0.6f)))
                .With("_hairColors", L(new Color(0.1f, 0.1f, 0.1f), new Color(0.9f, 0.8f, 0.3f))).With("_hairColorsDark", L(new Color(0.1f, 0.05f, 0)))
                .With("_headSmall", smallHeads).With("_allAppearances", appearances)
                .With("_maleHair", maleHair).With("_maleHairAfro", afro).With("_maleBeard", beards).With("_femaleHair", femaleHair).With("_helmets", helmets)
                .With("_allHairstylesAndBeards", maleHair.Concat(afro).Concat(beards).Concat(femaleHair).Concat(helmets).ToList());

            // The stopper sits at x 5 (one past the pilot board) and the ship base at x 8 (one
            // past the ship), both at the pilots' height of -3; PilotStats later takes the
            // stopper's BoxCollider2D.
            GameObject stopper = Zone("Pilot Stopper", "PilotStopper", PilotBoardX + 1, -3);
            Zone("Ship Base", "ShipBase", ShipX + 1, -3);
            List<GameObject> pilots = Many(4, i =>
            {
                // Pilots start in a row at x 0, -1.2, -2.4 and -3.6; since each has PilotMovement,
                // Program prints their x when they move.
                GameObject pilot = Obj("Pilot " + (i + 1), PlayerX - 1.2f * i, -3);
                Transform p = pilot.transform;
                pilot.Add<BoxCollider2D>();
                PilotCharacter character = pilot.Add<PilotCharacter>();
                character._clothesRenderer = Sprite("Clothes", p, Art("clothes"));
                character._headRenderer = Sprite("Head", p);
                character._hairRenderer = Sprite("Hair", p);
                character._beardRenderer = Sprite("Beard", p);
                // The Animator is added in the same step and handed straight to AnimationsScript.
                AnimationsScript anim = pilot.Add<AnimationsScript>().With("_animator", pilot.Add<Animator>());
                pilot.Add<PilotMovement>().With("_speed", 2f).With("_anim", anim).With("_phrase", Text("Phrase", p)).With("_charScript", character);
                return pilot;
            });
            // PilotStats gets the same four pilot objects that were just built.
            Obj("PilotStats").Add<PilotStats>().With("_pilotStopper", stopper.GetComponent<BoxCollider2D>()).With("_pilots", pilots);
            GameObject endGame = Obj("EndGameHolder");
            // These four PilotCharacters are separate children with no renderers set.
            endGame.Add<EndGameHolder>()._pilots = Many(4, i => Obj("Final Pilot " + (i + 1), parent: endGame.transform).Add<PilotCharacter>());

            // SHIP, whose fly clip brings it back after 3 seconds
            GameObject ship = Zone("Ship", "Ship", ShipX, 0);
            Transform s = ship.transform;
            // The flying sound event comes at 0.5 seconds; ResetShip and CheckIfAllPilotsAreGone
            // are both set at the clip's 3-second end.
            ship.Add<Animator>().AddClip("fly", Clip(3, (0.5f, "CallForFlyingSound"), (3, "ResetShip"), (3, "CheckIfAllPilotsAreGone")));
            GameObject particles = Obj("Part Particles", parent: s);
            particles.Add<ParticleSystem>();
            // Each stat bar has 12 inactive fillers; the weight colors go green, yellow and red
            // from light to heavy.
            ship.Add<ShipScript>()
                .With("_base", Sprite("Body Slot", s).gameObject).With("_turbo", Sprite("Turbo Slot", s).gameObject).With("_guns", Sprite("Gun Slot", s).gameObject)
                .With("_speedFillers", Fillers("Ship Speed", 12, s)).With("_damageFillers", Fillers("Ship Damage", 12, s))
                .With("_accuracyFillers", Fillers("Ship Accuracy", 12, s))
                .With("_weightTextObject", Obj("Ship Weight", parent: s).Add<TextMeshProUGUI>())
                .With("_lightColor", new Color(0, 1, 0)).With("_mediumColor", new Color(1, 1, 0)).With("_heavyColor", new Color(1, 0, 0))
                .With("_particlePart", particles);

            // STATIONS, each a menu that needs its Awake/Start before it is first opened
            Zone("Craft Table", "CraftTable", CraftTableX, 0);
            // Neighboring stations from -8 to 4 are 2 units apart, so at the player's 4 units a
            // second, holding a move key for 0.5 seconds crosses one gap, and reaching the mission
            // board from 0 takes 2 seconds.
            Zone("Scrap Shop", "ScrapShop", ScrapShopX, 0);
            Zone("Parts Vendor", "PartsVendor", PartsVendorX, 0);
            Zone("Pilot Board", "PilotBoard", PilotBoardX, 0);
            Zone("Mission Board Stand", "MissionBoard", MissionBoardX, 0);
            Zone("Spaceport Gate", "SpacePort", SpacePortGateX, 0);

            // The station menus are created active, unlike the board; these six objects go to
            // GeneralManager's _menusToHide at the end.
            GameObject craft = Obj("Craft Menu");
            Transform c = craft.transform;
            // The craft table knows every part but starts with one of each kind available. Its six
            // slots form a 3-by-2 grid, with slot i at (i % 3, -(i / 3)), so slot 4 sits at (1,
            // -1).
            craft.Add<InventorySelector>()
                .With("_nullObject", Art("empty slot")).With("_blockedObject", Art("blocked slot"))
                .With("_inventoryItemsBody", L(Item(lightHull), Item(scoutHull), Item(heavyHull)))
                .With("_inventoryItemsTurbos", L(Item(ionTurbo), Item(plasmaTurbo))).With("_inventoryItemsGuns", L(Item(pulseGun), Item(railGun)))
                .With("_availableInventoryItemsBody", L(Item(lightHull))).With("_availableInventoryItemsTurbos", L(Item(ionTurbo)))
                .With("_availableInventoryItemsGuns", L(Item(pulseGun)))
                .With("_inventoryItems", Many(6, i => Sprite("Craft Slot " + (i + 1), c).gameObject))
                .With("_menuSprite", L(Art("bodies tab"), Art("turbos tab"), Art("guns tab"))).With("_menuSpriteRenderer", Sprite("Craft Tab", c))
                .With("_selectorPositions", Many(6, i => new Vector2(i % 3, -(i / 3)))).With("_selector", Obj("Craft Selector", parent: c))
                .With("_partName", Text("Craft Part Name", c)).With("_partWeight", Text("Craft Part Weight", c))
                .With("_madeBy", Many(3, i => Sprite("Craft Made By " + (i + 1), c)))
                .With("_speedFillers", Fillers("Craft Speed", 4, c)).With("_damageFillers", Fillers("Craft Damage", 4, c))
                .With("_accuracyFillers", Fillers("Craft Accuracy", 4, c))
                .With("_scrapsObjects", Many(4, i => Sprite("Craft Scrap " + (i + 1), c).gameObject));

            GameObject scrapShop = Obj("Scrap Shop Menu");
            Transform ss = scrapShop.transform;
            string[] scrapNames = { "Metal Beam", "Metal Plate", "Nano Ship", "Power Capacitor" };
            // Beams and plates cost 1 and the other two cost 2. The selector is a 2-by-2 grid, so
            // item 3 sits at (1, -1).
            scrapShop.Add<ScrapBuySelector>()
                .With("_availableScrapsToBuy", Many(4, i => new ScrapItem
                {
                    _spriteToShow = scrapSprites[i], _scrapType = (Scraps)i, _scrapName = scrapNames[i], _scrapCost = i < 2 ? 1 : 2,
                    _scrapNameTxt = Text(scrapNames[i] + " Name", ss), _scrapCostTxt = Text(scrapNames[i] + " Cost", ss),
                    _scrapSpriteRenderer = Sprite(scrapNames[i] + " Image", ss),
                }))
                .With("_selectorPositions", Many(4, i => new Vector2(i % 2, -(i / 2)))).With("_selector", Obj("Scrap Selector", parent: ss));

            GameObject vendor = Obj("Parts Vendor Menu");
            Transform v = vendor.transform;
            // Each of the three cards owns its own children; the vendor offers exactly the four
            // parts that the craft table does not start with, and its selector runs (0,0), (1,0),
            // (2,0).
            vendor.Add<CardPartsSelector>()
                .With("_downInfo", Obj("Vendor Info", parent: v)).With("_selector", Obj("Vendor Selector", parent: v))
                .With("_selectorPositions", Many(3, i => new Vector2(i, 0)))
                .With("_cards", Many(3, i =>
                {
                    Transform card = Obj("Card " + (i + 1), parent: v).transform;
                    return new CardItem
                    {
                        _spriteToShow = Sprite("Card Part", card), _classIcon = Sprite("Card Class", card),
                        _flagsToShow = Many(3, j => Sprite("Card Flag " + (j + 1), card)), _scrapsToShow = Many(4, j => Sprite("Card Scrap " + (j + 1), card)),
                        _partNameTxt = Text("Card Name", card), _partCostTxt = Text("Card Cost", card), _partWeightTxt = Text("Card Weight", card),
                        _speedFiller = Fillers("Card Speed", 4, card), _damageFiller = Fillers("Card Damage", 4, card), _accuracyFiller = Fillers("Card Accuracy", 4, card),
                    };
                }))
                .With("_availablePartsToShow", L(Item(scoutHull), Item(heavyHull), Item(plasmaTurbo), Item(railGun)))
                .With("_scrapsSprites", scrapSprites).With("_classSprites", L(Art("body class"), Art("turbo class"), Art("gun class")))
                .With("_dummyItem", new InventoryItem { _spriteToShow = Art("sold out"), _objectToSpawn = soldOut })
                ._priceMultiplier = 2;

            GameObject pilotMenu = Obj("Pilot Menu");
            Transform pm = pilotMenu.transform;
            // The clothes sprite starts on the clothes art; every other part starts empty.
            pilotMenu.Add<PilotMenu>()
                .With("_name", Text("Pilot Name", pm)).With("_description", Text("Pilot Description", pm)).With("_countryName", Text("Pilot Country", pm))
                .With("_flag", Sprite("Pilot Flag", pm)).With("_face", Sprite("Pilot Face", pm)).With("_eyes", Sprite("Pilot Eyes", pm))
                .With("_eyebrows", Sprite("Pilot Eyebrows", pm)).With("_mouth", Sprite("Pilot Mouth", pm)).With("_hair", Sprite("Pilot Hair", pm))
                .With("_beard", Sprite("Pilot Beard", pm)).With("_clothes", Sprite("Pilot Clothes", pm, Art("clothes")))
                .With("_traitsTexts", Many(3, i => Text("Pilot Trait " + (i + 1), pm)));

            GameObject odds = Obj("Odds Menu");
            Transform o = odds.transform;
            PilotsOdds pilotsOdds = odds.Add<PilotsOdds>();
            pilotsOdds._name = Text("Odds Pilot Name", o);
            pilotsOdds._countryName = Text("Odds Country", o);
            // Five texts fill _odds in this order: pilot odds, ship score, enemy score and the two
            // dice scores.
            pilotsOdds._odds = L(Text("Pilot Odds", o), Text("Ship Score", o), Text("Enemy Score", o), Text("Dice 1 Score", o), Text("Dice 2 Score", o));
            pilotsOdds._result = Text("Odds Result", o);
            // Each sprite field gets a renderer named after it, e.g. _dice1 gives "Odds dice1".
            foreach (string part in new[] { "_flag", "_gender", "_face", "_eyes", "_eyebrows", "_mouth", "_hair", "_beard", "_clothes", "_dice1", "_dice2" })
                pilotsOdds.With(part, Sprite("Odds " + part.TrimStart('_'), o));
            // The five stars start hidden; there are six dice sprites, one per face.
            pilotsOdds._stars = Many(5, i => Obj("Odds Star " + (i + 1), parent: o, active: false));
            pilotsOdds.With("_diceSprites", Many(6, i => Art("dice " + (i + 1)))).With("_genderMale", Art("male")).With("_genderFemale", Art("female"))
                .With("_positiveColor", new Color(0, 1, 0)).With("_negativeColor", new Color(1, 0, 0));

            GameObject aftermath = Obj("Aftermath Menu");
            // There is one status per pilot; the dead and level-up indicators start hidden after
            // being created with their art.
            aftermath.Add<AftermathMenu>().With("_pilotStatus", Many(4, i =>
            {
                Transform a = Obj("Aftermath Pilot " + (i + 1), parent: aftermath.transform).transform;
                AftermathPilotStatus status = a.gameObject.Add<AftermathPilotStatus>();
                status._pilotName = Text("Name", a);
                status._scrapsAdded = Many(4, j => Text(scrapNames[j] + " Added", a));
                foreach (string part in new[] { "_flag", "_gender", "_face", "_eyes", "_eyebrows", "_mouth", "_hair", "_beard", "_clothes" })
                    status.With(part, Sprite(part.TrimStart('_'), a));
                status._deadIndicator = Sprite("Dead", a, Art("dead")).gameObject;
                status._levelUpIndicator = Sprite("Level Up", a, Art("level up")).gameObject;
                status._deadIndicator.SetActive(false);
                status._levelUpIndicator.SetActive(false);
                return status.With("_maleGender", Art("male")).With("_femaleGender", Art("female"));
            }));

            // PLAYER, wearing the character made in character creation
            GameObject player = Obj("Player", PlayerX, 0);
            Transform pl = player.transform;
            player.Add<BoxCollider2D>();
            // The player gets the same choice lists as character creation, and it starts with the
            // first head and hair; the beard starts empty.
            player.Add<AppearanceInfo>()
                .With("_availableHeads", Heads).With("_availableHairs", Hairs).With("_availableBeards", Beards).With("_availableColors", HairColors)
                .With("_head", Sprite("Player Head", pl, Heads[0])).With("_hair", Sprite("Player Hair", pl, Hairs[0])).With("_beard", Sprite("Player Beard", pl));
            // A speed of 4 is the walking rate the station spacing assumes; the player holds the
            // pause menu and the mission board it opens.
            player.Add<PlayerActions>().With("_speed", 4f).With("_pauseMenu", pause).With("_missionMenu", board);
            // The camera has FollowerScript, so Program prints its x as "moved Camera" whenever it
            // follows the player.
            Obj("Camera").Add<FollowerScript>().With("_x", true)._objectToFollow = pl;

            // GeneralManager is added last, after the save signal, the canvas and all six menus it
            // refers to exist.
            general.Add<GeneralManager>().With("_saveGameSignal", saved)
                .With("_menusToHide", L(craft, scrapShop, vendor, pilotMenu, odds, aftermath))._canvas = canvas;
        }

        // The final scene's clip shows the fates for 8 seconds, then fades in and goes to the main menu.
        private static void FinalScene()
        {
            // The clip is added under a null name, runs 9 seconds, and fires its two events at 8
            // and 9 seconds.
            GameObject final = Obj("Final Scene");
            final.Add<Animator>().AddClip(null, Clip(9, (8, "CallForFadeIn"), (9, "CallForMainMenu")));
            FinalSceneScript script = final.Add<FinalSceneScript>();
            script._characters = Many(4, i => Obj("Survivor " + (i + 1), parent: final.transform));
            // Each survivor gets one renderer per part with the same name, so paths tell them
            // apart, e.g. "Final Scene/Survivor 2/Eyes".
            List<SpriteRenderer> Parts(string part) => Many(4, i => Sprite(part, script._characters[i].transform));
            script._eyes = Parts("Eyes"); script._eyebrows = Parts("Eyebrows"); script._face = Parts("Face"); script._hair = Parts("Hair");
            script._beard = Parts("Beard"); script._mouth = Parts("Mouth"); script._clothes = Parts("Clothes"); script._flags = Parts("Flag");
            script._pilotName = Many(4, i => Text("Name", script._characters[i].transform));
            script._pilotEnd = Many(4, i => Text("Fate", script._characters[i].transform));
            // The only text given content up front; the names and fates start empty.
            script._madeItAliveText = Text("Made It Alive", final.transform, "These pilots made it alive to the end.");
        }
    }
}
