/*
 * Tracks which badges the player owns in four bit-packed int arrays, one per tier: an id below
 * 1000 is the plain badge, and id+1000, id+2000 and id+3000 are its bronze, silver and gold forms.
 * GenerateBadgesGained turns those bits into the badgesGained list, and SortOutDisplayBadges then
 * filters that list down to the tier chosen in badgeviewer. GenerateBadgesInMachine fills common,
 * rare and epic pools with the next tier not yet owned for each id, and RollOnBadges draws from
 * those pools with weighted odds. GivePlayerBadge sets one bit and saves that tier's array; the
 * twitter and tutorial grant paths call it and then rebuild both lists. InitialiseBadgeTextures
 * fills the picture table and maps every tier id to the picture of its base id.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Security.Cryptography;

//this is a main script that stores stuff in variables and is passed around
//it is called in every screen


public partial class QuizScript : MonoBehaviour {

    /// <summary>
    /// Rebuilds badgesGained from scratch by scanning every bit of the four ownership arrays, then
    /// refreshes the display list. Bit b of word n is badge id n*32+b plus the tier offset. Because
    /// the arrays are walked in order, the result is sorted by ascending id and grouped by tier.
    /// </summary>
    public static void GenerateBadgesGained()
    {
        // fresh list of badges
        badgesGained = new List<Badges>();
        //  this system is good
        for (int n = 0; n < badgeUnlockedBitArray.Length; n++)
        {
            // All 32 bits are tested. Bit 31 works too, because the arithmetic shift of a negative
            // int still leaves the sign bit at position 0 for the & 1 test.
            for (int bitlocation = 0; bitlocation < 32; bitlocation++)
            {
                int shifted = badgeUnlockedBitArray[n] >> bitlocation;
                int and = shifted & 1;
                if (and == 1)
                {
                    // Example: word 2, bit 5 gives id 2*32+5 = 69.
                    Badges badgegained = (Badges)(n * 32 + bitlocation);
                    badgesGained.Add(badgegained);
                }
            }
        }

        // bronze
        for (int n = 0; n < badgeUnlockedBitArrayBronze.Length; n++)
        {
            for (int bitlocation = 0; bitlocation < 32; bitlocation++)
            {
                int shifted = badgeUnlockedBitArrayBronze[n] >> bitlocation;
                int and = shifted & 1;
                if (and == 1)
                {
                    // Bronze bits map to id+1000, so word 2, bit 5 here gives 1069.
                    Badges badgegained = (Badges)(n * 32 + bitlocation + 1000);
                    badgesGained.Add(badgegained);
                }
            }
        }
        // silver
        for (int n = 0; n < badgeUnlockedBitArraySilver.Length; n++)
        {
            for (int bitlocation = 0; bitlocation < 32; bitlocation++)
            {
                int shifted = badgeUnlockedBitArraySilver[n] >> bitlocation;
                int and = shifted & 1;
                if (and == 1)
                {
                    // Silver bits map to id+2000.
                    Badges badgegained = (Badges)(n * 32 + bitlocation + 2000);
                    badgesGained.Add(badgegained);
                }
            }
        }
        // gold
        for (int n = 0; n < badgeUnlockedBitArrayGold.Length; n++)
        {
            for (int bitlocation = 0; bitlocation < 32; bitlocation++)
            {
                int shifted = badgeUnlockedBitArrayGold[n] >> bitlocation;
                int and = shifted & 1;
                if (and == 1)
                {
                    // Gold bits map to id+3000, so the display filter puts every id from 3000 up
                    // under gold.
                    Badges badgegained = (Badges)(n * 32 + bitlocation + 3000);
                    badgesGained.Add(badgegained);
                }
            }
        }

        // Must follow the rebuild, so the filtered list shows the badges just gathered.
        SortOutDisplayBadges();

    }
    /// <summary>
    /// Picks one badge from the pools that GenerateBadgesInMachine filled, so that method has to
    /// run first. If all three pools are empty, it returns BADGE_INITITAL.
    /// </summary>
    private static Badges RollOnBadges()
    {
        //incase
        Badges bestscorebadge = Badges.BADGE_INITITAL;

        int counter;
        // Range with int arguments excludes the upper bound, so counter is 0 to 99.
        counter = UnityEngine.Random.Range(0, 100);

        int percEpic = 33;
        int percRare = 33;
        // percComm works out to 67. It is the threshold for the epic branch: counter 68 to 99, 32
        // of the 100 values, picks epic.
        int percComm = 100 - percEpic;




        // With all pools filled, the odds come to 32% epic, 34% rare (34 to 67) and 34% common (0
        // to 33). If the epic pool is empty, a high roll such as 80 drops through to the rare test
        // instead.
        if (counter > percComm && epicBadgesRollList.Count > 0)
        {
            // you got a epic badge
            // roll the machine

            int epicrolled;

            int listEpicCount;

            listEpicCount = epicBadgesRollList.Count;

            epicrolled = UnityEngine.Random.Range(0, listEpicCount);

            bestscorebadge = epicBadgesRollList[epicrolled];

        }
        else
        {
            // A roll of 50 lands here and takes a rare badge. A roll of 20, or a rare pool that is
            // empty, goes on to the common fallback chain.
            if(counter > percRare && rareBadgesRollList.Count > 0)
            {
                // you got a rare badge
                // roll the machince

                int rarerolled;

                int listRareCount;

                listRareCount = rareBadgesRollList.Count;

                rarerolled = UnityEngine.Random.Range(0, listRareCount);

                bestscorebadge = rareBadgesRollList[rarerolled];
            }
            else
            {
                // The fallback order is common, then rare, then epic. A roll that misses its own
                // tier because that pool is empty still yields a badge from any pool that has one.
                if(commonBadgesRollList.Count > 0)
                {
                    // you got a common badge
                    // roll the machine

                    int commonrolled;

                    int listCommonCount;

                    listCommonCount = commonBadgesRollList.Count;

                    commonrolled = UnityEngine.Random.Range(0, listCommonCount);

                    bestscorebadge = commonBadgesRollList[commonrolled];
                }
                else if(rareBadgesRollList.Count > 0)
                {
                    // you got a rare badge
                    // roll the machince

                    int rarerolled;

                    int listRareCount;

                    listRareCount = rareBadgesRollList.Count;

                    rarerolled = UnityEngine.Random.Range(0, listRareCount);

                    bestscorebadge = rareBadgesRollList[rarerolled];
                }
                else if (epicBadgesRollList.Count > 0)
                {
                    // you got a epic badge
                    // roll the machine

                    int epicrolled;

                    int listEpicCount;

                    listEpicCount = epicBadgesRollList.Count;

                    epicrolled = UnityEngine.Random.Range(0, listEpicCount);

                    bestscorebadge = epicBadgesRollList[epicrolled];
                }
                else
                {
                    // Reached only when all three pools are empty, in which case bestscorebadge
                    // keeps its BADGE_INITITAL default.
                    if (PRINTSON)
                    {
                        print("I could not find a badge");
                    }
                }
            }
        }
        if (PRINTSON)
        {
            print("--------------------------------------------------------------------------------------------------------------------------");
        }
        if (PRINTSON)
        {
            print("badge rolled = " + bestscorebadge + "_");
        }

        // The badge is only returned; nothing is granted or saved here.
        return bestscorebadge;
    }


    // u got to be really careful about this has not been tested yet

    private static void SetBadgeColour(Badges badge)
    {
        // Sets the GUI tint from the id's tier band: below 1000 is normal, 1000 to 1999 bronze,
        // 2000 to 2999 silver, and 3000 or more gold.
        if ((int)badge < 1000)
        {
            GUI.color = colourNormal;
        }
        else if ((int)badge < 2000)
        {
            GUI.color = colourBronze;
        }
        else if ((int)badge < 3000)
        {
            GUI.color = colourSilver;
        }
        else
        {
            GUI.color = colourGold;
        }
    }

    /// <summary>
    /// Refills the three roll pools. For each candidate id, at most one step up the tier ladder is
    /// offered: the plain badge if it is unowned, otherwise the next unowned tier whose lower tier
    /// is owned. Example: with 205 and its bronze owned and its silver unowned, only 2205 joins the
    /// pool. Every array index here is id/32, so for ids up to 328 each ownership array needs at
    /// least 11 words.
    /// </summary>
    public static void GenerateBadgesInMachine()
    {
        // Fresh lists each call, so a repeat call never duplicates entries.
        commonBadgesRollList = new List<Badges>();
        rareBadgesRollList = new List<Badges>();
        epicBadgesRollList = new List<Badges>();


        // These flags carry 'the tier below is owned' from one tier check to the next within a
        // single id.
        bool lowerLocked;
        bool midLocked;
        bool highLocked;
        //  reset the bool

        for (int n = 201; n <= 220; n++)
        {
            // The flags are reset for every id, so one badge's ownership never opens tiers on
            // another.
            lowerLocked = false;
            midLocked = false;
            highLocked = false;

            // Example: id 210 lives in word 6 (210/32) at bit 18 (210%32).
            int geometricLoc = n / 32;
            int bitLocation = n % 32;

            int ownedBits = badgeUnlockedBitArray[geometricLoc];
            int shiftedBits = ownedBits >> bitLocation;
            int and = shiftedBits & 1;


            // An unowned plain badge goes straight into the pool. An owned one marks the plain
            // tier done, which opens bronze.
            if (and == 0)
            {
                Badges badgeGenerated = (Badges)n;
                commonBadgesRollList.Add(badgeGenerated);

            }
            else
            {
                lowerLocked = true;
            }









            //       Bronze      X         

            geometricLoc = n / 32;
            // The word and bit are the same for every tier, since each tier array is indexed by
            // the base id.
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArrayBronze[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;

            // Bronze is offered only when the plain badge is owned and bronze is not. Owning
            // bronze sets midLocked, which opens silver.
            if (and == 0 && lowerLocked)
            {
                Badges badgeGenerated = (Badges)(n + 1000);
                commonBadgesRollList.Add(badgeGenerated);

            }
            else if (and == 1)
            {
                midLocked = true;
            }

            //       Silver        X


            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArraySilver[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;

           

            // Silver follows the same rule one step up: bronze owned and silver not.
            if (and == 0 && midLocked)
            {
                Badges badgeGenerated = (Badges)(n + 2000);
                commonBadgesRollList.Add(badgeGenerated);

            }
            else if (and == 1)
            {
                highLocked = true;
            }


            //       Gold          X


            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArrayGold[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            // Gold is the last tier, so owning it sets no flag and adds nothing.
            if (and == 0 && highLocked)
            {
                Badges badgeGenerated = (Badges)(n + 3000);
                commonBadgesRollList.Add(badgeGenerated);

            }




        }
        //  rare badges

        for (int n = 221; n <= 240; n++)
        {
            // Ids 221 to 240 go through the same tier ladder but feed the rare pool.
            lowerLocked = false;
            midLocked = false;
            highLocked = false;


            int geometricLoc = n / 32;
            int bitLocation = n % 32;

            int ownedBits = badgeUnlockedBitArray[geometricLoc];
            int shiftedBits = ownedBits >> bitLocation;
            int and = shiftedBits & 1;



            if (and == 0)
            {
                Badges badgeGenerated = (Badges)n;
                rareBadgesRollList.Add(badgeGenerated);


            }
            else
            {
                lowerLocked = true;
            }











            
            //       Bronze      X         

            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArrayBronze[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            // Same rule as in the common loop: bronze is offered only once the plain 2xx badge is
            // owned.
            if (and == 0 && lowerLocked)
            {
                Badges badgeGenerated = (Badges)(n + 1000);
                rareBadgesRollList.Add(badgeGenerated);

            }
            else if (and == 1)
            {
                midLocked = true;
            }

            //       Silver        X


            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArraySilver[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;



            if (and == 0 && midLocked)
            {
                Badges badgeGenerated = (Badges)(n + 2000);
                rareBadgesRollList.Add(badgeGenerated);

            }
            else if (and == 1)
            {
                highLocked = true;
            }


            //       Gold          X


            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArrayGold[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            if (and == 0 && highLocked)
            {
                Badges badgeGenerated = (Badges)(n + 3000);
                rareBadgesRollList.Add(badgeGenerated);

            }


        }

        //   epic badges
        for (int n = 241; n <= 260; n++)
        {
            // Ids 241 to 260 use the same ladder and feed the epic pool.
            lowerLocked = false;
            midLocked = false;
            highLocked = false;

            int geometricLoc = n / 32;
            int bitLocation = n % 32;

            int ownedBits = badgeUnlockedBitArray[geometricLoc];
            int shiftedBits = ownedBits >> bitLocation;
            int and = shiftedBits & 1;


            if (and == 0)
            {
                Badges badgeGenerated = (Badges)n;
                epicBadgesRollList.Add(badgeGenerated);

            }
            else
            {
                lowerLocked = true;
            }











            //      Bronze      X         

            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArrayBronze[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            if (and == 0 && lowerLocked)
            {
                Badges badgeGenerated = (Badges)(n + 1000);
                epicBadgesRollList.Add(badgeGenerated);

            }
            else if (and == 1)
            {
                midLocked = true;
            }

            //      Silver        X


            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArraySilver[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;

           

            if (and == 0 && midLocked)
            {
                Badges badgeGenerated = (Badges)(n + 2000);
                epicBadgesRollList.Add(badgeGenerated);

            }
            else if (and == 1)
            {
                highLocked = true;
            }


            //      Gold          X


            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArrayGold[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            if (and == 0 && highLocked)
            {
                Badges badgeGenerated = (Badges)(n + 3000);
                epicBadgesRollList.Add(badgeGenerated);

            }


        }


        // For ids 261 to 308, the plain badge is never put in a pool. Only its bronze, silver and
        // gold forms enter, and only after the plain one is owned. All of them go to the epic
        // pool.
        for (int n = 261; n <= 308; n++)
        {
            lowerLocked = false;
            midLocked = false;
            highLocked = false;

            int geometricLoc = n / 32;
            int bitLocation = n % 32;

            int ownedBits = badgeUnlockedBitArray[geometricLoc];
            int shiftedBits = ownedBits >> bitLocation;
            int and = shiftedBits & 1;

            // An owned plain badge just opens the tier ladder; an unowned one leaves all three
            // higher tiers out.
            if (and != 0)
            {
                lowerLocked = true;
            }









            //       Bronze      X         

            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArrayBronze[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            // Bronze of these ids joins the epic pool, not the common one.
            if (and == 0 && lowerLocked)
            {
                Badges badgeGenerated = (Badges)(n + 1000);
                epicBadgesRollList.Add(badgeGenerated);

            }
            else if (and == 1)
            {
                midLocked = true;
            }

            //       Silver        X


            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArraySilver[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            if (and == 0 && midLocked)
            {
                Badges badgeGenerated = (Badges)(n + 2000);
                epicBadgesRollList.Add(badgeGenerated);

            }
            else if (and == 1)
            {
                highLocked = true;
            }


            //       Gold          X


            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArrayGold[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            if (and == 0 && highLocked)
            {
                Badges badgeGenerated = (Badges)(n + 3000);
                epicBadgesRollList.Add(badgeGenerated);

            }


        }



        // Ids 309 to 328 follow exactly the rule of the previous loop, again feeding the epic
        // pool.
        for (int n = 309; n <= 328; n++)
        {
            lowerLocked = false;
            midLocked = false;
            highLocked = false;

            int geometricLoc = n / 32;
            int bitLocation = n % 32;

            int ownedBits = badgeUnlockedBitArray[geometricLoc];
            int shiftedBits = ownedBits >> bitLocation;
            int and = shiftedBits & 1;


            // As before, the plain badge is only checked here, never offered.
            if (and != 0)
            {
                lowerLocked = true;
            }


            //       Bronze      X         

            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArrayBronze[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            if (and == 0 && lowerLocked)
            {
                Badges badgeGenerated = (Badges)(n + 1000);
                epicBadgesRollList.Add(badgeGenerated);

            }
            else if (and == 1)
            {
                midLocked = true;
            }

            //       Silver        X


            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArraySilver[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            if (and == 0 && midLocked)
            {
                Badges badgeGenerated = (Badges)(n + 2000);
                epicBadgesRollList.Add(badgeGenerated);

            }
            else if (and == 1)
            {
                highLocked = true;
            }


            //       Gold          X


            geometricLoc = n / 32;
            bitLocation = n % 32;

            ownedBits = badgeUnlockedBitArrayGold[geometricLoc];
            shiftedBits = ownedBits >> bitLocation;
            and = shiftedBits & 1;


            if (and == 0 && highLocked)
            {
                Badges badgeGenerated = (Badges)(n + 3000);
                epicBadgesRollList.Add(badgeGenerated);

            }


        }


        // Category badges from badgeArray join the common pool only after all five puzzles of that
        // category and theme are complete in the current language. q1 covers 10 categories and q2
        // runs over the themes of each.
        for (int q1 = 0; q1 < 10; q1++)
        {
            // The category badge id for each pair comes from badgeArray[q1, q2].
            for (int q2 = 0; q2 < QuizData.NUM_THEMES; q2++)
            {
                lowerLocked = false;
                midLocked = false;
                highLocked = false;

                // The flag starts true and is cleared by the first unfinished puzzle. The break
                // stops the scan once one is found.
                bool bestscorebadgeearned = true;

                for (int i = 0; i < 5; i++)
                {
                    // Completion is indexed by language, category, theme and puzzle, so switching
                    // languages can change which category badges qualify.
                    if (QuizData.PuzzleCompleted[(int)QuizLanguage.languageUsed][q1][q2][i] == false)
                    {
                        bestscorebadgeearned = false;
                        break;
                    }
                }

                // Pairs with any unfinished puzzle add nothing at any tier.
                if (bestscorebadgeearned)
                {
                    //    bitarray
                    int geometricLoc = (int)badgeArray[q1, q2] / 32;
                    // Example: a badgeArray entry of 45 is word 1, bit 13.
                    int bitLocation = (int)badgeArray[q1, q2] % 32;

                    int ownedBits = badgeUnlockedBitArray[geometricLoc];
                    int shiftedBits = ownedBits >> bitLocation;
                    int and = shiftedBits & 1;



                    // Same ladder as the numbered ranges: the unowned plain badge, or else the
                    // next tier above an owned one. Every tier goes to the common pool.
                    if (and == 0)
                    {
                        Badges badgeGenerated = badgeArray[q1, q2];
                        if(PRINTSON)
                        {
                            print("adding badge to machine = " + badgeGenerated);
                        }
                        commonBadgesRollList.Add(badgeGenerated);


                    }
                    else
                    {
                        lowerLocked = true;
                    }









                    //       Bronze      X         

                    geometricLoc = (int)badgeArray[q1, q2] / 32;
                    bitLocation = (int)badgeArray[q1, q2] % 32;

                    ownedBits = badgeUnlockedBitArrayBronze[geometricLoc];
                    shiftedBits = ownedBits >> bitLocation;
                    and = shiftedBits & 1;


                    // The print shows the base id from badgeArray, not the +1000 id being added.
                    if (and == 0 && lowerLocked)
                    {
                        Badges badgeGenerated = (Badges)((int)badgeArray[q1, q2] + 1000);
                        if (PRINTSON)
                        {
                            print("adding badge to machine = " + badgeArray[q1, q2]);
                        }
                        commonBadgesRollList.Add(badgeGenerated);

                    }
                    else if (and == 1)
                    {
                        midLocked = true;

                    }

                    //       Silver        X


                    geometricLoc = (int)badgeArray[q1, q2] / 32;
                    bitLocation = (int)badgeArray[q1, q2] % 32;

                    ownedBits = badgeUnlockedBitArraySilver[geometricLoc];
                    shiftedBits = ownedBits >> bitLocation;
                    and = shiftedBits & 1;



                    if (and == 0 && midLocked)
                    {
                        Badges badgeGenerated = (Badges)((int)badgeArray[q1, q2] + 2000);
                        if (PRINTSON)
                        {
                            print("adding badge to machine = " + badgeArray[q1, q2]);
                        }
                        commonBadgesRollList.Add(badgeGenerated);

                    }
                    else if (and == 1)
                    {
                        highLocked = true;
                    }


                    //       Gold          X


                    geometricLoc = (int)badgeArray[q1, q2] / 32;
                    bitLocation = (int)badgeArray[q1, q2] % 32;

                    ownedBits = badgeUnlockedBitArrayGold[geometricLoc];
                    shiftedBits = ownedBits >> bitLocation;
                    and = shiftedBits & 1;


                    if (and == 0 && highLocked)
                    {
                        Badges badgeGenerated = (Badges)((int)badgeArray[q1, q2] + 3000);
                        if (PRINTSON)
                        {
                            print("adding badge to machine = " + badgeArray[q1, q2]);
                        }
                        commonBadgesRollList.Add(badgeGenerated);

                    }
                }
            }
        }
        // Runs once the three pools are complete.
        DebugShowBadgesInMachine();
    }

    /// <summary>
    /// Coroutine that fills badgePicsUsed in a fixed order: the initial picture, then the ten
    /// category arrays, then common, rare, epic, achievement and twitter. That order has to match
    /// the badge id order for picture lookup to land on the right image.
    /// </summary>
    private IEnumerator InitialiseBadgeTextures()
    {
        // Without replacedUITextures, nothing is filled and only the one-second wait runs.
        if (replacedUITextures)
        {
            // The flag is set at the end of the body, so this runs at most once per true check and
            // skips entirely if it is already initialised.
            while (!initalisedBadgeTextures)
            {
                int counter = 0;
                // initial
                badgePicsUsed[counter] = badgepics_00_initial[0];
                // Slot 0 holds the single initial picture, so the first geography picture lands in
                // slot 1.
                counter++;
                // geography
                for (int i = 0; i < badgepics_01_geography.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_01_geography[i];
                    counter++;
                }
                //genknowledge
                for (int i = 0; i < badgepics_02_genknowledge.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_02_genknowledge[i];
                    counter++;
                }
                //lifestyle
                for (int i = 0; i < badgepics_03_lifestyle.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_03_lifestyle[i];
                    counter++;
                }
                //literature
                for (int i = 0; i < badgepics_04_literature.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_04_literature[i];
                    counter++;
                }
                //movies
                for (int i = 0; i < badgepics_05_movies.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_05_movies[i];
                    counter++;
                }
                //music
                for (int i = 0; i < badgepics_06_music.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_06_music[i];
                    counter++;
                }
                //science and nature
                for (int i = 0; i < badgepics_07_scienceandnature.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_07_scienceandnature[i];
                    counter++;
                }
                //sports
                for (int i = 0; i < badgepics_08_sports.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_08_sports[i];
                    counter++;
                }
                //tv
                for (int i = 0; i < badgepics_09_tv.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_09_tv[i];
                    counter++;
                }
                //toys and games
                for (int i = 0; i < badgepics_10_toysandgames.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_10_toysandgames[i];
                    counter++;
                }
                //common
                for (int i = 0; i < badgepics_11_common.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_11_common[i];
                    counter++;
                }
                //rare
                for (int i = 0; i < badgepics_12_rare.Length; i++)
                {
                    badgePicsUsed[counter] = badgepics_12_rare[i];
                    counter++;
                }
                //epic
                for (int i = 0; i < badgepics_13_epic.Length; i++)
                {
                    // For the epic, achievement and twitter copies, writes stop before the last
                    // slot of badgePicsUsed. Any pictures beyond that are dropped rather than
                    // written.
                    if(counter < badgePicsUsed.Length - 1)
                    {
                        badgePicsUsed[counter] = badgepics_13_epic[i];
                        counter++;
                    }
                }
                //achievments
                for (int i = 0; i < badgepics_14_achieve.Length; i++)
                {
                    if (counter < badgePicsUsed.Length - 1)
                    {
                        badgePicsUsed[counter] = badgepics_14_achieve[i];
                        counter++;
                    }
                }
                //twitter
                for (int i = 0; i < badgepics_15_twitter.Length; i++)
                {
                    
                    if (counter < badgePicsUsed.Length - 1)
                    {
                        badgePicsUsed[counter] = badgepics_15_twitter[i];
                        counter++;
                    }
                }
                // a badge and its bronze, silver and gold copies (id + 1000, 2000 and 3000) show
                // the picture at its id
                badgesToBadgePic = new int[3000 + (int)Badges.MAX];
                // The table is sized 3000 + MAX, so gold ids up to 3000 + MAX - 1 still index
                // inside it.
                for (int i = 0; i < badgesToBadgePic.Length; i++)
                {
                    // Example: silver id 2017 maps to 2017 % 1000 = 17.
                    badgesToBadgePic[i] = i % 1000;
                }
                // Set inside the loop so the while ends after one pass.
                initalisedBadgeTextures = true;
               
            }
        }
        // The one-second wait happens whether or not any filling took place.
        yield return new WaitForSeconds(1.000f);
    }

    private static void DebugShowBadgesInMachine()
    {
        for (int i = 0; i < commonBadgesRollList.Count; i++)
        {
        }
        for (int i = 0; i < rareBadgesRollList.Count; i++)
        {
        }
        for (int i = 0; i < epicBadgesRollList.Count; i++)
        {
        }
    }
    /// <summary>
    /// Rebuilds badgesGainedShow from badgesGained, keeping only the tier that badgeviewer selects.
    /// It depends on GenerateBadgesGained having filled badgesGained first.
    /// </summary>
    public static void SortOutDisplayBadges()
    {
        badgesGainedShow = new List<Badges>();

        // Each branch keeps one id band: NORMAL below 1000, BRONZE 1000 to 1999, SILVER 2000 to
        // 2999.
        if (badgeviewer == BadgeSelected.NORMAL)
        {
            for (int i = 0; i < badgesGained.Count; i++)
            {
                if ((int)badgesGained[i] < 1000)
                {
                    badgesGainedShow.Add(badgesGained[i]);
                }
            }
        }
        else if (badgeviewer == BadgeSelected.BRONZE)
        {
            for (int i = 0; i < badgesGained.Count; i++)
            {
                if ((int)badgesGained[i] >= 1000 && (int)badgesGained[i] < 2000)
                {
                    badgesGainedShow.Add(badgesGained[i]);
                }
            }
        }
        else if (badgeviewer == BadgeSelected.SILVER)
        {
            for (int i = 0; i < badgesGained.Count; i++)
            {
                if ((int)badgesGained[i] >= 2000 && (int)badgesGained[i] < 3000)
                {
                    badgesGainedShow.Add(badgesGained[i]);
                }
            }
        }
        else
        {
            // Any other badgeviewer value lands here and shows ids of 3000 or more.
            for (int i = 0; i < badgesGained.Count; i++)
            {
                if ((int)badgesGained[i] >= 3000)
                {
                    badgesGainedShow.Add(badgesGained[i]);
                }
            }
        }
    }


    /// <summary>
    /// Returns the badge to show for a given player name. The local player gets playerdata.badge, a
    /// listed friend gets their stored badgeId, and otherwise the passed badge comes back, unless
    /// it is too large.
    /// </summary>
    private static Badges GetFriendsBadge(Badges badge, string name)
    {

        int normalisedbadge = (int)badge;

        if (normalisedbadge >= 1000 && normalisedbadge < 2000)
        {
            normalisedbadge -= 1000;
        }
        else if (normalisedbadge >= 2000 && normalisedbadge < 3000)
        {
            normalisedbadge -= 2000;
        }
        else if (normalisedbadge >= 3000)
        {
            normalisedbadge -= 3000;
        }

        // The local player's name wins before the friends list is searched, so a friend with the
        // same name never matches.
        if (name == playerdata.name)
        {
            return playerdata.badge;
        }

        // A linear scan where the first entry with a matching name is used.
        for (int i = 0; i < QuizLeaderboards.friendsArray.Length; i++)
        {
            if (QuizLeaderboards.friendsArray[i].name == name)
            {
                return QuizLeaderboards.friendsArray[i].badgeId;
            }
        }
        // quite often it comes on very fast and does not have other players data because it has not yet loaded yet.
        // it dosent park it up properly.
        // remove it now.
        if ((int)badge >= 3329)
        {
            // Reached only when no name matched and the id is 3329 or more, past the gold form of
            // 328. That id falls back to BADGE_INITITAL, while smaller ids are returned as given.
            DebugPrint("DIDNT FIND FRIENDS BADGE - badge too big ", debugprintType.TEMP);
            return Badges.BADGE_INITITAL;
        }

        // this fixes your friends badge being replaced with your badge too
        return badge;
    }

    /// <summary>
    /// Returns true if any id from BADGE_TWITTER_TWEET1 up to 327 is still missing from the plain
    /// ownership array.
    /// </summary>
    private static bool IsTwitterBadgeAvailable()
    {
        bool tweetbadgefoundtoreturn = false;

        // The loop has no early exit; it checks every id in the range even after finding a missing
        // one.
        for (Badges tweetbadgetotry = Badges.BADGE_TWITTER_TWEET1;
             (int)tweetbadgetotry < 328;
             tweetbadgetotry++)
        {
            // One unowned id is enough to make the result true.
            if (!DoIHaveBadge(tweetbadgetotry))
            {
                tweetbadgefoundtoreturn = true;
            }
        }

        return tweetbadgefoundtoreturn;
    }


    /// <summary>
    /// Tests the id's bit in badgeUnlockedBitArray only, using the id as given with no tier offset
    /// removed.
    /// </summary>
    private static bool DoIHaveBadge(Badges badge)
    {

        int normalisedbadge = (int)badge;

        // Example: id 300 reads word 9 (300/32) at bit 12 (300%32).
        int geometricLoc = normalisedbadge / 32;
        int bitLocation = normalisedbadge % 32;

        int ownedBits = badgeUnlockedBitArray[geometricLoc];
        int shiftedBits = ownedBits >> bitLocation;
        int and = shiftedBits & 1;


        // A set bit means owned, so the caller skips this id.
        if (and != 0)
        {
            // do not give it to the player
            return true;
        }






        return false;
    }
    /// <summary>
    /// Grants the first unowned id counting up from BADGE_TWITTER_TWEET1 and stopping below 328. If
    /// all of them are owned, it does nothing.
    /// </summary>
    public static void GivePlayerTwitterBadge()
    {

        bool badgegiven = false;
        // which super twitter badgedo we wanna give them
        Badges tweetbadgetotry = Badges.BADGE_TWITTER_TWEET1;
        // The id only advances while the current one is owned, so when the loop exits with
        // badgegiven true, tweetbadgetotry is the id to grant.
        for (; ((int)tweetbadgetotry < 328 && !badgegiven) ; )
        {
            if (!DoIHaveBadge(tweetbadgetotry))
            {
                badgegiven = true;
            }
            else
            {
                tweetbadgetotry++;
            }
        }
        if(badgegiven)
        {
            // Recorded before the grant so other code can see which tweet badge was just earned.
            twitterBadgeEarned = tweetbadgetotry;
            GivePlayerBadge(tweetbadgetotry);

            // GenerateBadgesGained replaces this list right after, so the rebuilt list comes from
            // the new bit set by GivePlayerBadge.
            badgesGained.Add(tweetbadgetotry);

            // this sorts the bad order issue
            GenerateBadgesGained();

            SortOutDisplayBadges();

            // Saves under the "badge" key. GivePlayerBadge has already saved the ownership bits
            // separately.
            QuizLoadSave.SaveIndividualUnityPlayerPrefs("badge");

            // flurry stat
            Dictionary<string, string> articleParams = new Dictionary<string, string>();
            // Logs playerdata.badge, which this method does not change, so the event carries the
            // player's currently selected badge.
            articleParams.Add("Badge", playerdata.badge.ToString());
            FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAY_Changed_Badge.ToString(), articleParams);
        }

    }

    public static void GivePlayerTutorialBadge(int currentCategory, int currentTheme)
    {
        Badges tutorialBadge;

        // Id is 1 + currentCategory*QuizData.NUM_THEMES + currentTheme, so category 2, theme 3
        // gives 44. There is no ownership check, so a badge already owned
        // is granted again, repeating its news entry and save.
        tutorialBadge = (Badges)(1 + (currentCategory * QuizData.NUM_THEMES) + currentTheme);

        // GivePlayerBadge sets the ownership bit and saves it. The next line also makes this badge
        // the player's selected one.
        GivePlayerBadge(tutorialBadge);
        playerdata.badge = tutorialBadge;
 


        // Immediately overwritten by the GenerateBadgesGained rebuild, which picks the badge up
        // from its new bit.
        badgesGained.Add(tutorialBadge);

        // this sorts the bad order issue
        GenerateBadgesGained();

        SortOutDisplayBadges();

        // Persists the newly selected badge after the ownership save done inside GivePlayerBadge.
        QuizLoadSave.SaveIndividualUnityPlayerPrefs("badge");


        // flurry stat
        Dictionary<string, string> articleParams = new Dictionary<string, string>();
        articleParams.Add("Badge", playerdata.badge.ToString());
        FlurryEvents.FlurryLogEvents(FlurryEvents.flurryEventId.PLAY_Changed_Badge.ToString(), articleParams);
    }











    //a sensiable implementaiton
    public static void GivePlayerBadge(Badges badge)
    {
        // Marks a badge as owned by setting its bit in the tier array chosen by the id's band,
        // then saves that array. The tier offset is stripped first so all four tiers share one
        // word and bit layout. Example: 2045 becomes 45, which is word 1, bit 13, so silver[1]
        // gets 1 << 13 = 8192 ORed in and "badgesownedS" is saved.
        int normalisedbadge = (int)badge;

        // Subtracts 1000, 2000 or 3000 by band, so ids 45, 1045, 2045 and 3045 all address the
        // same bit position.
        if (normalisedbadge >= 1000 && normalisedbadge < 2000)
        {
            normalisedbadge -= 1000;
        }
        else if (normalisedbadge >= 2000 && normalisedbadge < 3000)
        {
            normalisedbadge -= 2000;
        }
        else if (normalisedbadge >= 3000)
        {
            normalisedbadge -= 3000;
        }



        // 32 different values squeezed into one int   // bit arrays
        int geometricLoc = normalisedbadge / 32;
        // Word and bit are worked out from the stripped id, before the tier array is chosen.
        int bitLocation = normalisedbadge % 32;


        // News and the last-action entry are added for any badge other than BADGE_INITITAL, even
        // one already owned.
        if (badge != Badges.BADGE_INITITAL)
        {
            AddBadgeToNews(badge);
            AddLastActionPlayer(LastActionType.Earned_Badge, (int)badge, GetCurrentTimeAsTimeStamp(), true, true);
        }

        int val;

        //this is the only one that gets modified for the twitter
        val = badgeUnlockedBitArray[geometricLoc];

        // The tier is chosen from the raw id, not the stripped one, so the right array's current
        // word is read before the OR.
        if ((int)badge >= 1000 && (int)badge < 2000)
        {
            val = badgeUnlockedBitArrayBronze[geometricLoc];
        }
        else if ((int)badge >= 2000 && (int)badge < 3000)
        {
            val = badgeUnlockedBitArraySilver[geometricLoc];
        }
        else if ((int)badge >= 3000)
        {
            val = badgeUnlockedBitArrayGold[geometricLoc];
        }




        // this is not dynamic
        // the number has the required level
        int shift = 1 << bitLocation;

        // OR only ever sets the bit, so granting an owned badge leaves the array as it was.
        val |= shift;



        // The write goes back to the same tier array the value was read from. BADGE_INITITAL is
        // stored but its save is skipped.
        if ((int)badge < 1000)
        {
            badgeUnlockedBitArray[geometricLoc] = val;
            if (badge != Badges.BADGE_INITITAL)
            {
                QuizLoadSave.SaveIndividualUnityPlayerPrefs("badgesowned");
            }
        }
        else if ((int)badge >= 1000 && (int)badge < 2000)
        {
            badgeUnlockedBitArrayBronze[geometricLoc] = val;
            if (badge != Badges.BADGE_INITITAL)
            {
                QuizLoadSave.SaveIndividualUnityPlayerPrefs("badgesownedB");
            }
        }
        else if ((int)badge >= 2000 && (int)badge < 3000)
        {
            badgeUnlockedBitArraySilver[geometricLoc] = val;
            if (badge != Badges.BADGE_INITITAL)
            {
                QuizLoadSave.SaveIndividualUnityPlayerPrefs("badgesownedS");
            }
        }
        else if ((int)badge >= 3000)
        {
            badgeUnlockedBitArrayGold[geometricLoc] = val;
            if (badge != Badges.BADGE_INITITAL)
            {
                QuizLoadSave.SaveIndividualUnityPlayerPrefs("badgesownedG");
            }
        }

    }

    /// <summary>
    /// Plain get and set access to the static currentChallenge field.
    /// </summary>
    public static ChallengeItem CurrentChallenge
    {
        get { return currentChallenge; }
        set { currentChallenge = value; }
    }
}
