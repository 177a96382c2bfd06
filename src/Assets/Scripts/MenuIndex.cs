// The entries of MenuManager's menus, in their order on screen, and the scenes loaded by index.
public enum MainMenuIndex
{
    NewGame,
    LoadGame,
    Options,
    Exit
}

public enum SlotsIndex
{
    Slot1,
    Slot2,
    Slot3,
    GoBack
}

public enum ConfirmIndex
{
    Accept,
    GoBack
}

public enum OptionsIndex
{
    Music,
    Sound,
    Screen,
    GoBack
}

public enum SceneEnums
{
    Intro = 1
}
