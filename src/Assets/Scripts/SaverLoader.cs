/*
 * Saves and restores game state as binary files under Application.dataPath, one file per slot.
 * CreateSaveGameObject snapshots the singleton managers (pilots, inventory, card parts, resources,
 * enemy traits, missions) into a Save, storing assets and prefabs by name, and BinaryFormatter
 * writes it out. LoadByDeSerialization reads the file back and rebuilds references by matching
 * those names against each manager's asset lists. A separate character file keeps only the
 * appearance indices chosen during character creation. The component is a scene-persistent
 * singleton, and the full load runs only while activated is true.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Random = UnityEngine.Random;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class SaverLoader : MonoBehaviour
{
    /// <summary>
    /// Gate for LoadByDeSerialization: while false the call returns at once, and the method sets it
    /// back to false after any attempt, whether or not the file was found, so each arming allows
    /// one load.
    /// </summary>
    public bool activated;
    /// <summary>
    /// Slot number appended to the file names, so slot 2 uses Data2.text and Character2.text in
    /// Application.dataPath.
    /// </summary>
    public int slotSelected;
    public delegate void OnCharacterLoadedHandler();
    /// <summary>
    /// Raised after a character file has been applied to AppearanceInfo; not raised when the file
    /// is missing.
    /// </summary>
    public static event OnCharacterLoadedHandler onCharacterLoaded;
    /// <summary>
    /// Replaced on each full load by the deserialized pilot list, which is then passed to
    /// PilotStats.SetPilots.
    /// </summary>
    public List<GenericPilot> pilotsToBeSent;

    // IMPLEMENTING SINGLETON
    private static SaverLoader _instance;
    public static SaverLoader Instance { get { return _instance; } }
    public delegate void OnFilesLoadedHandler();
    /// <summary>
    /// Raised last in a successful full load, after every manager has received its data; not raised
    /// when the slot file is missing or the load is not activated.
    /// </summary>
    public static event OnFilesLoadedHandler onFilesLoaded;

    // IDENTIFYING FIRST TIME SAVING
    public bool firstTime;


    /// <summary>
    /// A second instance destroys its own GameObject, so only the first stays in Instance; that one
    /// persists across scene loads.
    /// </summary>
    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
        }

        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Only the five CharacterCreation indices are filled; every other Save field keeps its
    /// default, so the character file carries appearance alone.
    /// </summary>
    private Save CreateCharacterSave()
    {
        Save save = new Save();
        save.head = CharacterCreation.Instance.headIndex;
        save.hair = CharacterCreation.Instance.hairIndex;
        save.beard = CharacterCreation.Instance.beardIndex;
        save.hairColor = CharacterCreation.Instance.colorIndex;
        save.gender = CharacterCreation.Instance.genderIndex;

        Debug.Log("SALVAMENTO DE PERSONAGEM COMPLETO");

        return save;

    }

    /// <summary>
    /// Every manager singleton read here must exist when a save is made. Assets and prefabs are
    /// stored as their object names because loading finds them again by name in the managers'
    /// lists; numbers and flags are copied as they are.
    /// </summary>
    private Save CreateSaveGameObject()
    {
        Save save = new Save();

        // CREATING THE PILOTS LIST
        List<GameObject> pilotList = PilotStats.Instance.GetPilots();

        List<PilotCharacter> charList = new List<PilotCharacter>();

        // PilotCharacter components are collected in the order PilotStats returns the pilot
        // objects, so saved pilots keep that order.
        for (int i = 0; i < pilotList.Count; i++)
        {
            charList.Add(pilotList[i].GetComponent<PilotCharacter>());
        }

        save.pilots = new List<GenericPilot>();

        for (int i = 0; i < charList.Count; i++)
        {
            // Each pilot is copied field by field into a GenericPilot; Unity colours are split
            // into the r, g, b and a channels of GenericColor values.
            GenericPilot tempPilot = new GenericPilot();
            tempPilot._accuracy = charList[i]._accuracy;
            tempPilot._damage = charList[i]._damage;
            tempPilot._speed = charList[i]._speed;
            tempPilot._special = charList[i]._special;
            tempPilot._luck = charList[i]._luck;

            GenericColor clothesColor = new GenericColor();
            GenericColor hairColor = new GenericColor();
            GenericColor helmetColor = new GenericColor();

            clothesColor.r = charList[i]._clothesColor.r;
            clothesColor.g = charList[i]._clothesColor.g;
            clothesColor.b = charList[i]._clothesColor.b;
            clothesColor.a = charList[i]._clothesColor.a;

            hairColor.r = charList[i]._hairColor.r;
            hairColor.g = charList[i]._hairColor.g;
            hairColor.b = charList[i]._hairColor.b;
            hairColor.a = charList[i]._hairColor.a;

            // The helmet colour is read from the hair renderer's current colour, not from the
            // _hairColor field saved just above.
            helmetColor.r = charList[i]._hairRenderer.color.r;
            helmetColor.g = charList[i]._hairRenderer.color.g;
            helmetColor.b = charList[i]._hairRenderer.color.b;
            helmetColor.a = charList[i]._hairRenderer.color.a;
                        
            tempPilot._clothesColor = clothesColor;
            tempPilot._hairColor = hairColor;
            tempPilot._helmetColor = helmetColor;

            tempPilot._gender = charList[i]._gender;

            // Face-part and head sprites are kept only as their object names; turning them back
            // into sprites is left to PilotStats.SetPilots on load.
            tempPilot._eyebrows = charList[i]._eyebrows.name;
            tempPilot._eyes = charList[i]._eyes.name;
            tempPilot._face = charList[i]._face.name;
            tempPilot._mouth = charList[i]._mouth.name;
            tempPilot._headRenderer = charList[i]._headRenderer.sprite.name;

            tempPilot._pilotName = charList[i]._pilotName;
            tempPilot._pilotDescription = charList[i]._pilotDescription;

            tempPilot._successfulMissions = charList[i]._successfulMissions;
            tempPilot._personality = charList[i]._personality;

            List<Country> tempCountries = PilotGenerator.Instance._countriesAvailable;
            List<Trait> tempTraits = charList[i]._pilotTraits;
            Hairstyle tempHairstyle = charList[i]._hairStyle;
            Hairstyle tempBeardstyle = charList[i]._beardStyle;

            // Searches the generator's country list for an asset named like the pilot's
            // nationality; if none matches, _nationality is left unset, and if several match the
            // last one wins.
            for (int j = 0; j < PilotGenerator.Instance._countriesAvailable.Count; j++)
            {
                if (charList[i]._nationality.name == tempCountries[j].name)
                {
                    tempPilot._nationality = tempCountries[j].name;
                }
            }

            tempPilot._pilotTraitsNames = new List<string>();
            tempPilot._goodTraitsNames = new List<string>();
            tempPilot._badTraitsNames = new List<string>();

            // Trait lists are stored as asset names in the pilot's own order; a pilot with no
            // traits saves an empty list.
            for (int k = 0; k < tempTraits.Count; k++)
            {
                tempPilot._pilotTraitsNames.Add(tempTraits[k].name);
            }

            for (int j = 0; j < charList[i]._goodTraits.Count; j++)
            {
                tempPilot._goodTraitsNames.Add(charList[i]._goodTraits[j].name);
            }

            for (int j = 0; j < charList[i]._badTraits.Count; j++)
            {
                tempPilot._badTraitsNames.Add(charList[i]._badTraits[j].name);
            }

            // Both hair and beard styles must be assigned, since their names are read directly.
            tempPilot._hairStyleName = tempHairstyle.name;
            tempPilot._beardStyleName = tempBeardstyle.name;

            save.pilots.Add(tempPilot);

        }


        // CREATING LIST OF AVAILABLE ITEMS ON INVENTORY
        save.availableInventoryItemsBody = new List<string>();
        save.availableInventoryItemsGuns = new List<string>();
        save.availableInventoryItemsTurbos = new List<string>();
        save.selectedCardItems = new List<string>();

        // Only unlocked items are saved, each as the name of its spawn prefab; loading compares
        // these names against the full catalogues in InventorySelector.
        for (int i=0; i < InventorySelector.Instance._availableInventoryItemsBody.Count; i++)
        {
            save.availableInventoryItemsBody.Add(InventorySelector.Instance._availableInventoryItemsBody[i]._objectToSpawn.name);
        }

        for (int i = 0; i < InventorySelector.Instance._availableInventoryItemsGuns.Count; i++)
        {
            save.availableInventoryItemsGuns.Add(InventorySelector.Instance._availableInventoryItemsGuns[i]._objectToSpawn.name);
        }

        for (int i = 0; i < InventorySelector.Instance._availableInventoryItemsTurbos.Count; i++)
        {
            save.availableInventoryItemsTurbos.Add(InventorySelector.Instance._availableInventoryItemsTurbos[i]._objectToSpawn.name);
        }

        // Parts shown on the card are saved by prefab name in display order and restored one by
        // one through LoadPreviousItem.
        for (int i = 0; i < CardPartsSelector.Instance._selectedPartsToShow.Count; i++)
        {
            save.selectedCardItems.Add(CardPartsSelector.Instance._selectedPartsToShow[i]._objectToSpawn.name);
        }

        // RESOURCES MANAGER DATA
        save.credits = ResourcesManager.Instance.credits;
        save.scrap1 = ResourcesManager.Instance.scrap1;
        save.scrap2 = ResourcesManager.Instance.scrap2;
        save.scrap3 = ResourcesManager.Instance.scrap3;
        save.scrap4 = ResourcesManager.Instance.scrap4;

        save.priceMultiplier = CardPartsSelector.Instance._priceMultiplier;
        
        // ENEMIES TO FIGHT TRAITS DATA
        List<Trait> currentTraits = EnemyManager.Instance._currentTraits;
        save.currentEnemyTraits = new List<string>();

        for (int i = 0; i < currentTraits.Count; i++)
        {
            save.currentEnemyTraits.Add(currentTraits[i].name);
        }

        // MISSION MANAGER DATA
        save.currentLosses = MissionsManager.Instance._currentLosses;
        save.currentWins = MissionsManager.Instance._currentWins;
        // The mission is saved as its asset name; ReturnMissionName reads this field back for slot
        // previews.
        save.currentMission = MissionsManager.Instance._currentMission.name;
        save.currentMissionIndex = MissionsManager.Instance._currentMissionIndex;
        save.gameOver = MissionsManager.Instance._gameOver;
        save.objective = MissionsManager.Instance._objective;

        Debug.Log("SALVAMENTO COMPLETO");

        return save;
    }

    /// <summary>
    /// The snapshot is built before the file is created, so an exception while reading the managers
    /// stops before any existing Data file is overwritten.
    /// </summary>
    public void SaveBySerialization()
    {
        Save save = CreateSaveGameObject();

        BinaryFormatter bf = new BinaryFormatter();
        // File.Create overwrites an existing file; for slot 1 the path is Application.dataPath +
        // "/Data1.text".
        FileStream file = File.Create(Application.dataPath + "/Data" + slotSelected + ".text");

        Debug.Log("ARQUIVO CRIADO");

        bf.Serialize(file, save);
        file.Close();
    }

    /// <summary>
    /// Writes only the character-creation indices to Character&lt;slot&gt;.text, apart from the
    /// Data file, so the two are saved independently.
    /// </summary>
    public void SaveCharacterBySerialization()
    {
        Save save = CreateCharacterSave();
        
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.dataPath + "/Character" + slotSelected + ".text");

        Debug.Log("ARQUIVO DE PERSONAGEM CRIADO");

        bf.Serialize(file, save);
        file.Close();
    }

    /// <summary>
    /// Pushes the saved values into the managers in a set order: inventory, card parts, resources,
    /// enemy traits, missions and difficulty, pilots, price multiplier, then the onFilesLoaded
    /// event.
    /// </summary>
    public void LoadByDeSerialization()
    {
        if (!activated)
        {
            return;
        }

        if (File.Exists(Application.dataPath + "/Data" + slotSelected + ".text"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.dataPath + "/Data" + slotSelected + ".text", FileMode.Open);
            file.Position = 0;

            Save save = bf.Deserialize(file) as Save;
            file.Close();


            // LOADING INVENTORY ITEMS TO THE INVENTORY
            for (int i = 0; i < InventorySelector.Instance._inventoryItemsBody.Count; i++)
            {
                for (int j = 0; j < save.availableInventoryItemsBody.Count; j++)
                {
                    // A catalogue item goes to CardPartsSelector.LoadAvailableItem when its prefab
                    // name is in the saved list and it is not yet in the available list; with
                    // saved names ["HullA"] and catalogue items HullA and HullB, only HullA is
                    // passed, and not at all if it is already available.
                    if (InventorySelector.Instance._inventoryItemsBody[i]._objectToSpawn.name == save.availableInventoryItemsBody[j])
                    {
                        if (!InventorySelector.Instance._availableInventoryItemsBody.Contains(InventorySelector.Instance._inventoryItemsBody[i]))
                        {
                            CardPartsSelector.Instance.LoadAvailableItem(InventorySelector.Instance._inventoryItemsBody[i]._objectToSpawn, InventorySelector.Instance._inventoryItemsBody[i]);
                            Debug.Log("CHAMEI PARA A POOL " + InventorySelector.Instance._inventoryItemsBody[i]._objectToSpawn.name);
                        }
                        
                    }
                }
            }

            for (int i = 0; i < InventorySelector.Instance._inventoryItemsGuns.Count; i++)
            {
                for (int j = 0; j < save.availableInventoryItemsGuns.Count; j++)
                {
                    // Guns use the same name matching and skip items that are already available.
                    if (InventorySelector.Instance._inventoryItemsGuns[i]._objectToSpawn.name == save.availableInventoryItemsGuns[j])
                    {
                        if (!InventorySelector.Instance._availableInventoryItemsGuns.Contains(InventorySelector.Instance._inventoryItemsGuns[i]))
                        {
                            CardPartsSelector.Instance.LoadAvailableItem(InventorySelector.Instance._inventoryItemsGuns[i]._objectToSpawn, InventorySelector.Instance._inventoryItemsGuns[i]);
                            Debug.Log("CHAMEI PARA A POOL " + InventorySelector.Instance._inventoryItemsGuns[i]._objectToSpawn.name);
                        }

                    }
                }
            }

            for (int i = 0; i < InventorySelector.Instance._inventoryItemsTurbos.Count; i++)
            {
                for (int j = 0; j < save.availableInventoryItemsTurbos.Count; j++)
                {
                    // Turbos use the same name matching and skip items that are already available.
                    if (InventorySelector.Instance._inventoryItemsTurbos[i]._objectToSpawn.name == save.availableInventoryItemsTurbos[j])
                    {
                        if (!InventorySelector.Instance._availableInventoryItemsTurbos.Contains(InventorySelector.Instance._inventoryItemsTurbos[i]))
                        {
                            CardPartsSelector.Instance.LoadAvailableItem(InventorySelector.Instance._inventoryItemsTurbos[i]._objectToSpawn, InventorySelector.Instance._inventoryItemsTurbos[i]);
                            Debug.Log("CHAMEI PARA A POOL " + InventorySelector.Instance._inventoryItemsTurbos[i]._objectToSpawn.name);
                        }

                    }
                }
            }

            // LOADING PARTS ON CARD
            for (int j = 0; j < save.selectedCardItems.Count; j++)
            {
                // Card parts are requested by prefab name in the saved order.
                CardPartsSelector.Instance.LoadPreviousItem(save.selectedCardItems[j]);
            }

            // LOADING RESOURCES FOR SCRAP AND CREDITS
            ResourcesManager.Instance.credits = save.credits;
            // Like the credits above, the scrap counts replace the current values instead of
            // adding to them.
            ResourcesManager.Instance.scrap1 = save.scrap1;
            ResourcesManager.Instance.scrap2 = save.scrap2;
            ResourcesManager.Instance.scrap3 = save.scrap3;
            ResourcesManager.Instance.scrap4 = save.scrap4;


            // LOADING TRAITS FOR ENEMY
            EnemyManager.Instance._currentTraits.Clear();

            // Current traits are rebuilt from _possibleTraits by name, so they come out in
            // _possibleTraits order, a saved name with no matching asset is dropped, and a name
            // saved twice adds that trait twice.
            for (int i = 0; i < EnemyManager.Instance._possibleTraits.Count; i++)
            {
                for (int j = 0; j < save.currentEnemyTraits.Count; j++)
                {
                    if (EnemyManager.Instance._possibleTraits[i].name == save.currentEnemyTraits[j])
                    {
                        EnemyManager.Instance._currentTraits.Add(EnemyManager.Instance._possibleTraits[i]);
                    }
                }
            }


            // LOADING MISSIONS MANAGER DATA
            MissionsManager.Instance._currentLosses = save.currentLosses;
            MissionsManager.Instance._currentWins = save.currentWins;

            // The mission is found by asset name; if none matches, _currentMission keeps whatever
            // it held before.
            for (int i =0; i < MissionsManager.Instance._availableMissions.Count; i++)
            {
                if (MissionsManager.Instance._availableMissions[i].name == save.currentMission)
                {
                    MissionsManager.Instance._currentMission = MissionsManager.Instance._availableMissions[i];
                }
            }
            // Must follow the mission lookup: the enemy difficulty comes from the mission just
            // restored, so a mission with _difficultyLevel 3 sets EnemyManager._difficulty to 3.
            EnemyManager.Instance._difficulty = MissionsManager.Instance._currentMission._difficultyLevel;

            MissionsManager.Instance._gameOver = save.gameOver;
            MissionsManager.Instance._objective = save.objective;
            MissionsManager.Instance._currentMissionIndex = save.currentMissionIndex;

            // LOAD PILOTS DATA
            pilotsToBeSent.Clear();
            pilotsToBeSent = save.pilots;

            PilotStats.Instance.SetPilots(pilotsToBeSent);

            // PRICE MULTIPLIER LOAD
            CardPartsSelector.Instance._priceMultiplier = save.priceMultiplier;

            // LOAD CALL
            onFilesLoaded?.Invoke();
        }
        else
        {
            Debug.Log("FILE NOT FOUND");
        }

        // Reached on both branches, so a missing file also uses up the activation.
        activated = false;
    }

    /// <summary>
    /// Unlike the full load, this has no activated gate. Each saved index picks an entry from
    /// AppearanceInfo's lists, so those lists must still hold at least as many entries as when the
    /// character was saved.
    /// </summary>
    public void LoadCharacterByDeserialization()
    {

        if (File.Exists(Application.dataPath + "/Character" + slotSelected + ".text"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.dataPath + "/Character" + slotSelected + ".text", FileMode.Open);
            file.Position = 0;

            Save save = bf.Deserialize(file) as Save;
            file.Close();

            // CHARACTER CREATION - CHARACTER LOAD
            AppearanceInfo.Instance._head.sprite = AppearanceInfo.Instance._availableHeads[save.head];
            AppearanceInfo.Instance._hair.sprite = AppearanceInfo.Instance._availableHairs[save.hair];
            AppearanceInfo.Instance._beard.sprite = AppearanceInfo.Instance._availableBeards[save.beard];
            // The one saved colour index tints both hair and beard; index 2 gives both
            // _availableColors[2].
            AppearanceInfo.Instance._hair.color = AppearanceInfo.Instance._availableColors[save.hairColor];
            AppearanceInfo.Instance._beard.color = AppearanceInfo.Instance._availableColors[save.hairColor];
            
            // LOAD CALL
            onCharacterLoaded?.Invoke();
        }
        else
        {
            Debug.Log("CHARACTER FILE NOT FOUND");
        }

    }

    /// <summary>
    /// Reads the given slot's file without changing slotSelected or any manager, deserializing the
    /// whole Save to return only the saved mission asset name, or the text NO DATA SAVED when no
    /// file exists.
    /// </summary>
    public string ReturnMissionName(int selectedSlot)
    {
        if (File.Exists(Application.dataPath + "/Data" + selectedSlot + ".text"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.dataPath + "/Data" + selectedSlot + ".text", FileMode.Open);
            file.Position = 0;

            Save save = bf.Deserialize(file) as Save;
            file.Close();

            return save.currentMission;
        }

        return "NO DATA SAVED";
    }
}
