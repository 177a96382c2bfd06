/*
 * Picks a random first name or surname for a character from fixed lists kept per nation code,
 * offered through one scene-wide instance of a Unity component. Awake stores the first instance in
 * a static field and destroys the GameObject of any later one, so callers reach the lists through
 * Instance once that Awake has run. Each of the three lookup methods draws its own integer with
 * UnityEngine.Random.Range, whose integer upper bound is exclusive. It then switches on an exact,
 * case-sensitive nation code and on the drawn number to return a literal string. Apart from the
 * instance reference no state is kept, so the methods can be called in any order, and a first name
 * and a surname drawn for one character are independent of each other.
 */
using UnityEngine;

/// <summary>
/// Holds no name data in fields: every list lives as string literals inside the methods, so adding
/// a nation means adding a case to each method that should know it. The two first-name methods
/// share one set of sixteen codes, while the surname method also knows POL and NORD. Each inner
/// switch has a default branch, so for any known code a name always comes back and the fallback
/// after the outer switch is reached only for an unrecognised code.
/// </summary>
public class CharacterNameData : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake to run and read through Instance; it stays null until then. A caller
    /// that reaches Instance earlier, for example from another component's Awake, whose order
    /// against this one Unity does not fix by default, gets null and would fail when calling a
    /// lookup method on it.
    /// </summary>
    private static CharacterNameData _instance;
    /// <summary>
    /// Read-only to other code, so only Awake can change which component is the shared one.
    /// </summary>
    public static CharacterNameData Instance { get { return _instance; } }

    /// <summary>
    /// Enforces one live instance: the first component to wake registers itself and any later one
    /// removes its whole GameObject. Unity calls Awake once per component, before Start.
    /// </summary>
    private void Awake()
    {
        // The != tests use UnityEngine.Object's overloaded operators, so a former instance that
        // has been destroyed counts as null and the newcomer takes its place. The second test
        // keeps the registered component from destroying itself.
        if (_instance != null && _instance != this)
        {
            // Destroys the whole GameObject, not just this component, so any other components
            // placed on a duplicate object are removed with it. Unity carries out the destruction
            // after the current update loop rather than at once.
            Destroy(this.gameObject);
            // Leaving here keeps the duplicate from reaching the assignment in the else branch,
            // which would replace the live instance with one that is about to be destroyed.
            return;
        }
        else
        {
            // From here on, every caller that reads Instance gets this component until it is
            // destroyed.
            _instance = this;
        }
    }

    /// <summary>
    /// Returns a male first name for a nation code by drawing one integer and using it as the
    /// selector inside the list that the outer switch picks. The outer switch matches _country
    /// exactly and with case: SPN, PT, ARAB, RUS, FR, ENG, GRE, GER, ITA, CHI, JAP, KOR, AFR, ISR,
    /// ASIA and TUR. Any other string, a lower-case form such as spn, or null matches no case and
    /// reaches the final return of Victor. The draw runs before the nation check, so every call
    /// advances Unity's shared random sequence, even for an unknown code.
    /// </summary>
    public string GetMaleNameAccordingToNation(string _country)
    {
        //Generate a random number between 0 and 25 
        int rand = Random.Range(0, 26);

        //Name according to nation 
        switch (_country)
        {
            //SPN MALE
            case "SPN":
                // Maps the draw to one of 26 distinct Spanish-language names. Draws 1 to 25 hit
                // the numbered cases, and 0, which Random.Range(0, 26) can produce, lands on
                // default and returns Abel, so each name has a 1 in 26 chance. Example: a draw of
                // 13 returns Diego. Several entries carry accented letters such as Adrián, Óscar
                // or Matías, so any storage or display of the result has to handle non-ASCII text.
                switch (rand)
                {
                    // Numbering starts at 1 in every list; the 0 draw is answered by the default
                    // branch at the end of the same switch.
                    case 1:
                        return "Adrián";
                    case 2:
                        return "Sergio";
                    case 3:
                        return "Andres";
                    case 4:
                        return "Agustín";
                    case 5:
                        return "Braian";
                    case 6:
                        return "Esteban";
                    case 7:
                        return "Emiliano";
                    case 8:
                        return "Óscar";
                    case 9:
                        return "Frederico";
                    case 10:
                        return "Ramón";
                    case 11:
                        return "Fernando";
                    case 12:
                        return "Gastón";
                    case 13:
                        return "Diego";
                    case 14:
                        return "Javier";
                    case 15:
                        return "Julian";
                    case 16:
                        return "Ezequiel";
                    case 17:
                        return "Matías";
                    case 18:
                        return "Lucas";
                    case 19:
                        return "Sebastián";
                    case 20:
                        return "Guillermo";
                    case 21:
                        return "Pablo";
                    case 22:
                        return "Alejandro";
                    case 23:
                        return "Mario";
                    case 24:
                        return "Manoel";
                    case 25:
                        return "Ignacio";
                    // Besides catching 0, this branch would also catch any value above 25 if the
                    // random bound were raised without adding cases. A new case 26 would never be
                    // drawn unless the upper bound at the top of the method became 27.
                    default:
                        return "Abel";
                }

            //PT MALE
            case "PT":
                // All 26 results here are distinct, each with a 1 in 26 chance. Case 0 goes to
                // default and returns João Pedro, the only first name in this method that contains
                // a space. Code that splits a full name at its first space would therefore read
                // Pedro as the start of the surname. Example: a draw of 11 returns João, while a
                // draw of 0 returns João Pedro.
                switch (rand)
                {
                    case 1:
                        return "André";
                    case 2:
                        return "Andrei";
                    case 3:
                        return "Christiano";
                    case 4:
                        return "Eduardo";
                    case 5:
                        return "Enzo";
                    case 6:
                        return "Vinicius";
                    case 7:
                        return "Fernando";
                    case 8:
                        return "Jean";
                    case 9:
                        return "Diogo";
                    case 10:
                        return "Pedro";
                    case 11:
                        return "João";
                    case 12:
                        return "Nicolas";
                    case 13:
                        return "Samuel";
                    case 14:
                        return "Thiago";
                    case 15:
                        return "Paulo";
                    case 16:
                        return "Rodrigo";
                    case 17:
                        return "Lucas";
                    case 18:
                        return "Igor";
                    case 19:
                        return "Marcos";
                    case 20:
                        return "Felipe";
                    case 21:
                        return "Victor";
                    case 22:
                        return "Sergio";
                    case 23:
                        return "Fábio";
                    case 24:
                        return "Ricardo";
                    case 25:
                        return "Carlos";
                    default:
                        return "João Pedro";
                }

            //ARAB MALE
            case "ARAB":
                // Repeated spellings weight this draw. Muhammad is returned for 9, 16, 23 and,
                // through default, for 0, which gives 4 in 26. Mohammed comes from 10, 15 and 22,
                // and Mohamed from 8, 17 and 24, each with 3 in 26. Every other entry appears once
                // at 1 in 26, so only 19 distinct names can come out. Adding, removing or
                // renumbering one of these cases shifts those odds.
                switch (rand)
                {
                    case 1:
                        return "Abdallah";
                    case 2:
                        return "Ahmed";
                    case 3:
                        return "Omar";
                    case 4:
                        return "Khalid";
                    case 5:
                        return "Fahad";
                    case 6:
                        return "Ismail";
                    case 7:
                        return "Jamal";
                    case 8:
                        return "Mohamed";
                    case 9:
                        return "Muhammad";
                    case 10:
                        return "Mohammed";
                    case 11:
                        return "Faatir";
                    case 12:
                        return "Raahil";
                    case 13:
                        return "Raashid";
                    case 14:
                        return "Saad";
                    case 15:
                        return "Mohammed";
                    case 16:
                        return "Muhammad";
                    case 17:
                        return "Mohamed";
                    case 18:
                        return "Kaamil";
                    case 19:
                        return "Kabeer";
                    case 20:
                        return "Earon";
                    case 21:
                        return "Daamin";
                    case 22:
                        return "Mohammed";
                    case 23:
                        return "Muhammad";
                    case 24:
                        return "Mohamed";
                    case 25:
                        return "Ibrahim";
                    default:
                        return "Muhammad";
                }

            //RU MALE
            case "RUS":
                // Viktor is returned for 11 and again for 0 through default, so it comes up 2
                // times in 26 while the other 24 names come up once each. Andrei at 2 and Andrey
                // at 3 are separate strings, so any comparison by exact text treats them as two
                // different names.
                switch (rand)
                {
                    case 1:
                        return "Alexandr";
                    case 2:
                        return "Andrei";
                    case 3:
                        return "Andrey";
                    case 4:
                        return "Alexei";
                    case 5:
                        return "Dmitri";
                    case 6:
                        return "Maxim";
                    case 7:
                        return "Igor";
                    case 8:
                        return "Michail";
                    case 9:
                        return "Nicholai";
                    case 10:
                        return "Pavel";
                    case 11:
                        return "Viktor";
                    case 12:
                        return "Oleg";
                    case 13:
                        return "Vladimir";
                    case 14:
                        return "Borys";
                    case 15:
                        return "Yaroslav";
                    case 16:
                        return "Artem";
                    case 17:
                        return "Sergey";
                    case 18:
                        return "Gregory";
                    case 19:
                        return "Tomislav";
                    case 20:
                        return "Leon";
                    case 21:
                        return "Ivan";
                        case 22:
                        return "Lukas";
                    case 23:
                        return "Nemanja";
                    case 24:
                        return "Stefan";
                    case 25:
                        return "Branislav";
                    default:
                        return "Viktor";
                }

            //FR MALE
            case "FR":
                // Louis is returned both for 21 and for the default that takes 0, so it has a 2 in
                // 26 chance while every other name here has 1 in 26. Example: Random.Range gives
                // 0, no numbered case matches, and Louis comes back. Lucas, Kevin, Nicolas and
                // Noah also appear in other nations' male lists as the same strings.
                switch (rand)
                {
                    case 1:
                        return "Anthony";
                    case 2:
                        return "Andre";
                    case 3:
                        return "Charles";
                    case 4:
                        return "Chandler";
                    case 5:
                        return "Remy";
                    case 6:
                        return "Thibault";
                    case 7:
                        return "Lucas";
                    case 8:
                        return "Kevin";
                    case 9:
                        return "Adrien";
                    case 10:
                        return "Rene";
                    case 11:
                        return "Jermaine";
                    case 12:
                        return "Pierre";
                    case 13:
                        return "William";
                    case 14:
                        return "Giulian";
                    case 15:
                        return "Christopher";
                    case 16:
                        return "Nicolas";
                    case 17:
                        return "Florent";
                    case 18:
                        return "Hugo";
                    case 19:
                        return "Marc";
                    case 20:
                        return "Dennis";
                    case 21:
                        return "Louis";
                    case 22:
                        return "Noah";
                    case 23:
                        return "Yohan";
                    case 24:
                        return "Mathieu";
                    case 25:
                        return "Simon";
                    default:
                        return "Louis";
                }

            //ENG III MALE
            case "ENG":
                // Paul is reached from 24 and from 0 through default, which gives it a 2 in 26
                // chance against 1 in 26 for the rest. Some entries, such as Victor at 12, are the
                // same string as the method's final fallback, so the returned name alone does not
                // show whether the code was recognised.
                switch (rand)
                {
                    case 1:
                        return "Andrew";
                    case 2:
                        return "Adam";
                    case 3:
                        return "Curtis";
                    case 4:
                        return "Charles";
                    case 5:
                        return "Michael";
                    case 6:
                        return "George";
                    case 7:
                        return "Alex";
                    case 8:
                        return "Danny";
                    case 9:
                        return "Peter";
                    case 10:
                        return "Timothy";
                    case 11:
                        return "Brendon";
                    case 12:
                        return "Victor";
                    case 13:
                        return "Ben";
                    case 14:
                        return "David";
                    case 15:
                        return "Jack";
                    case 16:
                        return "Ethan";
                    case 17:
                        return "Harvey";
                    case 18:
                        return "Tyler";
                    case 19:
                        return "Thomas";
                    case 20:
                        return "John";
                    case 21:
                        return "Noah";
                    case 22:
                        return "Zach";
                    case 23:
                        return "Matthew";
                    case 24:
                        return "Paul";
                    case 25:
                        return "Jordan";
                    default:
                        return "Paul";
                }

            //Greece MALE
            case "GRE":
                // Three names fill two slots each: Nikolaos at 7 and 9, Panagiotis at 8 and 14,
                // and Dmitris at 23 and in the default that takes 0. Each of those has a 2 in 26
                // chance, and only 23 distinct names can be produced. Dimitrios at 4 and Dmitris
                // are different strings.
                switch (rand)
                {
                    case 1:
                        return "Anastasios";
                    case 2:
                        return "Giannis";
                    case 3:
                        return "Christos";
                    case 4:
                        return "Dimitrios";
                    case 5:
                        return "Georgios";
                    case 6:
                        return "Vasilis";
                    case 7:
                        return "Nikolaos";
                    case 8:
                        return "Panagiotis";
                    case 9:
                        return "Nikolaos";
                    case 10:
                        return "Stefanos";
                    case 11:
                        return "Alexandros";
                    case 12:
                        return "Stelios";
                    case 13:
                        return "Kostas";
                    case 14:
                        return "Panagiotis";
                    case 15:
                        return "Marios";
                    case 16:
                        return "Manolis";
                    case 17:
                        return "Konstantinos";
                    case 18:
                        return "Sebastian";
                    case 19:
                        return "Odisseas";
                    case 20:
                        return "Icarus";
                    case 21:
                        return "Stavros";
                    case 22:
                        return "Maximus";
                    case 23:
                        return "Dmitris";
                    case 24:
                        return "Nicos";
                    case 25:
                        return "Xander";
                    default:
                        return "Dmitris";
                }

            //Germany MALE
            case "GER":
                // Friedrich is returned for 10 and for the 0 draw through default, 2 in 26. The
                // other 24 names are distinct, and some are shared as exact strings with other
                // lists: Kevin with the French, Italian and African male lists, Gabriel with the
                // Israeli list and Luther with the African list. Jürgen at 19 is the one entry
                // here with a non-ASCII letter.
                switch (rand)
                {
                    case 1:
                        return "Albrecht";
                    case 2:
                        return "Axel";
                    case 3:
                        return "Albert";
                    case 4:
                        return "Bjorn";
                    case 5:
                        return "Christoph";
                    case 6:
                        return "Dieterich";
                    case 7:
                        return "Ekkehard";
                    case 8:
                        return "Erhard";
                    case 9:
                        return "Felix";
                    case 10:
                        return "Friedrich";
                    case 11:
                        return "Gabriel";
                    case 12:
                        return "Gunther";
                    case 13:
                        return "Gustav";
                    case 14:
                        return "Hans";
                    case 15:
                        return "Hermann";
                    case 16:
                        return "Herwig";
                    case 17:
                        return "Jerome";
                    case 18:
                        return "Joachim";
                    case 19:
                        return "Jürgen";
                    case 20:
                        return "Karl";
                    case 21:
                        return "Luther";
                    case 22:
                        return "Kevin";
                    case 23:
                        return "Kristopher";
                    case 24:
                        return "Dominik";
                    case 25:
                        return "Dario";
                    default:
                        return "Friedrich";
                }

            //Italy MALE
            case "ITA":
                // Lorenzo comes from 23 and from 0 through default, 2 in 26; all other entries are
                // single. Example: a draw of 20 returns Luigi and a draw of 0 returns Lorenzo.
                // Andrea at 1 is also returned for nation codes other than ITA only if another
                // list adds it, since no other male list shown here contains it.
                switch (rand)
                {
                    case 1:
                        return "Andrea";
                    case 2:
                        return "Danilo";
                    case 3:
                        return "Emil";
                    case 4:
                        return "Francesco";
                    case 5:
                        return "Claudio";
                    case 6:
                        return "Marco";
                    case 7:
                        return "Filippo";
                    case 8:
                        return "Sebastiano";
                    case 9:
                        return "Giuseppe";
                    case 10:
                        return "Enzo";
                    case 11:
                        return "Alessandro";
                    case 12:
                        return "Simone";
                    case 13:
                        return "Fabrizio";
                    case 14:
                        return "Stefano";
                    case 15:
                        return "Frederico";
                    case 16:
                        return "Davide";
                    case 17:
                        return "Kevin";
                    case 18:
                        return "Arturo";
                    case 19:
                        return "Mattia";
                    case 20:
                        return "Luigi";
                    case 21:
                        return "Mario";
                    case 22:
                        return "Gianluca";
                    case 23:
                        return "Lorenzo";
                    case 24:
                        return "Pietro";
                    case 25:
                        return "Michele";
                    default:
                        return "Lorenzo";
                }

            //CHINA MALE
            case "CHI":
                // Wu is returned for 12 and again for 0 through default, so it has 2 in 26.
                // Several entries here, such as Chen, are also surnames in the ASIA surname list.
                // A caller that pairs a CHI first name with a surname can therefore get the same
                // string in both parts, because the two draws are independent.
                switch (rand)
                {
                    case 1:
                        return "Ba";
                    case 2:
                        return "Cao";
                    case 3:
                        return "Che";
                    case 4:
                        return "Hai";
                    case 5:
                        return "Gang";
                    case 6:
                        return "Yuanyi";
                    case 7:
                        return "Yi";
                    case 8:
                        return "Wei";
                    case 9:
                        return "Chen";
                    case 10:
                        return "Cheng";
                    case 11:
                        return "Shi";
                    case 12:
                        return "Wu";
                    case 13:
                        return "Deng";
                    case 14:
                        return "Duan";
                    case 15:
                        return "Feng";
                    case 16:
                        return "Gao";
                    case 17:
                        return "Lin";
                    case 18:
                        return "He";
                    case 19:
                        return "Huang";
                    case 20:
                        return "Han";
                    case 21:
                        return "Jiang";
                    case 22:
                        return "Dong";
                    case 23:
                        return "Liu";
                    case 24:
                        return "Liao";
                    case 25:
                        return "Fu";
                    default:
                        return "Wu";
                }

            //Japan MALE
            case "JAP":
                // Akira is returned for 8 and for the 0 draw through default, giving 2 in 26; the
                // rest of the 25 distinct names each have 1 in 26. Example: a draw of 15 returns
                // Riku.
                switch (rand)
                {
                    case 1:
                        return "Yosuke";
                    case 2:
                        return "Keisuke";
                    case 3:
                        return "Daichi";
                    case 4:
                        return "Hinata";
                    case 5:
                        return "Hiroke";
                    case 6:
                        return "Shinta";
                    case 7:
                        return "Yuji";
                    case 8:
                        return "Akira";
                    case 9:
                        return "Ryotaro";
                    case 10:
                        return "Shun";
                    case 11:
                        return "Kei";
                    case 12:
                        return "Ritsu";
                    case 13:
                        return "Kodai";
                    case 14:
                        return "Keita";
                    case 15:
                        return "Riku";
                    case 16:
                        return "Haruya";
                    case 17:
                        return "Kai";
                    case 18:
                        return "Yutaro";
                    case 19:
                        return "Takuma";
                    case 20:
                        return "Kento";
                    case 21:
                        return "Taichi";
                    case 22:
                        return "Kuzanari";
                    case 23:
                        return "Kaisei";
                    case 24:
                        return "Ryo";
                    case 25:
                        return "Naoki";
                    default:
                        return "Akira";
                }

            //South Korea MALE
            case "KOR":
                // Do-Yeong answers both 25 and the default that takes 0, so it has a 2 in 26
                // chance. Every entry is a hyphenated pair, and the capital after the hyphen is
                // not uniform, for example Ye-jun against Do-Yun. A comparison by exact text
                // treats those forms as the returned strings stand.
                switch (rand)
                {
                    case 1:
                        return "Min-Jun";
                    case 2:
                        return "Seo-Jun";
                    case 3:
                        return "Ye-jun";
                    case 4:
                        return "Do-Yun";
                    case 5:
                        return "Ha-Jun";
                    case 6:
                        return "Jun-Seo";
                    case 7:
                        return "Jun-U";
                    case 8:
                        return "Hyeon-u";
                    case 9:
                        return "Ji-Hun";
                    case 10:
                        return "Geon-u";
                    case 11:
                        return "Seon-U";
                    case 12:
                        return "Seung-Hyeon";
                    case 13:
                        return "Jeong-U";
                    case 14:
                        return "Si-hu";
                    case 15:
                        return "Jae-Yun";
                    case 16:
                        return "Tae-Yun";
                    case 17:
                        return "Dong-Hyeon";
                    case 18:
                        return "Eun-Seong";
                    case 19:
                        return "Yun-Ho";
                    case 20:
                        return "Min-Chan";
                    case 21:
                        return "Seung-Jun";
                    case 22:
                        return "Jun-Ho";
                    case 23:
                        return "Min-Hyeok";
                    case 24:
                        return "I-Jun";
                    case 25:
                        return "Do-Yeong";
                    default:
                        return "Do-Yeong";
                }

            //African MALE
            case "AFR":
                // Christian is returned for 24 and for 0 through default, 2 in 26. Ibrahim and
                // Ahmed in this list are the same strings as in the ARAB male list, and Noah,
                // Kevin and Luther appear in other lists too, so a name alone does not identify
                // which nation code produced it.
                switch (rand)
                {
                    case 1:
                        return "Suleiman";
                    case 2:
                        return "Ishaq";
                    case 3:
                        return "Ola";
                    case 4:
                        return "Kevin";
                    case 5:
                        return "Ibrahim";
                    case 6:
                        return "Joel";
                    case 7:
                        return "Didier";
                    case 8:
                        return "Ahmed";
                    case 9:
                        return "Emmanuel";
                    case 10:
                        return "James";
                    case 11:
                        return "Kelechi";
                    case 12:
                        return "Tobias";
                    case 13:
                        return "Josh";
                    case 14:
                        return "Umar";
                    case 15:
                        return "Noah";
                    case 16:
                        return "Alhassan";
                    case 17:
                        return "Njabulo";
                    case 18:
                        return "Luke";
                    case 19:
                        return "Luther";
                    case 20:
                        return "Dumisani";
                    case 21:
                        return "Bogani";
                    case 22:
                        return "Tebogo";
                    case 23:
                        return "Alexis";
                    case 24:
                        return "Christian";
                    case 25:
                        return "Frank";
                    default:
                        return "Christian";
                }

            //ISR MALE
            case "ISR":
                // David is reached from 5 and from the 0 draw through default, for a 2 in 26
                // chance. Michael, Matthew and Ben are also in the English list, and Gabriel is
                // also in the German one, as identical strings.
                switch (rand)
                {
                    case 1:
                        return "Abba";
                    case 2:
                        return "Avraham";
                    case 3:
                        return "Binyamin";
                    case 4:
                        return "Daniel";
                    case 5:
                        return "David";
                    case 6:
                        return "Efrayim";
                    case 7:
                        return "Eliezer";
                    case 8:
                        return "Ezra";
                    case 9:
                        return "Gad";
                    case 10:
                        return "Gabriel";
                    case 11:
                        return "Immanuel";
                    case 12:
                        return "Levi";
                    case 13:
                        return "Michael";
                    case 14:
                        return "Matthew";
                    case 15:
                        return "Moshe";
                    case 16:
                        return "Natan";
                    case 17:
                        return "Noam";
                    case 18:
                        return "Shimon";
                    case 19:
                        return "Toviyah";
                    case 20:
                        return "Ezekiel";
                    case 21:
                        return "Yisrael";
                    case 22:
                        return "Yoav";
                    case 23:
                        return "Yoel";
                    case 24:
                        return "Ben";
                    case 25:
                        return "Zelig";
                    default:
                        return "David";
                }

            //ASIA MALE
            case "ASIA":
                // Karim is returned for 23 and for 0 through default, 2 in 26; the other 24
                // entries each have 1 in 26. Victor at 24 is the same string as the method's
                // fallback, so an ASIA character can legitimately receive the same name that an
                // unknown code gets.
                switch (rand)
                {
                    case 1:
                        return "Chanathip";
                    case 2:
                        return "Aadesh";
                    case 3:
                        return "Adit";
                    case 4:
                        return "Diasha";
                    case 5:
                        return "Devansh";
                    case 6:
                        return "Purav";
                    case 7:
                        return "Rajiv";
                    case 8:
                        return "Raghav";
                    case 9:
                        return "Sanjay";
                    case 10:
                        return "Sahid";
                    case 11:
                        return "Samir";
                    case 12:
                        return "Tushar";
                    case 13:
                        return "Viraj";
                    case 14:
                        return "Yash";
                    case 15:
                        return "Anurak";
                    case 16:
                        return "Aaron";
                    case 17:
                        return "Kasemchai";
                    case 18:
                        return "Narong";
                    case 19:
                        return "Pravat";
                    case 20:
                        return "Ibrahim";
                    case 21:
                        return "Faouzi";
                    case 22:
                        return "Said";
                    case 23:
                        return "Karim";
                    case 24:
                        return "Victor";
                    case 25:
                        return "Moustapha";
                    default:
                        return "Karim";
                }

            //TUR MALE
            case "TUR":
                // Asim answers both 25 and the default that catches 0, so it has a 2 in 26 chance.
                // This is the last male list. After the outer switch, only codes that matched none
                // of the sixteen cases reach the Victor fallback, since each inner switch returns
                // on every path.
                switch (rand)
                {
                    case 1:
                        return "Ali";
                    case 2:
                        return "Enes";
                    case 3:
                        return "Samed";
                    case 4:
                        return "Yasin";
                    case 5:
                        return "Ozan";
                    case 6:
                        return "Deniz";
                    case 7:
                        return "Metehan";
                    case 8:
                        return "Atakan";
                    case 9:
                        return "Umut";
                    case 10:
                        return "Zafer";
                    case 11:
                        return "Mustafa";
                    case 12:
                        return "Erten";
                    case 13:
                        return "Ilkay";
                    case 14:
                        return "Adem";
                    case 15:
                        return "Ersin";
                    case 16:
                        return "Amir";
                    case 17:
                        return "Halil";
                    case 18:
                        return "Osman";
                    case 19:
                        return "Ahmet";
                    case 20:
                        return "Furkan";
                    case 21:
                        return "Bilal";
                    case 22:
                        return "Sinan";
                    case 23:
                        return "Serkan";
                    case 24:
                        return "Taylan";
                    case 25:
                        return "Asim";
                    default:
                        return "Asim";
                }
        }

        //In case everything fails 
        return "Victor";
    }

    /// <summary>
    /// Works like the male lookup but draws with Random.Range(0, 15), so each list holds 14
    /// numbered entries plus a default that answers the 0 draw, 15 outcomes in all. It accepts the
    /// same sixteen codes; anything else, including POL, NORD, a lower-case code or null, returns
    /// Maria. Because the bound is 15 and not the 26 used for male names and surnames, a case
    /// numbered above 14 in this method is never drawn unless the bound is raised to match.
    /// </summary>
    public string GetFemaleNameAccordingToNation(string _country)
    {
        //Generate a random number between 0 and 14 
        int rand = Random.Range(0, 15);

        //Name according to nation 
        switch (_country)
        {
            //SPN FEMALE
            case "SPN":
                // Liliana is returned for 14 and for the 0 draw through default, so it comes up 2
                // times in 15, while each other name has 1 in 15. Example: a draw of 7 returns
                // Laura. Maria at 1 is the same string as the method's fallback.
                switch (rand)
                {
                    case 1:
                        return "Maria";
                    case 2:
                        return "Ana";
                    case 3:
                        return "Carmen";
                    case 4:
                        return "Isabel";
                    case 5:
                        return "Josefa";
                    case 6:
                        return "Rosa";
                    case 7:
                        return "Laura";
                    case 8:
                        return "Cristina";
                    case 9:
                        return "Marta";
                    case 10:
                        return "Francisca";
                    case 11:
                        return "Dolores";
                    case 12:
                        return "Sara";
                    case 13:
                        return "Elena";
                    case 14:
                        return "Liliana";
                    default:
                        return "Liliana";
                }

            //PT FEMALE
            case "PT":
                // Mariana answers both 14 and the default that takes 0, a 2 in 15 chance against 1
                // in 15 for each of the other thirteen. Camille at 13 is the only entry here
                // without a Portuguese-style ending, and it is still reached only through this PT
                // list.
                switch (rand)
                {
                    case 1:
                        return "Beatriz";
                    case 2:
                        return "Leticia";
                    case 3:
                        return "Juliana";
                    case 4:
                        return "Sandra";
                    case 5:
                        return "Valentina";
                    case 6:
                        return "Josefine";
                    case 7:
                        return "Sonia";
                    case 8:
                        return "Manuela";
                    case 9:
                        return "Laiza";
                    case 10:
                        return "Daniela";
                    case 11:
                        return "Sofia";
                    case 12:
                        return "Fernanda";
                    case 13:
                        return "Camille";
                    case 14:
                        return "Mariana";
                    default:
                        return "Mariana";
                }

            //ARAB FEMALE
            case "ARAB":
                // Salwa is returned for 14 and for 0 through default, 2 in 15. The thirteen other
                // names are distinct, so 14 different strings can come out of this list.
                switch (rand)
                {
                    case 1:
                        return "Amira";
                    case 2:
                        return "Dina";
                    case 3:
                        return "Aisha";
                    case 4:
                        return "Nada";
                    case 5:
                        return "Rania";
                    case 6:
                        return "Salma";
                    case 7:
                        return "Shimaa";
                    case 8:
                        return "Mona";
                    case 9:
                        return "Mariam";
                    case 10:
                        return "Nayla";
                    case 11:
                        return "Raja";
                    case 12:
                        return "Noura";
                    case 13:
                        return "Lana";
                    case 14:
                        return "Salwa";
                    default:
                        return "Salwa";
                }

            //RU FEMALE
            case "RUS":
                // Anastasia fills both 13 and 14, so it has 2 in 15. The default for the 0 draw
                // returns Viktorya, while 12 returns Viktoriya; the two are different strings.
                // Anastasiya at 8 is also distinct from Anastasia. This list therefore yields 14
                // different strings.
                switch (rand)
                {
                    case 1:
                        return "Maryya";
                    case 2:
                        return "Valentyna";
                    case 3:
                        return "Elena";
                    case 4:
                        return "Natalya";
                    case 5:
                        return "Olga";
                    case 6:
                        return "Tatyana";
                    case 7:
                        return "Svetlana";
                    case 8:
                        return "Anastasiya";
                    case 9:
                        return "Marina";
                    case 10:
                        return "Lyudmila";
                    case 11:
                        return "Kristina";
                    case 12:
                        return "Viktoriya";
                    case 13:
                        return "Anastasia";
                    case 14:
                        return "Anastasia";
                    default:
                        return "Viktorya";
                }

            //FR FEMALE
            case "FR":
                // Denise is reached from 14 and from the 0 draw through default, 2 in 15. Patricia
                // at 10 is also in the English and African female lists as the same string.
                switch (rand)
                {
                    case 1:
                        return "Marie";
                    case 2:
                        return "Nathalie";
                    case 3:
                        return "Catherine";
                    case 4:
                        return "Monique";
                    case 5:
                        return "Christine";
                    case 6:
                        return "Anne";
                    case 7:
                        return "Valerie";
                    case 8:
                        return "Sophie";
                    case 9:
                        return "Nicole";
                    case 10:
                        return "Patricia";
                    case 11:
                        return "Brigitte";
                    case 12:
                        return "Stephanie";
                    case 13:
                        return "Veronique";
                    case 14:
                        return "Denise";
                    default:
                        return "Denise";
                }

            //ENG III FEMALE
            case "ENG":
                // Rebecca answers 14 and the default that takes 0, so it comes up 2 times in 15.
                // Several entries, such as Patricia, Jennifer, Barbara, Michelle, Melissa, Angela
                // and Julie, are repeated exactly in the African list.
                switch (rand)
                {
                    case 1:
                        return "Mary";
                    case 2:
                        return "Linda";
                    case 3:
                        return "Patricia";
                    case 4:
                        return "Jennifer";
                    case 5:
                        return "Barbara";
                    case 6:
                        return "Karen";
                    case 7:
                        return "Nancy";
                    case 8:
                        return "Michelle";
                    case 9:
                        return "Carol";
                    case 10:
                        return "Margaret";
                    case 11:
                        return "Melissa";
                    case 12:
                        return "Angela";
                    case 13:
                        return "Julie";
                    case 14:
                        return "Rebecca";
                    default:
                        return "Rebecca";
                }

            //Greece FEMALE
            case "GRE":
                // Stamatia is returned for 14 and for 0 through default, 2 in 15. Each of the
                // remaining thirteen names has 1 in 15. Example: a draw of 9 returns Alexandra.
                switch (rand)
                {
                    case 1:
                        return "Ioanna";
                    case 2:
                        return "Vasiliki";
                    case 3:
                        return "Aikaterini";
                    case 4:
                        return "Evangelia";
                    case 5:
                        return "Georgia";
                    case 6:
                        return "Panagiota";
                    case 7:
                        return "Despoina";
                    case 8:
                        return "Kalliopi";
                    case 9:
                        return "Alexandra";
                    case 10:
                        return "Theodora";
                    case 11:
                        return "Styliani";
                    case 12:
                        return "Evgenia";
                    case 13:
                        return "Konstantina";
                    case 14:
                        return "Stamatia";
                    default:
                        return "Stamatia";
                }

            //Germany FEMALE
            case "GER":
                // Bettina answers 14 and the 0 draw through default, giving 2 in 15. Maria at 1
                // matches the method's fallback string, and Christine at 5 also appears in the
                // French list.
                switch (rand)
                {
                    case 1:
                        return "Maria";
                    case 2:
                        return "Ursula";
                    case 3:
                        return "Helga";
                    case 4:
                        return "Monika";
                    case 5:
                        return "Christine";
                    case 6:
                        return "Marianne";
                    case 7:
                        return "Hildegard";
                    case 8:
                        return "Doris";
                    case 9:
                        return "Angelika";
                    case 10:
                        return "Ruth";
                    case 11:
                        return "Regina";
                    case 12:
                        return "Eva";
                    case 13:
                        return "Katharina";
                    case 14:
                        return "Bettina";
                    default:
                        return "Bettina";
                }

            //ITALY FEMALE
            case "ITA":
                // Chiara is returned for 14 and for 0 through default, so it has 2 in 15. Maria at
                // 3 and Elena at 5 are the same strings as in the Spanish and Russian lists.
                switch (rand)
                {
                    case 1:
                        return "Giuseppina";
                    case 2:
                        return "Francesca";
                    case 3:
                        return "Maria";
                    case 4:
                        return "Rita";
                    case 5:
                        return "Elena";
                    case 6:
                        return "Antonietta";
                    case 7:
                        return "Patrizia";
                    case 8:
                        return "Antonella";
                    case 9:
                        return "Stefania";
                    case 10:
                        return "Barbara";
                    case 11:
                        return "Grazia";
                    case 12:
                        return "Margherita";
                    case 13:
                        return "Rosaria";
                    case 14:
                        return "Chiara";
                    default:
                        return "Chiara";
                }

            //CHINA FEMALE
            case "CHI":
                // Qing answers both 14 and the default that takes 0, 2 in 15. Example: a draw of 0
                // returns Qing, and a draw of 11 returns Lijuan.
                switch (rand)
                {
                    case 1:
                        return "Bai";
                    case 2:
                        return "Chun";
                    case 3:
                        return "Chunhua";
                    case 4:
                        return "Daiyu";
                    case 5:
                        return "Guang";
                    case 6:
                        return "Huilang";
                    case 7:
                        return "Jiao";
                    case 8:
                        return "Jin";
                    case 9:
                        return "Lai";
                    case 10:
                        return "Lan";
                    case 11:
                        return "Lijuan";
                    case 12:
                        return "Mayleen";
                    case 13:
                        return "Mingzhu";
                    case 14:
                        return "Qing";
                    default:
                        return "Qing";
                }

            //Japan FEMALE
            case "JAP":
                // Hatsue is reached from 14 and from 0 through default, a 2 in 15 chance. The
                // remaining entries each have 1 in 15, including Shigeru at 1, which the code
                // returns for JAP like any other entry.
                switch (rand)
                {
                    case 1:
                        return "Shigeru";
                    case 2:
                        return "Sachiko";
                    case 3:
                        return "Masako";
                    case 4:
                        return "Katsumi";
                    case 5:
                        return "Yoko";
                    case 6:
                        return "Michiko";
                    case 7:
                        return "Yoshiko";
                    case 8:
                        return "Hiromi";
                    case 9:
                        return "Hiroko";
                    case 10:
                        return "Hisako";
                    case 11:
                        return "Yasuko";
                    case 12:
                        return "Miyoko";
                    case 13:
                        return "Teruko";
                    case 14:
                        return "Hatsue";
                    default:
                        return "Hatsue";
                }

            //South Korea FEMALE
            case "KOR":
                // Every one of the 15 outcomes here is a different string: 14 returns Yeon-Seo and
                // the default for 0 returns Da-Yeon. This is one of the few female lists with no
                // repeated name, so each has exactly 1 in 15.
                switch (rand)
                {
                    case 1:
                        return "Ji-u";
                    case 2:
                        return "Seo-Yun";
                    case 3:
                        return "Seo-Yeon";
                    case 4:
                        return "Seo-Hyeon";
                    case 5:
                        return "Yun-Seo";
                    case 6:
                        return "Ji-Yu";
                    case 7:
                        return "Chae-Won";
                    case 8:
                        return "Su-A";
                    case 9:
                        return "Ye-Eun";
                    case 10:
                        return "Ye-Won";
                    case 11:
                        return "Seo-Yeong";
                    case 12:
                        return "Ye-Jin";
                    case 13:
                        return "Ye-seo";
                    case 14:
                        return "Yeon-Seo";
                    default:
                        return "Da-Yeon";
                }

            //African FEMALE
            case "AFR":
                // Cynthia is returned for 14 and for 0 through default, 2 in 15. Maria at 1 is the
                // same string as the method's fallback. Like the English list, it includes
                // Patricia, Jennifer, Barbara, Michelle, Melissa, Angela and Julie.
                switch (rand)
                {
                    case 1:
                        return "Maria";
                    case 2:
                        return "Lindiwe";
                    case 3:
                        return "Patricia";
                    case 4:
                        return "Jennifer";
                    case 5:
                        return "Barbara";
                    case 6:
                        return "Sarah";
                    case 7:
                        return "Zanele";
                    case 8:
                        return "Michelle";
                    case 9:
                        return "Gladys";
                    case 10:
                        return "Nokuthula";
                    case 11:
                        return "Melissa";
                    case 12:
                        return "Angela";
                    case 13:
                        return "Julie";
                    case 14:
                        return "Cynthia";
                    default:
                        return "Cynthia";
                }

            //ISRAEL FEMALE
            case "ISR":
                // Tatiana answers 14 and the 0 draw through default, so it has 2 in 15. Sarah at 3
                // also appears in the African list and Rebecca at 5 in the English one.
                switch (rand)
                {
                    case 1:
                        return "Rachel";
                    case 2:
                        return "Ester";
                    case 3:
                        return "Sarah";
                    case 4:
                        return "Miriam";
                    case 5:
                        return "Rebecca";
                    case 6:
                        return "Miykhal";
                    case 7:
                        return "Yael";
                    case 8:
                        return "Leah";
                    case 9:
                        return "Rut";
                    case 10:
                        return "Chayah";
                    case 11:
                        return "Yelena";
                    case 12:
                        return "Irina";
                    case 13:
                        return "Deborah";
                    case 14:
                        return "Tatiana";
                    default:
                        return "Tatiana";
                }

            //ASIA FEMALE
            case "ASIA":
                // Wanida is returned for 14 and for the default that catches 0, 2 in 15. Each of
                // the other thirteen entries has 1 in 15. Example: a draw of 12 returns Nittaya.
                switch (rand)
                {
                    case 1:
                        return "Sunita";
                    case 2:
                        return "Anita";
                    case 3:
                        return "Gita";
                    case 4:
                        return "Rekha";
                    case 5:
                        return "Manju";
                    case 6:
                        return "Shanti";
                    case 7:
                        return "Asha";
                    case 8:
                        return "Usha";
                    case 9:
                        return "Sushila";
                    case 10:
                        return "Lalita";
                    case 11:
                        return "Savitri";
                    case 12:
                        return "Nittaya";
                    case 13:
                        return "Latda";
                    case 14:
                        return "Wanida";
                    default:
                        return "Wanida";
                }

            //TUR FEMALE
            case "TUR":
                // Sevda answers 14 and 0 through default, 2 in 15. Hülya and Özlem carry non-ASCII
                // letters. This is the last female list; after it, only codes that matched none of
                // the sixteen cases fall through to the Maria fallback.
                switch (rand)
                {
                    case 1:
                        return "Fatma";
                    case 2:
                        return "Emine";
                    case 3:
                        return "Hatice";
                    case 4:
                        return "Ayse";
                    case 5:
                        return "Meryem";
                    case 6:
                        return "Hülya";
                    case 7:
                        return "Özlem";
                    case 8:
                        return "Aysel";
                    case 9:
                        return "Zeliha";
                    case 10:
                        return "Kadriye";
                    case 11:
                        return "Selma";
                    case 12:
                        return "Arzu";
                    case 13:
                        return "Naciye";
                    case 14:
                        return "Sevda";
                    default:
                        return "Sevda";
                }
        }

        //If anything fails 
        return "Maria";
    }

    /// <summary>
    /// Draws 0 to 25 like the male lookup and maps the value to a surname for one of eighteen
    /// codes: the sixteen the first-name methods know, plus POL and NORD. Passing POL or NORD to
    /// the first-name methods gives their fallbacks, Victor or Maria. This method returns a list
    /// entry for them, so a character built from all three calls with one of those codes gets a
    /// fallback first name with a nation-specific surname. Unknown codes and null return Jones,
    /// which is also Jones at case 7 of the ENG list.
    /// </summary>
    public string GetSurnameAccordingToNation(string _country)
    {
        //Generate a random number between 0 and 25 
        int rand = Random.Range(0, 26);

        //Name according to nation 
        switch (_country)
        {
            //SPN SURNAME                                       
            case "SPN":
                // Vargas is returned for 24 and for the 0 draw through default, so it has 2 in 26.
                // Several entries carry accents, for example Rodríguez, García, Benítez, Muñoz,
                // Marín and Díaz, while others such as Hernandez, Lopez and Martinez are written
                // without them.
                switch (rand)
                {
                    case 1:
                        return "Aguado";
                    case 2:
                        return "Alba";
                    case 3:
                        return "Hernandez";
                    case 4:
                        return "Lopez";
                    case 5:
                        return "Alonso";
                    case 6:
                        return "Torres";
                    case 7:
                        return "Arribas";
                    case 8:
                        return "Arroyo";
                    case 9:
                        return "Rodríguez";
                    case 10:
                        return "Bautista";
                    case 11:
                        return "García";
                    case 12:
                        return "Reyes";
                    case 13:
                        return "Caballero";
                    case 14:
                        return "Andrada";
                    case 15:
                        return "Benítez";
                    case 16:
                        return "Martinez";
                    case 17:
                        return "Cabrera";
                    case 18:
                        return "Gomez";
                    case 19:
                        return "Muñoz";
                    case 20:
                        return "Ortega";
                    case 21:
                        return "Castillo";
                    case 22:
                        return "Ramirez";
                    case 23:
                        return "Marín";
                    case 24:
                        return "Vargas";
                    case 25:
                        return "Díaz";
                    default:
                        return "Vargas";
                }

            //PT SURNAME
            case "PT":
                // Silva answers 25 and the default that takes 0, for 2 in 26. Silva is a separate
                // string from da Silva at 21, and Souza at 5 from de Souza at 4. Several entries
                // start with a lower-case particle and contain a space, which matters to any code
                // that capitalises or splits names.
                switch (rand)
                {
                    case 1:
                        return "Antunes";
                    case 2:
                        return "de Alencar";
                    case 3:
                        return "de Carvalho";
                    case 4:
                        return "de Souza";
                    case 5:
                        return "Souza";
                    case 6:
                        return "Oliveira";
                    case 7:
                        return "Martins";
                    case 8:
                        return "Cruz";
                    case 9:
                        return "Duarte";
                    case 10:
                        return "Freitas";
                    case 11:
                        return "Machado";
                    case 12:
                        return "Medeiros";
                    case 13:
                        return "Nunes";
                    case 14:
                        return "Alves";
                    case 15:
                        return "Guedes";
                    case 16:
                        return "Gonçalves";
                    case 17:
                        return "Pereira";
                    case 18:
                        return "Pacheco";
                    case 19:
                        return "Neves";
                    case 20:
                        return "Monteiro";
                    case 21:
                        return "da Silva";
                    case 22:
                        return "Falcão";
                    case 23:
                        return "de Assunção";
                    case 24:
                        return "Braga";
                    case 25:
                        return "Silva";
                    default:
                        return "Silva";
                }

            //ARAB SURNAME 
            case "ARAB":
                // Faheem is returned for 7 and for 0 through default, 2 in 26. Entries mix prefix
                // styles, such as Al-Fadhli with a hyphen, Al Mansoury with a space and Ben Yahia
                // as two words, so the returned surname can hold spaces or hyphens.
                switch (rand)
                {
                    case 1:
                        return "Al-Fadhli";
                    case 2:
                        return "Al-Amuli";
                    case 3:
                        return "Ashhad";
                    case 4:
                        return "Barakat";
                    case 5:
                        return "Ben Yahia";
                    case 6:
                        return "Dawoud";
                    case 7:
                        return "Faheem";
                    case 8:
                        return "Al-Farsi";
                    case 9:
                        return "Al-Ghamdi";
                    case 10:
                        return "Hadid";
                    case 11:
                        return "Kazem";
                    case 12:
                        return "Shariq";
                    case 13:
                        return "Bensoussan";
                    case 14:
                        return "Mebarek";
                    case 15:
                        return "Maalouf";
                    case 16:
                        return "Kassab";
                    case 17:
                        return "Sader";
                    case 18:
                        return "Al Mansoury";
                    case 19:
                        return "Shaker";
                    case 20:
                        return "Yaslam";
                    case 21:
                        return "Khalfan";
                    case 22:
                        return "El Mohamady";
                    case 23:
                        return "Hassan";
                    case 24:
                        return "Said";
                    case 25:
                        return "Sobhi";
                    default:
                        return "Faheem";
                }

            //RUSSIA SURNAME
            case "RUS":
                // Every one of the 26 outcomes differs here. The default for the 0 draw returns
                // Viktor, the same string as an entry in the RUS male list. An RUS character can
                // therefore end up with Viktor as both first name and surname, because the two
                // draws are independent. Árvai, Bognár and Csiszár carry non-ASCII letters.
                switch (rand)
                {
                    case 1:
                        return "Parshikov";
                    case 2:
                        return "Annenkov";
                    case 3:
                        return "Astafyev";
                    case 4:
                        // The accented initial means the string does not begin with a plain ASCII
                        // letter, which affects any ordinal sort or first-letter grouping of
                        // surnames.
                        return "Árvai";
                    case 5:
                        return "Nikolayev";
                    case 6:
                        return "Bognár";
                    case 7:
                        return "Sobolevsky";
                    case 8:
                        return "Belinsky";
                    case 9:
                        return "Vasnetsov";
                    case 10:
                        return "Csiszár";
                    case 11:
                        return "Vashchenko";
                    case 12:
                        return "Derevyanko";
                    case 13:
                        return "Yevtushenko";
                    case 14:
                        return "Zelensky";
                    case 15:
                        return "Zoshchenko";
                    case 16:
                        return "Gerasimov";
                    case 17:
                        return "Grebenshchikov";
                    case 18:
                        return "Dorokhov";
                    case 19:
                        return "Denisov";
                    case 20:
                        return "Zakharchenko";
                    case 21:
                        return "Ignatyev";
                    case 22:
                        return "Korzhakov";
                    case 23:
                        return "Kovalevsky";
                    case 24:
                        return "Lukashenko";
                    case 25:
                        return "Makarov";
                    default:
                        return "Viktor";
                }

            //FRANCE SURNAME
            case "FR":
                // Delcroix is returned for 7 and for 0 through default, 2 in 26. Many entries
                // contain spaces or apostrophes, for example De Vos, D'Aguesseau or Van den
                // Broeck, and capitalisation of particles varies, as with Van Den Berghe at 25.
                switch (rand)
                {
                    case 1:
                        return "Arsenault";
                    case 2:
                        return "De Vos";
                    case 3:
                        return "Boudreaux";
                    case 4:
                        return "Bettencourt";
                    case 5:
                        return "Delavigne";
                    case 6:
                        return "Cochet";
                    case 7:
                        return "Delcroix";
                    case 8:
                        return "De Saint-Pierre";
                    case 9:
                        return "D'Aguesseau";
                    case 10:
                        return "Fauveau";
                    case 11:
                        return "Grignard";
                    case 12:
                        return "Guerrier";
                    case 13:
                        return "LaClaire";
                    case 14:
                        return "Micheaux";
                    case 15:
                        return "Morand";
                    case 16:
                        return "Olivier";
                    case 17:
                        return "Perrault";
                    case 18:
                        return "Saint-Yves";
                    case 19:
                        return "Thibodeaux";
                    case 20:
                        return "Willems";
                    case 21:
                        return "Coomans";
                    case 22:
                        return "Lenaerts";
                    case 23:
                        return "De Vreese";
                    case 24:
                        return "Van den Broeck";
                    case 25:
                        return "Van Den Berghe";
                    default:
                        return "Delcroix";
                }

            //ENG III SURNAME
            case "ENG":
                // Parker answers 13 and the default that catches 0, so it has 2 in 26. O'Connor at
                // 6 contains an apostrophe, which has to survive any text format the name is
                // written to. Jones at 7 is the same string as the method's final fallback.
                switch (rand)
                {
                    case 1:
                        return "Smith";
                    case 2:
                        return "Adams";
                    case 3:
                        return "Turner";
                    case 4:
                        return "McCarthy";
                    case 5:
                        return "Howard";
                    case 6:
                        return "O'Connor";
                    case 7:
                        return "Jones";
                    case 8:
                        return "Taylor";
                    case 9:
                        return "Wilson";
                    case 10:
                        return "Davies";
                    case 11:
                        return "Phillips";
                    case 12:
                        return "Wright";
                    case 13:
                        return "Parker";
                    case 14:
                        return "Bennet";
                    case 15:
                        return "Green";
                    case 16:
                        return "Harrison";
                    case 17:
                        return "Mitchell";
                    case 18:
                        return "Ross";
                    case 19:
                        return "Foster";
                    case 20:
                        return "Sanders";
                    case 21:
                        return "Baker";
                    case 22:
                        return "Young";
                    case 23:
                        return "Lewis";
                    case 24:
                        return "Thompson";
                    case 25:
                        return "Anderson";
                    default:
                        return "Parker";
                }

            //GREECE SURNAME
            case "GRE":
                // Papadopoulos is returned for 1 and for the 0 draw through default, 2 in 26. The
                // other 24 entries are distinct. Example: a draw of 23 returns Rigas.
                switch (rand)
                {
                    case 1:
                        return "Papadopoulos";
                    case 2:
                        return "Georgiou";
                    case 3:
                        return "Karagiannis";
                    case 4:
                        return "Papanikolaou";
                    case 5:
                        return "Dimitriou";
                    case 6:
                        return "Athanasiou";
                    case 7:
                        return "Konstantinidis";
                    case 8:
                        return "Christodoulou";
                    case 9:
                        return "Giannopoulos";
                    case 10:
                        return "Konstantinou";
                    case 11:
                        return "Vasileiadis";
                    case 12:
                        return "Petropoulos";
                    case 13:
                        return "Alexopoulos";
                    case 14:
                        return "Theodoropoulos";
                    case 15:
                        return "Athanasiadis";
                    case 16:
                        return "Papazoglou";
                    case 17:
                        return "Pantazis";
                    case 18:
                        return "Diamantis";
                    case 19:
                        return "Lampropoulos";
                    case 20:
                        return "Vasileiadou";
                    case 21:
                        return "Stavropoulou";
                    case 22:
                        return "Petrakis";
                    case 23:
                        return "Rigas";
                    case 24:
                        return "Tsakiris";
                    case 25:
                        return "Papakostas";
                    default:
                        return "Papadopoulos";
                }

            //GERMANY SURNAME
            case "GER":
                // Müller answers 1 and the default for 0, 2 in 26. From 21 to 25 the list returns
                // De Jong, Jansen, De Vries, van der Berg and Bakker for the same GER code, two of
                // them with spaces.
                switch (rand)
                {
                    case 1:
                        return "Müller";
                    case 2:
                        return "Schmidt";
                    case 3:
                        return "Schneider";
                    case 4:
                        return "Fischer";
                    case 5:
                        return "Weber";
                    case 6:
                        return "Meyer";
                    case 7:
                        return "Schulz";
                    case 8:
                        return "Hoffmann";
                    case 9:
                        return "Schäfer";
                    case 10:
                        return "Zimmermann";
                    case 11:
                        return "Herrmann";
                    case 12:
                        return "Kraus";
                    case 13:
                        return "Ludwig";
                    case 14:
                        return "Ziegler";
                    case 15:
                        return "Brandt";
                    case 16:
                        return "Stein";
                    case 17:
                        return "Gruber";
                    case 18:
                        return "Bauer";
                    case 19:
                        return "Baumgartner";
                    case 20:
                        return "Stadler";
                    case 21:
                        return "De Jong";
                    case 22:
                        return "Jansen";
                    case 23:
                        return "De Vries";
                    case 24:
                        return "van der Berg";
                    case 25:
                        return "Bakker";
                    default:
                        return "Müller";
                }

            //ITALY SURNAME
            case "ITA":
                // Rossi is returned for 1 and for 0 through default, a 2 in 26 chance. de Luca, di
                // Stefano and de Marco start with a lower-case particle, and D'Angelo contains an
                // apostrophe.
                switch (rand)
                {
                    case 1:
                        return "Rossi";
                    case 2:
                        return "Ferrari";
                    case 3:
                        return "Esposito";
                    case 4:
                        return "Colombo";
                    case 5:
                        return "Romano";
                    case 6:
                        return "Rizzo";
                    case 7:
                        return "de Luca";
                    case 8:
                        return "Moretti";
                    case 9:
                        return "Santoro";
                    case 10:
                        return "D'Angelo";
                    case 11:
                        return "Martinelli";
                    case 12:
                        return "Coppola";
                    case 13:
                        return "Franco";
                    case 14:
                        return "Benedetti";
                    case 15:
                        return "Rossetti";
                    case 16:
                        return "Fumagalli";
                    case 17:
                        return "di Stefano";
                    case 18:
                        return "Grimaldi";
                    case 19:
                        return "Trevisan";
                    case 20:
                        return "de Marco";
                    case 21:
                        return "Pugliese";
                    case 22:
                        return "Venturini";
                    case 23:
                        return "Bianchini";
                    case 24:
                        return "Simonetti";
                    case 25:
                        return "Romagnoli";
                    default:
                        return "Rossi";
                }

            //CHINA SURNAME
            case "CHI":
                // Wang answers 1 and the 0 draw through default, 2 in 26. The remaining 24 strings
                // are all different from each other. Example: a draw of 12 returns Yang.
                switch (rand)
                {
                    case 1:
                        return "Wang";
                    case 2:
                        return "Yaxiong";
                    case 3:
                        return "Shiwei";
                    case 4:
                        return "Zhao";
                    case 5:
                        return "Sun";
                    case 6:
                        return "Zitong";
                    case 7:
                        return "Kerui";
                    case 8:
                        return "Chenglong";
                    case 9:
                        return "Peng";
                    case 10:
                        return "Xiao";
                    case 11:
                        return "Tao";
                    case 12:
                        return "Yang";
                    case 13:
                        return "Shibo";
                    case 14:
                        return "Quanbo";
                    case 15:
                        return "Yiming";
                    case 16:
                        return "Pengfei";
                    case 17:
                        return "Honglin";
                    case 18:
                        return "Yanfeng";
                    case 19:
                        return "Zichang";
                    case 20:
                        return "Liuyu";
                    case 21:
                        return "Boyuan";
                    case 22:
                        return "Zihao";
                    case 23:
                        return "Dalun";
                    case 24:
                        return "Songyi";
                    case 25:
                        return "Yunqi";
                    default:
                        return "Wang";
                }

            //Japan SURNAME
            case "JAP":
                // Sato is returned for 1 and for the default that takes 0, so it has 2 in 26;
                // every other entry has 1 in 26.
                switch (rand)
                {
                    case 1:
                        return "Sato";
                    case 2:
                        return "Suzuki";
                    case 3:
                        return "Tanaka";
                    case 4:
                        return "Watanabe";
                    case 5:
                        return "Takahashi";
                    case 6:
                        return "Ito";
                    case 7:
                        return "Yamamoto";
                    case 8:
                        return "Nakamura";
                    case 9:
                        return "Kobayashi";
                    case 10:
                        return "Yoshida";
                    case 11:
                        return "Yamada";
                    case 12:
                        return "Matsumoto";
                    case 13:
                        return "Hayashi";
                    case 14:
                        return "Yamazaki";
                    case 15:
                        return "Ikeda";
                    case 16:
                        return "Sakamoto";
                    case 17:
                        return "Sakai";
                    case 18:
                        return "Hasegawa";
                    case 19:
                        return "Nishimura";
                    case 20:
                        return "Harada";
                    case 21:
                        return "Kojima";
                    case 22:
                        return "Ishida";
                    case 23:
                        return "Miyamoto";
                    case 24:
                        return "Honda";
                    case 25:
                        return "Takeda";
                    default:
                        return "Sato";
                }

            //South Korea SURNAME
            case "KOR":
                // All 26 outcomes are distinct here: 25 returns Kweon and the default for 0
                // returns Lee, so no surname is weighted above 1 in 26. Jin Ya at 15 contains a
                // space.
                switch (rand)
                {
                    case 1:
                        return "Kim";
                    case 2:
                        return "Joon";
                    case 3:
                        return "Hoon";
                    case 4:
                        return "Kyung";
                    case 5:
                        return "Beom";
                    case 6:
                        return "Yoon";
                    case 7:
                        return "Wook";
                    case 8:
                        return "Hwang";
                    case 9:
                        return "Nam";
                    case 10:
                        return "Min";
                    case 11:
                        return "Soo";
                    case 12:
                        return "Hyun";
                    case 13:
                        return "Won";
                    case 14:
                        return "Myong";
                    case 15:
                        return "Jin Ya";
                    case 16:
                        return "Ham";
                    case 17:
                        return "Hyong";
                    case 18:
                        return "Park";
                    case 19:
                        return "Hwangbo";
                    case 20:
                        return "Misang";
                    case 21:
                        return "Chegal";
                    case 22:
                        return "Kyon";
                    case 23:
                        return "Son";
                    case 24:
                        return "Tongbang";
                    case 25:
                        return "Kweon";
                    default:
                        return "Lee";
                }

            //African SURNAME
            case "AFR":
                // Dlamini answers 1 and the 0 draw through default, 2 in 26. Hassan at 4 is the
                // same string as Hassan in the ARAB surname list, and van Wyk at 11 starts with a
                // lower-case particle followed by a space.
                switch (rand)
                {
                    case 1:
                        return "Dlamini";
                    case 2:
                        return "Musa";
                    case 3:
                        return "Abubakar";
                    case 4:
                        return "Hassan";
                    case 5:
                        return "Nkosi";
                    case 6:
                        return "Mahlangu";
                    case 7:
                        return "Mthembu";
                    case 8:
                        return "Ngcobo";
                    case 9:
                        return "Mofokeng";
                    case 10:
                        return "Tshabalala";
                    case 11:
                        return "van Wyk";
                    case 12:
                        return "Ngobeni";
                    case 13:
                        return "Mkhwanazi";
                    case 14:
                        return "Hlatshwayo";
                    case 15:
                        return "Nhlapo";
                    case 16:
                        return "Mngomezulu";
                    case 17:
                        return "Madonsela";
                    case 18:
                        return "Mthombeni";
                    case 19:
                        return "Mohamadou";
                    case 20:
                        return "Ahmadou";
                    case 21:
                        return "Mengue";
                    case 22:
                        return "Ibrahima";
                    case 23:
                        return "Youssoufa";
                    case 24:
                        return "Onana";
                    case 25:
                        return "Souleymanou";
                    default:
                        return "Dlamini";
                }

            //ISRAEL SURNAME
            case "ISR":
                // Cohen is returned for 1 and for 0 through default, so it comes up 2 times in 26.
                // Each of the other entries appears once.
                switch (rand)
                {
                    case 1:
                        return "Cohen";
                    case 2:
                        return "Mizrahi";
                    case 3:
                        return "Friedman";
                    case 4:
                        return "Schwartz";
                    case 5:
                        return "Shapiro";
                    case 6:
                        return "Masarweh";
                    case 7:
                        return "Ashknaziy";
                    case 8:
                        return "Rosenberg";
                    case 9:
                        return "Darawshi";
                    case 10:
                        return "Leibowitz";
                    case 11:
                        return "Tourgeman";
                    case 12:
                        return "Berkowitz";
                    case 13:
                        return "Hershkowitz";
                    case 14:
                        return "Weizman";
                    case 15:
                        return "Goldman";
                    case 16:
                        return "Mihaly";
                    case 17:
                        return "Segev";
                    case 18:
                        return "Grossman";
                    case 19:
                        return "Badarneh";
                    case 20:
                        return "Moskowitz";
                    case 21:
                        return "Finkelstein";
                    case 22:
                        return "Jacobowitz";
                    case 23:
                        return "Zkharyah";
                    case 24:
                        return "Sleifenkrug";
                    case 25:
                        return "Tuger";
                    default:
                        return "Cohen";
                }

            //POLAND SURNAME 
            case "POL":
                // Reached only from this surname method; the first-name methods have no POL case.
                // Nowak answers 1 and the default for 0, 2 in 26. Kopeć and Skowroński carry
                // non-ASCII letters, while Zajac at 9 is plain ASCII.
                switch (rand)
                {
                    case 1:
                        return "Nowak";
                    case 2:
                        return "Kowalski";
                    case 3:
                        return "Lewandowski";
                    case 4:
                        return "Kowalczyk";
                    case 5:
                        return "Kwiatkowski";
                    case 6:
                        return "Wojciechowski";
                    case 7:
                        return "Piotrowski";
                    case 8:
                        return "Dudek";
                    case 9:
                        return "Zajac";
                    case 10:
                        return "Olszewski";
                    case 11:
                        return "Rutkowski";
                    case 12:
                        return "Tomaszewski";
                    case 13:
                        return "Pietrzak";
                    case 14:
                        return "Borkowski";
                    case 15:
                        return "Urbanski";
                    case 16:
                        return "Mazurek";
                    case 17:
                        return "Gajewski";
                    case 18:
                        return "Kowalik";
                    case 19:
                        return "Kopeć";
                    case 20:
                        return "Dobrowolski";
                    case 21:
                        return "Milewski";
                    case 22:
                        return "Bednarczyk";
                    case 23:
                        return "Skowroński";
                    case 24:
                        return "Grzybowski";
                    case 25:
                        return "Kubicki";
                    default:
                        return "Nowak";
                }

            //ASIA SURNAME
            case "ASIA":
                // Saetang is returned for 1 and for the 0 draw through default, 2 in 26. Chen at 2
                // and Zhang at 6 are the same kind of short strings found in the Chinese lists, so
                // matching on the text alone cannot tell ASIA from CHI.
                switch (rand)
                {
                    case 1:
                        return "Saetang";
                    case 2:
                        return "Chen";
                    case 3:
                        return "Devi";
                    case 4:
                        return "Singh";
                    case 5:
                        return "Kumar";
                    case 6:
                        return "Zhang";
                    case 7:
                        return "Saeueng";
                    case 8:
                        return "Yadav";
                    case 9:
                        return "Sharma";
                    case 10:
                        return "Shaikh";
                    case 11:
                        return "Nayak";
                    case 12:
                        return "Ansari";
                    case 13:
                        return "Pradhan";
                    case 14:
                        return "Sardar";
                    case 15:
                        return "Rungrueang";
                    case 16:
                        return "Hongthong";
                    case 17:
                        return "Makavan";
                    case 18:
                        return "Debnath";
                    case 19:
                        return "Kadam";
                    case 20:
                        return "Vaghel";
                    case 21:
                        return "Sisuwan";
                    case 22:
                        return "Wongsuwan";
                    case 23:
                        return "Cherinphon";
                    case 24:
                        return "Phanthong";
                    case 25:
                        return "Pathak";
                    default:
                        return "Saetang";
                }

            //TURKEY SURNAME
            case "TUR":
                // Yılmaz answers 1 and the default that catches 0, for 2 in 26. Many entries use
                // Turkish letters such as ı, ç, ö, ü and ğ, so upper- or lower-casing these
                // strings depends on the culture used.
                switch (rand)
                {
                    case 1:
                        // Contains the dotless ı. A culture-invariant ToUpper gives I, while the
                        // Turkish culture keeps the dotless form, so case-insensitive comparisons
                        // of this surname depend on the culture chosen.
                        return "Yılmaz";
                    case 2:
                        return "Kaya";
                    case 3:
                        return "Demir";
                    case 4:
                        return "Çelik";
                    case 5:
                        return "Sahin";
                    case 6:
                        return "Öztürk";
                    case 7:
                        return "Özdemir";
                    case 8:
                        return "Aslan";
                    case 9:
                        return "Özkan";
                    case 10:
                        return "Güler";
                    case 11:
                        return "Keskin";
                    case 12:
                        return "Yüksel";
                    case 13:
                        return "Demirci";
                    case 14:
                        return "Kahraman";
                    case 15:
                        return "Sönmez";
                    case 16:
                        return "Aydemir";
                    case 17:
                        return "Dönmez";
                    case 18:
                        return "Karabulut";
                    case 19:
                        return "Güzel";
                    case 20:
                        return "Akkaya";
                    case 21:
                        return "Toprak";
                    case 22:
                        return "Gündoğdu";
                    case 23:
                        return "Karadağ";
                    case 24:
                        return "Esen";
                    case 25:
                        return "Bayraktar";
                    default:
                        return "Yılmaz";
                }

            //NORD SURNAME
            case "NORD":
                // Reached only from this surname method, like POL. All 26 outcomes differ: 25
                // returns Overgaard and the default for 0 returns Schultz. Several entries use
                // Nordic letters such as ä, ó and Ó, which plain ASCII storage cannot hold.
                switch (rand)
                {
                    case 1:
                        return "Korhonen";
                    case 2:
                        return "Mäkinen";
                    case 3:
                        return "Virtanen";
                    case 4:
                        return "Hansen";
                    case 5:
                        return "Johansen";
                    case 6:
                        return "Olsen";
                    case 7:
                        return "Kristiansen";
                    case 8:
                        return "Pedersen";
                    case 9:
                        return "Rasmussen";
                    case 10:
                        return "Frederiksen";
                    case 11:
                        return "Svendsen";
                    case 12:
                        // One of three -dóttir forms in this list, alongside Gunnarsdóttir at 14
                        // and Björnsdóttir at 17. They are returned whichever first-name method is
                        // paired with the NORD code, since neither first-name method has a NORD
                        // case.
                        return "Jónsdóttir";
                    case 13:
                        return "Gunnarsson";
                    case 14:
                        return "Gunnarsdóttir";
                    case 15:
                        return "Sigurosson";
                    case 16:
                        return "Ólafsson";
                    case 17:
                        return "Björnsdóttir";
                    case 18:
                        return "Lahtinen";
                    case 19:
                        return "Hirvonen";
                    case 20:
                        return "Niskanen";
                    case 21:
                        return "Kemppainen";
                    case 22:
                        return "Edvardsen";
                    case 23:
                        return "Torgersen";
                    case 24:
                        return "Damgaard";
                    case 25:
                        return "Overgaard";
                    default:
                        return "Schultz";
                }
        }

        //If anything fails 
        return "Jones";
    }

}
