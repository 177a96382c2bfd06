/*
 * Picks a random line of pilot dialogue for a given personality. A single component is reachable
 * through the static Instance property. Callers use ReturnPhraseBasedOnPersonality, which reduces
 * the personality string to one of six known keys and hands it to ReturnPhrase. There a
 * UnityEngine.Random draw in 0 to 15 indexes the sixteen-line table for that key. An unrecognised
 * personality gets neutral lines. Nothing is kept between calls apart from the instance reference,
 * and the only shared state is the global UnityEngine.Random generator.
 */
using UnityEngine;
using System;

//This class returns a random phrase for a character based on its personality.
public class PhrasesGenerator : MonoBehaviour
{
    /// <summary>
    /// Holds the first registered instance; Instance returns null until that component's Awake has
    /// run.
    /// </summary>
    private static PhrasesGenerator _instance;
    public static PhrasesGenerator Instance { get { return _instance; } }

    /// <summary>
    /// Only the first PhrasesGenerator to wake keeps the slot. A duplicate removes its whole
    /// GameObject, so anything else attached to that object goes too. It returns early so _instance
    /// still points to the original, and the _instance != this test stops the registered copy from
    /// destroying itself.
    /// </summary>
    void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }

    /// <summary>
    /// Returns a complete line that already carries its own punctuation, so callers can show it as
    /// is. The personality decides only which table is used; the line within it is random, so two
    /// calls with the same personality can return different text.
    /// </summary>
    public string ReturnPhraseBasedOnPersonality(string personality)
    {
        int rnd = UnityEngine.Random.Range(0,16);
        string phrase = "";
        // A C# string switch compares exact, case-sensitive values, so "Happy" or " happy" match
        // nothing and go to the neutral default. So does null, which a string switch sends to
        // default without throwing. Each known case forwards the literal it matched. These six
        // spellings must stay identical to ReturnPhrase's case labels, or a matched personality
        // would reach ReturnPhrase's fallback table instead of its own.
        switch(personality)
        {
            case "happy":
                phrase = ReturnPhrase("happy");
                break;
            case "sad":
                phrase = ReturnPhrase("sad");
                break;
            case "angry":
                phrase = ReturnPhrase("angry");
                break;
            case "hero":
                phrase = ReturnPhrase("hero");
                break;
            case "fearful":
                phrase = ReturnPhrase("fearful");
                break;
            case "neutral":
                phrase = ReturnPhrase("neutral");
                break;
            // Maps any other input to neutral, so a misspelt or missing personality yields
            // ordinary neutral dialogue instead of an error or an empty string.
            default:
                phrase = ReturnPhrase("neutral");
                break;
        }
        return phrase;
    }

    private string ReturnPhrase(string personality)
    {
        // Range(0, 16) returns 0 to 15, one value per case in every table, so all six tables must
        // keep exactly sixteen cases. A line added to one table without raising the bound is never
        // picked. Raising the bound without filling the other tables sends the extra values to
        // their default lines, which repeat an existing entry.
        int rnd = UnityEngine.Random.Range(0,16);
        string phrase = "";
        switch(personality)
        {
            // Upbeat, friendly lines. Entry 5 is the same text as neutral entry 1, so that line
            // can come from either personality.
            case "happy":
                switch(rnd)
                {
                    case 0: 
                    phrase = "I'm feeling kinda lucky today.";
                    break;
                    
                    case 1: 
                    phrase = "Let's do this!";
                    break;

                    case 2: 
                    phrase = "You know what, I trust you, let's do this!";
                    break;

                    case 3: 
                    phrase = "You know what kid, I like you.";
                    break;

                    case 4: 
                    phrase = "I miss home, hope I can be there soon.";
                    break;

                    case 5: 
                    phrase = "Can we see the moon from here?";
                    break;

                    case 6: 
                    phrase = "I think I need a new haircut.";
                    break;

                    case 7: 
                    phrase = "You're invited to my sunday barbecue after the war.";
                    break;

                    case 8: 
                    phrase = "Are you sure they have no beers in here?";
                    break;
                    
                    case 9: 
                    phrase = "How do you put these parts so quickly?";
                    break;
                    
                    case 10: 
                    phrase = "YEEEEHAAAW!!";
                    break;
                    
                    case 11: 
                    phrase = "Does this ship have a TV? Can I watch football from there?";
                    break;
                    
                    case 12: 
                    phrase = "Till later kid.";
                    break;
                    
                    case 13: 
                    phrase = "We should talk more often. It's good sometimes you know.";
                    break;
                    
                    case 14: 
                    phrase = "If I survive, I owe you a beer.";
                    break;
                    
                    case 15: 
                    phrase = "What is the Wi-Fi password?";
                    break;
                    
                    default:
                    phrase = "I'm feeling kinda lucky today.";
                    break;
                }
                break;
                
                
            // Resigned, gloomy lines. Entry 4 is identical to angry entry 0, so that line alone
            // does not show which of the two personalities spoke.
            case "sad":
                switch(rnd)
                {
                    case 0: 
                    phrase = "Another day, another chance to die.";
                    break;
                    
                    case 1: 
                    phrase = "I don't think I'm gonna make it...";
                    break;

                    case 2: 
                    phrase = "Why me? Why can't I be a mechanic like you?";
                    break;

                    case 3: 
                    phrase = "Goodbye friend, probably our last goodbye.";
                    break;

                    case 4: 
                    phrase = "I'm not paid enough for this...";
                    break;

                    case 5: 
                    phrase = "I just wanted to see my family again...";
                    break;

                    case 6: 
                    phrase = "I don't think I'll see my country ever again.";
                    break;

                    case 7: 
                    phrase = "Guess it's my time to go...";
                    break;

                    case 8: 
                    phrase = "I hate the government...";
                    break;
                    
                    case 9: 
                    phrase = "I just hope to die already.";
                    break;
                    
                    case 10: 
                    phrase = "Oh boy... Guess that is my fate, to suffer.";
                    break;
                    
                    case 11: 
                    phrase = "Do we have a coffee machine here?";
                    break;
                    
                    case 12: 
                    phrase = "Put whatever parts you want to. I'm not going to make it anyways.";
                    break;
                    
                    case 13: 
                    phrase = "Can I listen to some rock'n'roll in there?";
                    break;
                    
                    case 14: 
                    phrase = "Maybe I'll have some luck today, maybe not.";
                    break;
                    
                    case 15: 
                    phrase = "If I die, less taxes will be paid to cover my salary, it will not be that bad afterall.";
                    break;
                    
                    default:
                    phrase = "I'm not paid enough for this...";
                    break;
                }
                break;
                
                
            // Hostile, irritable lines, many aimed at the aliens or at the person preparing the
            // ship.
            case "angry":
                switch(rnd)
                {
                    case 0: 
                    phrase = "I'm not paid enough for this...";
                    break;
                    
                    case 1: 
                    phrase = "I really hate the government for enlisting me...";
                    break;

                    case 2: 
                    phrase = "Don't talk to me, just do your job.";
                    break;

                    case 3: 
                    phrase = "I'm not in the mood today.";
                    break;

                    case 4: 
                    phrase = "Why these mother*****rs want Earth? Earth has nothing to offer dude.";
                    break;

                    case 5: 
                    phrase = "Humpfff...";
                    break;

                    case 6: 
                    phrase = "I hate this job.";
                    break;

                    case 7: 
                    phrase = "But your biggest gun in there, I'm going to introduce the alien's butt to it.";
                    break;

                    case 8: 
                    phrase = "MAN I HATE THESE ALIENS!!";
                    break;
                    
                    case 9: 
                    phrase = "I'm going to make the miserable life of these aliens harder than my... Life.";
                    break;
                    
                    case 10: 
                    phrase = "These guys are really dumb, what are they going to do with the Earth? Steal our soccer stadiums?";
                    break;
                    
                    case 11: 
                    phrase = "If I see your face again after today... I swear i'm going to punch it.";
                    break;
                    
                    case 12: 
                    phrase = "Put some workout in these legs kid, you're weak as hell.";
                    break;
                    
                    case 13: 
                    phrase = "I hope they put me as a mechanic in my next incarnation.";
                    break;
                    
                    case 14: 
                    phrase = "Your job is so easy... I wonder how much time would you last being a pilot.";
                    break;
                    
                    case 15: 
                    phrase = "LET'S KICK THESE GREEN ASSES BACK TO THEIR PLANETS!!";
                    break;
                    
                    default:
                    phrase = "I'm not paid enough for this...";
                    break;
                }
                break;
                
                
            // Confident, boastful lines, including the shouted battle cries in entries 11 and 12.
            case "hero":
                switch(rnd)
                {
                    case 0: 
                    phrase = "Put your best parts there, today we're having aliens for dinner.";
                    break;
                    
                    case 1: 
                    phrase = "We are all going to die someday... I'm going to kill lots of aliens before tho.";
                    break;

                    case 2: 
                    phrase = "I'm confident, let's do this.";
                    break;

                    case 3: 
                    phrase = "I don't believe in luck, but I believe in me.";
                    break;

                    case 4: 
                    phrase = "Oh boy, I'm going to get so many partners when I get back to Earth...";
                    break;

                    case 5: 
                    phrase = "I don't need your best ship, the ship is the one that needs me.";
                    break;

                    case 6: 
                    phrase = "We are going to do this one way or another.";
                    break;

                    case 7: 
                    phrase = "Faith, kid, I'll get us through that mess.";
                    break;

                    case 8: 
                    phrase = "Believe me, I've been through worse. And that's saying something.";
                    break;
                    
                    case 9: 
                    phrase = "The dog days are just beggining... For them.";
                    break;
                    
                    case 10: 
                    phrase = "I'm not afraid to die, I'm afraid to disappoint my family.";
                    break;
                    
                    case 11: 
                    phrase = "FOR EARTH!!!";
                    break;
                    
                    case 12: 
                    phrase = "FOR THE HUMAN RACE!!!";
                    break;
                    
                    case 13: 
                    phrase = "Oh boy, these guys are going to regret visiting Earth today in just a second.";
                    break;
                    
                    case 14: 
                    phrase = "I'm going to break their confidence right now.";
                    break;
                    
                    case 15: 
                    phrase = "Don't worry with me, worry about doing your best to our fellow brothers and sisters.";
                    break;
                    
                    default:
                    phrase = "Put your best parts there, today we're having aliens for dinner.";
                    break;
                }
                break;
                
                
            // Nervous lines, several questioning the parts or guns, others looking for a way out
            // of the mission.
            case "fearful":
                switch(rnd)
                {
                    case 0: 
                    phrase = "Are you sure these are the best parts you have?";
                    break;
                    
                    case 1: 
                    phrase = "Hmmmm, can I, like, give up now?";
                    break;

                    case 2: 
                    phrase = "Hey, pssst, do you know if there is an escape pod available?";
                    break;

                    case 3: 
                    phrase = "I don't want to go!!";
                    break;

                    case 4: 
                    phrase = "These aliens are freaky, damn...";
                    break;

                    case 5: 
                    phrase = "Why do they always seem to have more ships than we do?";
                    break;

                    case 6: 
                    phrase = "I'm going to pay for all my sins with this job...";
                    break;

                    case 7: 
                    phrase = "I don't trust you, but like, there's not much that I can do anyways.";
                    break;

                    case 8: 
                    phrase = "If I hit you in the face, they're sending me to war anyways or I'm going to a jail on Earth?";
                    break;
                    
                    case 9: 
                    phrase = "Guess everybody is going through this right?";
                    break;
                    
                    case 10: 
                    phrase = "Inhale... Exhale... Inhale... Exhale...";
                    break;
                    
                    case 11: 
                    phrase = "That is their mothership?? Oh no... Oh boy...";
                    break;
                    
                    case 12: 
                    phrase = "Why don't we give them the Moon? There is a lot of free space in there!";
                    break;
                    
                    case 13: 
                    phrase = "Do you have another mechanic's jumpsuit? Can I... Like... Pretend to be your roommate or something?";
                    break;
                    
                    case 14: 
                    phrase = "Are you sure these guns are working well?";
                    break;
                    
                    case 15: 
                    phrase = "Maybe you need more time with that, can I... like... Get some coffee while you work on it?";
                    break;
                    
                    default:
                    phrase = "Are you sure these are the best parts you have?";
                    break;
                }
                break;
                
                
            // Casual, low-key lines. The default branch below repeats this table entry for entry,
            // so an edit here is not carried over to that copy.
            case "neutral":
            switch(rnd)
                {
                    case 0: 
                    phrase = "Good evening, or... Morning? I don't even know anymore...";
                    break;
                    
                    case 1: 
                    phrase = "Can we see the moon from here?";
                    break;

                    case 2: 
                    phrase = "Do you want some coffee? I can grab one for you.";
                    break;

                    case 3: 
                    phrase = "I don't know man, I really don't know anything that's happening.";
                    break;

                    case 4: 
                    phrase = "Is this really like, real? If it isn't now is the time to show where the hidden cameras are.";
                    break;

                    case 5: 
                    phrase = "I'll try my best with that ship, but I'll not promise you anything...";
                    break;

                    case 6: 
                    phrase = "What time is it?";
                    break;

                    case 7: 
                    phrase = "It's my turn already? How long have I been sleeping?";
                    break;

                    case 8: 
                    phrase = "I can't complain about my job being boring... It's actually really cool! Except for the part where I might die.";
                    break;
                    
                    case 9: 
                    phrase = "Which planet is that one righ there?";
                    break;
                    
                    case 10: 
                    phrase = "Our planet looks very small from here.";
                    break;
                    
                    case 11: 
                    phrase = "Let's do this.";
                    break;
                    
                    case 12: 
                    phrase = "Ready to rock.";
                    break;
                    
                    case 13: 
                    phrase = "Can I follow a military career after that?";
                    break;
                    
                    case 14: 
                    phrase = "Will I earn a medal for that or something?";
                    break;
                    
                    case 15: 
                    phrase = "Ready to roll.";
                    break;
                    
                    default:
                    phrase = "Can we see the moon from here?";
                    break;
                }
                break;
                
                // Reached only when ReturnPhrase gets a key outside the six above.
                // ReturnPhraseBasedOnPersonality never passes one, and ReturnPhrase is private, so
                // only a new caller inside this class could reach it. It holds the same sixteen
                // lines as neutral.
                default:
                switch(rnd)
                {
                    case 0: 
                    phrase = "Good evening, or... Morning? I don't even know anymore...";
                    break;
                    
                    case 1: 
                    phrase = "Can we see the moon from here?";
                    break;

                    case 2: 
                    phrase = "Do you want some coffee? I can grab one for you.";
                    break;

                    case 3: 
                    phrase = "I don't know man, I really don't know anything that's happening.";
                    break;

                    case 4: 
                    phrase = "Is this really like, real? If it isn't now is the time to show where the hidden cameras are.";
                    break;

                    case 5: 
                    phrase = "I'll try my best with that ship, but I'll not promise you anything...";
                    break;

                    case 6: 
                    phrase = "What time is it?";
                    break;

                    case 7: 
                    phrase = "It's my turn already? How long have I been sleeping?";
                    break;

                    case 8: 
                    phrase = "I can't complain about my job being boring... It's actually really cool! Except for the part where I might die.";
                    break;
                    
                    case 9: 
                    phrase = "Which planet is that one righ there?";
                    break;
                    
                    case 10: 
                    phrase = "Our planet looks very small from here.";
                    break;
                    
                    case 11: 
                    phrase = "Let's do this.";
                    break;
                    
                    case 12: 
                    phrase = "Ready to rock.";
                    break;
                    
                    case 13: 
                    phrase = "Can I follow a military career after that?";
                    break;
                    
                    case 14: 
                    phrase = "Will I earn a medal for that or something?";
                    break;
                    
                    case 15: 
                    phrase = "Ready to roll.";
                    break;
                    
                    default:
                    phrase = "Can we see the moon from here?";
                    break;
                }
                break;
        }
        // Every path through both switch levels assigns phrase, so the empty starting value is
        // never returned.
        return phrase;
    }
}
