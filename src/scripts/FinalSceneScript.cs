/*
 * Builds the ending screen from the pilots that EndGameHolder carried over. Each pilot either
 * fills its matching character slot with name, sprites, colours and a random fate line, or has
 * that slot hidden. When no pilot survived, a fixed message is shown instead. Start also fades the
 * screen out and makes sure the ending music plays. CallForMainMenu switches to menu music and
 * reloads the first scene.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FinalSceneScript : MonoBehaviour
{
    /// <summary>
    /// The per-pilot UI lists run parallel to the pilot list: entry i of each list belongs to pilot
    /// i, so each list needs at least as many entries as there are pilots.
    /// </summary>
    public List<GameObject> _characters;
    public List<SpriteRenderer> _eyes;
    public List<SpriteRenderer> _eyebrows;
    public List<SpriteRenderer> _face;
    public List<SpriteRenderer> _hair;
    public List<SpriteRenderer> _beard;
    public List<SpriteRenderer> _mouth;
    public List<SpriteRenderer> _clothes;
    public List<SpriteRenderer> _flags;
    public List<TextMeshPro> _pilotName;
    public List<TextMeshPro> _pilotEnd;
    public TextMeshPro _madeItAliveText;

    private static FinalSceneScript _instance;
    public static FinalSceneScript Instance { get { return _instance; } }

    void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;
    }

    private void Start()
    {
        // Reads the pilots from EndGameHolder, which persists across scene loads, so that object
        // must exist when this scene starts.
        AssignAllPilots(EndGameHolder.Instance._pilots);
        FadeManager.Instance.StartFadeOutAnimationNoArgs();

        // Swaps the clip only when it differs and plays only when not already playing, so ending
        // music that is already running carries on without restarting.
        if (SoundManager.Instance._musicSource.clip != SoundManager.Instance._endingMusic)
        {
            SoundManager.Instance._musicSource.clip = SoundManager.Instance._endingMusic;
        }
        // Clears and stops both SFX sources so no effect left over from the previous scene plays
        // here.
        SoundManager.Instance._menuSFXSource.clip = null;
        SoundManager.Instance._menuSFXSource.Stop();

        SoundManager.Instance._otherSFXSource.clip = null;
        SoundManager.Instance._otherSFXSource.Stop();

        if (!SoundManager.Instance._musicSource.isPlaying)
        {
            SoundManager.Instance._musicSource.Play();
        }
    }

    public void AssignAllPilots(List<PilotCharacter> pilots)
    {
        int numberOfDeaths = 0;
        //assign pilots
        for (int i = 0; i < pilots.Count; i++)
        {
            // A pilot counts as a survivor only with at least one successful mission and no death
            // flag, so a pilot who never finished a mission is hidden even if alive.
            if(pilots[i]._successfulMissions > 0 && !pilots[i]._died) //if not dead
            {
                //assign
                AssignRightInfo(pilots[i], i);
                // ------   Final Fate -------
                CreateAndAssignFinalFate(i, pilots[i]._gender);
            }
            else
            {
                DeletePilot(i);
                numberOfDeaths++;
            }
        }

        // Example: with three pilots all hidden, numberOfDeaths is 3 and equals Count, so the
        // message is set; an empty list matches too, since 0 equals 0.
        if(numberOfDeaths == pilots.Count)
        {
            _madeItAliveText.text = "None of your pilot friends made it alive to the end.";
        }
    }

    public void CallForFadeIn()
    {
        FadeManager.Instance.StartFadeInAnimation();
    }

    public void CallForMainMenu()
    {
        // Plays the menu music through SoundManager, stops the music source, then loads the scene
        // with build index 0.
        SoundManager.Instance.PlaySoundInSource(SoundManager.Instance._menuMusic, 1);
        SoundManager.Instance._musicSource.Stop();

        SceneManager.LoadScene(0);
    }

    public void DeletePilot(int index)
    {
        // Hiding the whole character object hides that slot's sprites and texts together.
        _characters[index].SetActive(false);
    }

    /// <summary>
    /// Fills slot index from the pilot; the flag comes from the pilot's nationality, so
    /// _nationality must be set.
    /// </summary>
    public void AssignRightInfo(PilotCharacter currentPilot, int index)
    {
        //get the name
        _pilotName[index].text = currentPilot._pilotName;

        //get the character body (match sprites)
        _flags[index].sprite = currentPilot._nationality._countryFlag;
        _face[index].sprite = currentPilot._face;
        _eyes[index].sprite = currentPilot._eyes;
        _eyebrows[index].sprite = currentPilot._eyebrows;
        _mouth[index].sprite = currentPilot._mouth;
        _hair[index].sprite = currentPilot._hair;
        _beard[index].sprite = currentPilot._beard;

        // Hair, eyebrows and beard share the same hair colour; the clothes keep their sprite and
        // only get tinted.
        _hair[index].color = currentPilot._hairColor;
        _eyebrows[index].color = currentPilot._hairColor;
        _beard[index].color = currentPilot._hairColor;

        _clothes[index].color = currentPilot._clothesColor;
    }

    private void CreateAndAssignFinalFate(int index, char gender)
    {
        // The fate is drawn fresh on each call, so the same pilot can get a different fate each
        // time the scene loads.
        _pilotEnd[index].text = AskForFinalFate(gender);
    }

    private string AskForFinalFate(char gender)
    {
        
        // The integer overload of Random.Range excludes its upper bound, so randomFate runs from 0
        // to 40, one value per listed case, each with a 1-in-41 chance.
        int randomFate = Random.Range(0, 41);
        string output = "";

        string possessive = "his";

        // 'm' gives "his"; any other character gives "her".
        if (gender == 'm')
        {
            possessive = "his";
        }
        else
        {
            possessive = "her";
        }

        switch (randomFate)
        {
            case (0): //complete generic
                output = "Lived a happy life after the war.";
                break;
            case (1):
                output = "Developed PTSD and was never the same after the war.";
                break;
            case (2):
                output = "Moved back to " + possessive + " country to live with " + possessive + " family.";
                break;
            case (3):
                output = "Became an inspirational coach telling " + possessive + " experiences about the war.";
                break;
            case (4):
                output = "Developed schizophrenia and heard voices in " + possessive + " head telling to commit suicide.";
                break;
            case (5):
                output = "Moved to Gramado, in Rio Grande do Sul, Brazil, and lived a calm, simple life.";
                break;
            case (6):
                output = "Moved to Stowe, in Vermont, US, and lived a calm, simple life.";
                break;
            case (7):
                output = "Was arrested after a psychotic episode inside a store.";
                break;
            case (8):
                output = "Became addicted to cocaine and was arrested for that.";
                break;
            case (9):
                output = "Became addicted to alcohol and was never the same again. Tried to commit suicide but was rescued by " + possessive + " partner and it's getting better.";
                break;
            case (10):
                output = "Loves bragging about " + possessive + " deeds in the war with " + possessive + " friends at the bars.";
                break;
            case (11):
                output = "Is fighting against cancer, and is very confident that is going to win this battle. Loves saying: What is a cancer compared to psycho aliens?";
                break;
            case (12):
                output = "Developed anxiety and needed a heart surgery, but is doing better after visiting a psychologist.";
                break;
            case (13):
                output = "Became a devout christian and found purpose in life after the war.";
                break;
            case (14):
                output = "Developed severe depression and is visiting a psychologist.";
                break;
            case (15):
                output = "Became a famous rockstar after the war.";
                break;
            case (16):
                output = "Became a famous popstar after the war.";
                break;
            case (17):
                output = "Became a famous rapper after the war.";
                break;
            case (18):
                output = "Became a famous actor after the war.";
                break;
            case (19):
                string pronoun = "";
                // The pronoun is the opposite of the pilot's gender: 'm' gives "her." and any
                // other value gives "him.", with the full stop inside the pronoun.
                if (gender == 'm') { pronoun = "her."; } else { pronoun = "him."; }
                output = "Found " + possessive + " soulmate and made a family with " + pronoun;
                break;
            case (20):
                output = "Discovered that was being cheated on after the war.";
                break;
            case (21):
                output = "Followed a career in the military.";
                break;
            case (22):
                output = "Became an internationally renowned commercial pilot.";
                break;
            case (23):
                output = "Became an US Federal Agent.";
                break;
            case (24):
                output = "Made a deal with the government of " + possessive + " country to never pay taxes again in " + possessive + " life.";
                break;
            case (25):
                output = "Bought a mansion in the Caribbean.";
                break;
            case (26):
                output = "Bought a Ferrari after the war.";
                break;
            case (27):
                output = "Became a wanderer and is travelling the whole world right now.";
                break;
            case (28):
                output = "Developed depression and became a hobo.";
                break;
            case (29):
                output = "Became a renowned general.";
                break;
            case (30):
                output = "Wrote a best-seller book about " + possessive + " experiences in the war.";
                break;
            case (31):
                output = "Became the CEO of an international company and is earning tons of money.";
                break;
            case (32):
                output = "Invested half of " + possessive + " money in cryptocurrency and is a millionaire right now.";
                break;
            case (33):
                output = "Became a regular worker and just want to live life one day at a time.";
                break;
            case (34):
                output = "Became a famous YouTuber.";
                break;
            case (35):
                output = "Pursued a political career and won the elections against " + possessive + " rival with more than 80% of the votes.";
                break;
            case (36):
                output = "Pursued a political career and was later arrested for planning corruption schemes.";
                break;
            case (37):
                output = "Pursued a career on Poker and moved to Las Vegas, US.";
                break;
            case (38):
                output = "Became a farmer and moved to Ohio, US.";
                break;
            case (39):
                output = "Became a rancher and moved to Texas, US.";
                break;
            case (40):
                output = "Learned to love life and is just a happier person overall after the war.";
                break;
            default:
                output = "Learned to love life and is just a happier person overall after the war.";
                break;

        }

        // The chosen sentence goes straight onto the pilot's fate label.
        return output;
    }
}
