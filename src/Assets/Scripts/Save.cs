using System.Collections.Generic;

// What SaverLoader writes to a slot's Data and Character files.
[System.Serializable]
public class Save
{
    // CHARACTER
    public int head, hair, beard, hairColor, gender;

    // PILOTS
    public List<GenericPilot> pilots;

    // INVENTORY AND CARDS
    public List<string> availableInventoryItemsBody, availableInventoryItemsGuns, availableInventoryItemsTurbos;
    public List<string> selectedCardItems;

    // ENEMY
    public List<string> currentEnemyTraits;

    // RESOURCES
    public int credits, scrap1, scrap2, scrap3, scrap4;
    public int priceMultiplier;

    // MISSION
    public int currentLosses, currentWins, currentMissionIndex, gameOver, objective;
    public string currentMission;
}
