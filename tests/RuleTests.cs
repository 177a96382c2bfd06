/*
 * Tests the spaceport's rule code through the Game harness, which calls private methods by name
 * with Call and reads the managers' singleton fields directly. Each test starts a Game in the
 * spaceport, disposes of it with using, and pins the state it depends on before it checks one
 * rule. WithPilot and Odds let the odds tests run one calculation and read its first score result.
 */
using System.Collections.Generic;
using System.Linq;
using Spaceport.Example;
using UnityEngine;
using Xunit;
using static Spaceport.Tests.Game;

namespace Spaceport.Tests
{
    // The rules the jobs rest on: the war's odds and survival roll, the day's result, what can be
    // crafted, and the parts vendor's cards.
    public class RuleTests
    {
        // A spaceport whose current pilot has no luck, no missions and the traits given.
        private static Game WithPilot(params Trait[] traits)
        {
            // Zeroing luck, missions and difficulty means the odds depend only on the ship and the
            // given traits.
            Game game = new Game();
            game.StartInSpacePort();
            PilotCharacter pilot = PilotStats.Instance.GetCurrentPilot();
            pilot._pilotTraits = traits.ToList();
            pilot._luck = 0;
            pilot._successfulMissions = 0;
            EnemyManager.Instance._difficulty = 0;
            return game;
        }

        /// <summary>
        /// The list must be in the order speed, damage, accuracy, weight, and weight defaults to 8.
        /// </summary>
        private static ScoreResult Odds(int speed, int damage, int accuracy, int weight = 8)
        {
            Call(One<WarManager>(), "AddToCalculations", new List<int> { speed, damage, accuracy, weight });
            return PilotsOdds.Instance._scoreResults[0];
        }

        /// <summary>
        /// Builds a trait that changes one attribute, favouring either a high or a low value of it.
        /// </summary>
        private static Trait Trait(Attribute attribute, int value, bool higherValue) =>
            new Trait { _attributeToChange = new AttributesToChange { _attributeToChange = attribute, _attributeValue = value, _higherValue = higherValue } };

        [Theory]
        [InlineData(12, -3)]
        [InlineData(13, -2)]
        [InlineData(14, -1)]
        [InlineData(15, 0)]
        [InlineData(16, 1)]
        [InlineData(17, 2)]
        [InlineData(18, 3)]
        public void TheShipsTotalFallsInABand(int total, int shipScore)
        {
            using Game game = WithPilot();
            // The whole total goes to speed, with damage and accuracy at 0, so 15 scores 0 and
            // each point above or below moves the score by one: 12 gives -3 and 18 gives 3.
            Assert.Equal(shipScore, Odds(total, 0, 0)._overallShipScore);
        }

        [Theory]
        [InlineData(6, 2, true, 2)]      // medium speed: the trait's value
        [InlineData(8, 2, true, 3)]      // the higher speed it wants: one more
        [InlineData(8, -2, true, -3)]    // the higher speed it dreads: one less
        [InlineData(3, 2, true, 0)]      // a slow ship does not match a trait for speed
        [InlineData(3, 2, false, 3)]     // but matches one for slowness
        public void APilotsTraitCountsWhenTheShipMatchesIt(int speed, int value, bool higherValue, int pilotOdds)
        {
            using Game game = WithPilot(Trait(Attribute.Speed, value, higherValue));
            // Damage of 15 - speed keeps the ship's total at 15, which scores 0, so only the trait
            // is measured. For example, speed 8 with a +2 trait for high speed gives 3.
            Assert.Equal(pilotOdds, Odds(speed, 15 - speed, 0)._pilotOdds);
        }

        [Fact]
        public void WithoutTraitsEachAttributeAboveSixAddsTwoAndTheEnemysTraitsStillCount()
        {
            using Game game = WithPilot();
            // Speed 7 and damage 7 are both above six and add 2 each, for 4. Accuracy 1 adds
            // nothing.
            Assert.Equal(4, Odds(7, 7, 1)._pilotOdds);
            EnemyManager.Instance._currentTraits = new List<Trait> { Trait(Attribute.Speed, -2, true) };
            // The enemy's -2 trait for high speed takes the same ship down to 2.
            Assert.Equal(2, Odds(7, 7, 1)._pilotOdds);
        }

        [Fact]
        public void APilotSurvivesWithSixOrMoreAndDiesBelow()
        {
            using Game game = WithPilot();
            PilotCharacter pilot = PilotStats.Instance.GetCurrentPilot();
            // Seed 3 fixes the dice, and this first run only records their sum.
            UnityEngine.Random.InitState(3);
            ScoreResult roll = Odds(5, 5, 5);
            int dice = roll._dice1Score + roll._dice2Score;

            UnityEngine.Random.InitState(3);
            // Reseeding replays the same dice, and difficulty 6 - dice puts the result on six,
            // where the pilot lives. At 5 - dice the result is one lower, and the pilot dies.
            EnemyManager.Instance._difficulty = 6 - dice;
            Odds(5, 5, 5);
            Assert.False(pilot._died);

            UnityEngine.Random.InitState(3);
            EnemyManager.Instance._difficulty = 5 - dice;
            Odds(5, 5, 5);
            Assert.True(pilot._died);
        }

        [Theory]
        [InlineData(4, 2, 1, 0, 6)]      // half of them back: a win
        [InlineData(4, 3, 0, 1, 5)]      // most of them lost: a loss
        [InlineData(3, 2, 0, 1, 5)]      // one of three back: a loss
        public void TheDaysResultComesFromHowManyPilotsCameBack(int sent, int deaths, int wins, int losses, int credits)
        {
            using Game game = new Game();
            game.StartInSpacePort();
            List<PilotCharacter> pilots = Pilots;
            string firstName = pilots[0]._pilotName;
            // The first `deaths` pilots die, so with 4 sent and 2 dead, half come back, which
            // counts as a win worth 6 credits.
            for (int i = 0; i < deaths; i++) pilots[i]._died = true;
            int before = ResourcesManager.Instance.credits;

            // Only the first `sent` pilots are judged as the day's mission.
            Call(MissionsManager.Instance, "CheckDailyResults", PilotStats.Instance.GetPilots().Take(sent).ToList());
            Assert.Equal((wins, losses), (MissionsManager.Instance._currentWins, MissionsManager.Instance._currentLosses));
            Assert.Equal(before + credits, ResourcesManager.Instance.credits);
            // The dead pilot in slot 0 has been replaced by a new, living one with another name.
            Assert.False(pilots[0]._died);
            Assert.NotEqual(firstName, pilots[0]._pilotName);
            // The last pilot sent survived and now has one successful mission.
            Assert.Equal(1, pilots[sent - 1]._successfulMissions);
        }

        [Fact]
        public void APartCanBeCraftedWithJustTheScrapsItNeeds()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            // Takes the ship part of the third body item.
            ShipPartsScript heavyHull = InventorySelector.Instance._inventoryItemsBody[2]._objectToSpawn.GetComponent<ShipPartsScript>();
            ResourcesManager.Instance.scrap1 = 1;                    // it needs two metal beams
            // Call returns an object, so the result is cast to bool.
            Assert.False((bool)Call(InventorySelector.Instance, "CheckIfCanBuy", heavyHull));
            ResourcesManager.Instance.scrap1 = 2;
            Assert.True((bool)Call(InventorySelector.Instance, "CheckIfCanBuy", heavyHull));
        }

        [Fact]
        public void TheVendorRefillsItsThreeCardsWithOtherPartsUntilItIsSoldOut()
        {
            using Game game = new Game();
            game.StartInSpacePort();
            CardPartsSelector vendor = CardPartsSelector.Instance;
            // 100 credits covers both purchases.
            ResourcesManager.Instance.credits = 100;
            game.WalkTo(Scenes.PartsVendorX);
            game.Press(KeyCode.E);
            // Opening the vendor deals three different parts.
            Assert.Equal(3, vendor._selectedPartsToShow.Distinct().Count());

            for (int left = 3; left >= 2; left--)
            {
                InventoryItem bought = vendor._selectedPartsToShow[0];
                game.Press(KeyCode.Return);
                Assert.DoesNotContain(bought, vendor._selectedPartsToShow);
                // After each purchase, the parts still on offer fill the first `left` cards in
                // order.
                Assert.Equal(vendor._availablePartsToShow, vendor._selectedPartsToShow.Take(left));
            }
            // After two purchases, the third card is the sold-out placeholder.
            Assert.Equal("Sold Out", vendor._selectedPartsToShow[2]._objectToSpawn.name);

            // Moving left from the first card stays on it.
            game.Press(KeyCode.A);                                  // no wrap onto the sold-out card
            Assert.Equal(0, vendor._selectedIndex);
            // Moving right from the second card wraps to the first, skipping the sold-out card.
            game.Press(KeyCode.D, KeyCode.D);                       // from the last part back to the first
            Assert.Equal(0, vendor._selectedIndex);
        }
    }
}
