/*
 * Builds a random one-sentence pilot biography out of fixed English fragments. A single instance
 * is reachable through the static Instance property. ReturnDescription is the only public method:
 * it picks one of four sentence templates, then fills it by calling private pickers. Each picker
 * draws its own UnityEngine.Random integer and maps it through a switch to a phrase. The pickers
 * share no fields, only the global UnityEngine.Random state, so each description consumes several
 * draws from it, and seeding that generator with Random.InitState beforehand reproduces the same
 * sequence of texts.
 */
using System;
using System.Linq;
using UnityEngine;

//This class will generate the text randomly to describe the pilot. It follows a simple pattern of fun facts and professions.
public class DescriptionGenerator : MonoBehaviour
{
    /// <summary>
    /// Backing field for the one registered instance. It stays null until the first copy's Awake
    /// has run, so code that reads Instance before that point, for example from another Awake that
    /// runs earlier, gets null.
    /// </summary>
    private static DescriptionGenerator _instance;
    public static DescriptionGenerator Instance { get { return _instance; } }

    /// <summary>
    /// Keeps the first DescriptionGenerator that wakes up. A later copy destroys its entire
    /// GameObject, including any other components on it, and returns before the assignment so it
    /// never replaces the existing instance. The _instance != this test stops the registered copy
    /// from destroying itself.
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
    /// Returns a finished sentence ending in a period. Random.Range with ints excludes the upper
    /// bound, so the template index is 0 to 3, each with chance 1/4. The templates differ widely in
    /// variety: 176 fun-fact pairs (16 x 11), 11968 job-city-purpose triples (17 x 64 x 11), 1122
    /// job-workplace-purpose triples (17 x 6 x 11) and 21 backgrounds. Each template is still
    /// chosen equally often, so a given background sentence repeats far more often than a given
    /// city sentence.
    /// </summary>
    public string ReturnDescription()
    {
        string description = null;

        switch(UnityEngine.Random.Range(0, 4))
        {
            case 0:
                // Fun facts have no final punctuation and endings start in lower case, so joining
                // them with a comma gives one sentence; draws 1 then 5 give "Used to collect old
                // coins, but sucked at it." C# evaluates the operands left to right, so the fun
                // fact takes the earlier random draw and the ending the later one.
                description = ReturnFunFact() + ", " + ReturnFunFactEnd() + ".";
                break;

            case 1:
                // Jobs carry their own article, cities have none, and purposes begin with a
                // connecting word, so single spaces are all the joins need; draws 10, 7 and 0 give
                // "Used to work as a lawyer in Oslo to pay the bills." Three random numbers are
                // consumed, in job, city, purpose order.
                description = "Used to work as " + ReturnJob() + " in " + ReturnCity() + " " + ReturnPurpose() + ".";
                break;

            case 2:
                // Same pattern as the city template, but the place comes from ReturnWorkplace,
                // whose phrases include their article, e.g. "Used to work as a janitor in a small
                // company to afford health insurance."
                description = "Used to work as " + ReturnJob() + " in " + ReturnWorkplace() + " " + ReturnPurpose() + ".";
                break;

            case 3:
                // Backgrounds are whole clauses that start with a capital and lack a period, so
                // only the period is appended.
                description = ReturnBackground() + ".";
                break;

            default:
                description = ReturnFunFact() + ", " + ReturnFunFactEnd() + ".";
                break;
        }
        


        // Every branch of the switch assigns description, so the null it starts with is never
        // returned.
        return description;
    }

    /// <summary>
    /// Picks one of 16 opening clauses for the fun-fact template. Random.Range(0, 16) yields 0 to
    /// 15, matching the case labels one to one. Adding a line therefore means adding a case and
    /// raising the upper bound to the new count; otherwise the new case is never chosen. Each
    /// clause starts with a capital and has no trailing punctuation because ReturnDescription adds
    /// the comma and period.
    /// </summary>
    private string ReturnFunFact()
    {
        string funFact;
        switch(UnityEngine.Random.Range(0, 16))
        {
            case 0:
            funFact = "Used to play soccer in a small team";
            break;

            case 1:
            funFact = "Used to collect old coins";
            break;

            case 2:
            funFact = "Liked hunting bears in the winter";
            break;

            case 3:
            funFact = "Liked painting portraits of friends";
            break;

            case 4:
            funFact = "Participated in an insane amount of videogame tournaments";
            break;

            case 5:
            funFact = "Enjoyed swimming with sharks";
            break;

            case 6:
            funFact = "Was a player in the USA Basketball League";
            break;

            case 7:
            funFact = "Used to compete in illegal car races";
            break;

            case 8:
            funFact = "Used to be a self-improvement coach";
            break;

            case 9:
            funFact = "Was a famous Youtuber";
            break;
            
            case 10:
            funFact = "Used to sing in small gigs at night";
            break;
            
            case 11:
            funFact = "Was a famous rockstar";
            break;
            
            case 12:
            funFact = "Was a famous pop-star";
            break;
            
            case 13:
            funFact = "Used to cook exotic meals for friends";
            break;
            
            case 14:
            funFact = "Enjoyed tracking down criminals on the deep web";
            break;
            
            case 15:
            funFact = "Was a preacher in his hometown";
            break;
            
            default:
            funFact = "Used to collect old coins";
            break;
        }
        return funFact;
    }

    /// <summary>
    /// Supplies the second half of the fun-fact sentence: 11 endings for draws 0 to 10. Each starts
    /// with lower-case "but" or "and" so it reads on after the comma. As in every picker here, the
    /// Range upper bound must equal the number of cases.
    /// </summary>
    private string ReturnFunFactEnd()
    {
        string funFact;
        switch(UnityEngine.Random.Range(0, 11))
        {
            case 0:
            funFact = "but suffered an injury and stopped doing it";
            break;

            case 1:
            funFact = "and was the best at it";
            break;

            case 2:
            funFact = "but was hated for it";
            break;

            case 3:
            funFact = "and got divorced because of that";
            break;

            case 4:
            funFact = "but got sued because of that";
            break;

            case 5:
            funFact = "but sucked at it";
            break;

            case 6:
            funFact = "and got married because of that";
            break;

            case 7:
            funFact = "and won lots of awards because of that";
            break;

            case 8:
            funFact = "but suffered a car accident and stopped doing it";
            break;

            case 9:
            funFact = "but was very bad at it";
            break;

            case 10:
            funFact = "and everyone loved that";
            break;
            
            default:
            funFact = "and everyone loved that";
            break;
        }
        return funFact;
    }

    /// <summary>
    /// Returns one of 17 jobs (draws 0 to 16). Each already carries its own indefinite article, "a"
    /// or "an", because ReturnDescription inserts it straight after "Used to work as ".
    /// </summary>
    private string ReturnJob()
    {
        string job;
        switch(UnityEngine.Random.Range(0, 17))
        {
            case 0:
            job = "a CEO";
            break;

            case 1:
            job = "a cashier";
            break;

            case 2:
            job = "a janitor";
            break;

            case 3:
            job = "a bartender";
            break;

            case 4:
            job = "a retail sales associate";
            break;

            case 5:
            job = "a construction worker";
            break;

            case 6:
            job = "a medic";
            break;

            case 7:
            job = "a mechanic";
            break;

            case 8:
            job = "a psychologist";
            break;

            case 9:
            job = "a marketing specialist";
            break;
            
            case 10:
            job = "a lawyer";
            break;
            
            case 11:
            job = "a software developer";
            break;
            
            case 12:
            job = "a biologist";
            break;
            
            case 13:
            job = "an architect";
            break;
            
            case 14:
            job = "a dentist";
            break;
            
            case 15:
            job = "an engineer";
            break;
            
            case 16:
            job = "a journalist";
            break;
            
            default:
            job = "a cashier";
            break;
        }
        return job;
    }

    /// <summary>
    /// Six workplaces for draws 0 to 5, article included, placed after "in " in the workplace
    /// template.
    /// </summary>
    private string ReturnWorkplace()
    {
        string workplace;
        switch(UnityEngine.Random.Range(0, 6))
        {
            case 0:
            workplace = "an international corporation";
            break;

            case 1:
            workplace = "a big company";
            break;

            case 2:
            workplace = "a mediocre company";
            break;

            case 3:
            workplace = "a small company";
            break;

            case 4:
            workplace = "a self-owned company";
            break;

            case 5:
            workplace = "a small bussiness";
            break;

            default:
            workplace = "a small bussiness";
            break;
        }
        return workplace;
    }

    /// <summary>
    /// Eleven purpose clauses for draws 0 to 10. Each begins with a word such as "to", "in order",
    /// "with" or "because", so it can follow the city or workplace after a single space with no
    /// comma.
    /// </summary>
    private string ReturnPurpose()
    {
        string purpose;
        switch(UnityEngine.Random.Range(0, 11))
        {
            case 0:
            purpose = "to pay the bills";
            break;

            case 1:
            purpose = "in order to follow the family steps";
            break;

            case 2:
            purpose = "to keep buying illegal drugs";
            break;

            case 3:
            purpose = "to afford health insurance";
            break;

            case 4:
            purpose = "to buy a better car";
            break;

            case 5:
            purpose = "to buy a better house for the family";
            break;

            case 6:
            purpose = "with the intent of traveling the world someday";
            break;

            case 7:
            purpose = "in order to keep a comfortable lifestyle";
            break;
            
            case 8:
            purpose = "because there is nothing else this person can do";
            break;
            
            case 9:
            purpose = "with the intent of founding a big corporation someday";
            break;
            
            case 10:
            purpose = "with the desire to live peacefully in the Caribbean someday";
            break;
            
            default:
            purpose = "to pay the bills";
            break;
        }
        return purpose;
    }

    /// <summary>
    /// The largest table: Range(0, 64) gives 0 to 63, one city per case, so each city has a 1 in 64
    /// chance within the city template, or 1 in 256 overall. Names are bare, with no article, since
    /// the template writes "in " before them.
    /// </summary>
    private string ReturnCity()
    {
        string city;
        switch(UnityEngine.Random.Range(0, 64))
        {
            case 0:
            city = "São Paulo";
            break;

            case 1:
            city = "Paris";
            break;

            case 2:
            city = "Rio de Janeiro";
            break;

            case 3:
            city = "Porto Alegre";
            break;

            case 4:
            city = "New York";
            break;

            case 5:
            city = "New Orleans";
            break;

            case 6:
            city = "Rome";
            break;

            case 7:
            city = "Oslo";
            break;

            case 8:
            city = "Helsinki";
            break;
            
            case 9:
            city = "Austin";
            break;
            
            case 10:
            city = "Miami";
            break;
            
            case 11:
            city = "Berlin";
            break;
            
            case 12:
            city = "Wolfsburg";
            break;
            
            case 13:
            city = "Hamburg";
            break;
            
            case 14:
            city = "Dresden";
            break;
            
            case 15:
            city = "Zurich";
            break;
            
            case 16:
            city = "Moscow";
            break;
            
            case 17:
            city = "Lyon";
            break;
            
            case 18:
            city = "Buenos Aires";
            break;
            
            case 19:
            city = "Madrid";
            break;
            
            case 20:
            city = "Lisboa";
            break;
            
            case 21:
            city = "Gibraltar";
            break;
            
            case 22:
            city = "Stockholm";
            break;
            
            case 23:
            city = "Tokyo";
            break;
            
            case 24:
            city = "Seoul";
            break;
            
            case 25:
            city = "Beijing";
            break;
            
            case 26:
            city = "Shanghai";
            break;
            
            case 27:
            city = "Montevidéu";
            break;
            
            case 28:
            city = "Warsaw";
            break;
            
            case 29:
            city = "Barcelona";
            break;
            
            case 30:
            city = "Nantes";
            break;
            
            case 31:
            city = "London";
            break;
            
            case 32:
            city = "Liverpool";
            break;
            
            case 33:
            city = "Glasgow";
            break;
            
            case 34:
            city = "Dublin";
            break;
            
            case 35:
            city = "Las Vegas";
            break;
            
            case 36:
            city = "San Francisco";
            break;
            
            case 37:
            city = "Cleveland";
            break;
            
            case 38:
            city = "Dallas";
            break;
            
            case 39:
            city = "Phoenix";
            break;
            
            case 40:
            city = "Guadalajara";
            break;
            
            case 41:
            city = "Monterrey";
            break;
            
            case 42:
            city = "Santiago";
            break;
            
            case 43:
            city = "Rosário";
            break;
            
            case 44:
            city = "Kiev";
            break;
            
            case 45:
            city = "Curitiba";
            break;
            
            case 46:
            city = "Budapest";
            break;
            
            case 47:
            city = "Milan";
            break;
            
            case 48:
            city = "Dubai";
            break;
            
            case 49:
            city = "Cairo";
            break;
            
            case 50:
            city = "Jerusalem";
            break;
            
            case 51:
            city = "Tel Aviv";
            break;
            
            case 52:
            city = "Istanbul";
            break;
            
            case 53:
            city = "Athens";
            break;
            
            case 54:
            city = "Sarajevo";
            break;
            
            case 55:
            city = "Prague";
            break;
            
            case 56:
            city = "Amsterdam";
            break;
            
            case 57:
            city = "Brussels";
            break;
            
            case 58:
            city = "Saint Petersburg";
            break;
            
            case 59:
            city = "Sidney";
            break;
            
            case 60:
            city = "Melbourne";
            break;
            
            case 61:
            city = "Christchurch";
            break;
            
            case 62:
            city = "Wellington";
            break;
            
            case 63:
            city = "Cape Town";
            break;
            
            default:
            city = "New York";
            break;
        }
        return city;
    }

    /// <summary>
    /// Backgrounds for the fourth template, 21 entries for draws 0 to 20. Each is a capitalised
    /// clause with no final period, and each is used as the whole sentence.
    /// </summary>
    private string ReturnBackground()
    {
        string background;
        switch(UnityEngine.Random.Range(0, 21))
        {
            case 0:
            background = "Is following a military career already";
            break;

            case 1:
            background = "Is a Special Forces veteran";
            break;

            case 2:
            background = "Is an astronaut at NASA";
            break;

            case 3:
            background = "Worked in the police department";
            break;

            case 4:
            background = "Was sent to fight as a way to pay for a crime";
            break;

            case 5:
            background = "Is a freshman pilot";
            break;

            case 6:
            background = "Answered a call from God to fight the aliens";
            break;

            case 7:
            background = "Is serving obligatory Spacial Military Service";
            break;

            case 8:
            background = "Is a hobo trying to make some money serving the Spacial Military Forces";
            break;

            case 9:
            background = "Has extreme suicidal tendencies";
            break;

            case 10:
            background = "Knows everything about bugs for some reason";
            break;

            case 11:
            background = "Is a hardcore militant atheist";
            break;

            case 12:
            background = "Was cheated on twice";
            break;

            case 13:
            background = "Is a clinically diagnosed psychopath";
            break;

            case 14:
            background = "Hates that the government knows everything about everyone";
            break;

            case 15:
            background = "Loves to watch anime movies in the spare time";
            break;

            case 16:
            background = "Is a fan of superhero movies";
            break;

            case 17:
            background = "Is a fan of Tarantino movies";
            break;

            case 18:
            background = "Lived in Florida for a very long time";
            break;

            case 19:
            background = "Is a commercial pilot";
            break;

            case 20:
            background = "Is a philosophy teacher";
            break;
            
            default:
            background = "Used to work in the military already";
            break;
        }
        return background;
    }
}
