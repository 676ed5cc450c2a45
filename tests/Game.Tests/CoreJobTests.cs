/*
 * Unit tests for the core rules library. Most of them build their own qualities and characters in
 * memory. They cover access-code counts, living stories, descriptive and money text, integer
 * helpers, hunting bonuses, recipes, level bands and difficulty rewards. NewQuality is also used
 * by the other rule tests through a static import.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Enums;
using PrideRel.Core.ExtensionMethods;
using PrideRel.Core.ExtensionMethods.EnumExtensionMethods;
using PrideRel.Core.Provider;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;
using PrideRel.Core.ResultModel;
using PrideRel.Core.Strategies;
using PrideRel.Core.Utility;
using Xunit;

namespace Game.Tests
{
    public class CoreJobTests
    {
        /// <summary>
        /// Makes a quality allowed on characters, of nature Thing unless another is given; tests
        /// that need a quality unfit for a recipe pass a different nature.
        /// </summary>
        internal static Quality NewQuality(string name, Nature nature = Nature.Thing)
        {
            return new Quality {Id = name.Length, Name = name, Nature = nature, AllowedOn = QualityAllowedOn.Character};
        }

        [Fact]
        public void AccessCodeCountsRecordedUses()
        {
            // Three allowed uses and one recorded use leave 2; with Uses unset, Remaining is null
            // rather than a count.
            var code = new AccessCode {Uses = 3};
            code.AccessCodeUses.Add(new AccessCodeUse());
            Assert.Equal(2, code.Remaining);
            Assert.Null(new AccessCode().Remaining);
        }

        [Fact]
        public void LivingStoryRunsOnlyForEligibleCharacterAndSchedulesItsLinkedStory()
        {
            var luck = NewQuality("Luck");
            var favour = NewQuality("Favour");
            var sequel = new LivingStory {Name = "Sequel", AfterHours = 6};
            var story = new LivingStory {Name = "Omen", LinkedLivingStory = sequel};
            story.QualitiesRequired.RequireQuality(luck, 1, null);
            story.QualitiesAffected.SpecifyQualityEffect(favour, 2);
            var character = new Character();

            // The character has no Luck yet, so the story is refused with "Not eligible" and
            // Favour stays at 0.
            var refused = new CharacterLivingStory {Character = character, LivingStory = story}.Execute();
            Assert.False(refused.Succeeded);
            Assert.Equal("Not eligible", refused.Message);
            Assert.Equal(0, character.GetEffectiveQualityLevel(favour));

            // Luck 1 meets the requirement, so Execute then grants Favour 2 and returns a new
            // entry for the linked story.
            character.ModifyQualityPossessed(luck, 1);
            var before = DateTime.Now;
            var entry = new CharacterLivingStory {Character = character, LivingStory = story};
            var result = entry.Execute();
            Assert.True(result.Succeeded);
            Assert.Equal(2, character.GetEffectiveQualityLevel(favour));
            Assert.Equal("Теперь у Вас есть 2 x Favour ", result.Message);
            Assert.Same(sequel, result.Content.LivingStory);
            // The new entry is due AfterHours (6) after the run, so it must fall between six hours
            // past the time taken before Execute and six hours past now.
            Assert.InRange(result.Content.DateTimeToExecute, before.AddHours(6), DateTime.Now.AddHours(6));
            Assert.StartsWith("Eligible , new linked story : Sequel", entry.LogMessage);
            Assert.NotNull(entry.DateTimeExecuted);
        }

        [Fact]
        public void GenderTexts()
        {
            Assert.Equal("lady", DescriptiveText.GenderDescription(Gender.Lady));
            Assert.Equal("man", DescriptiveText.GenderDescriptionSimple(Gender.Gentleman));
            Assert.Equal("she", DescriptiveText.OppositeGenderPronoun(Gender.Gentleman));
            Assert.Equal("them", DescriptiveText.ObjectPronoun(Gender.Indistinct));
            Assert.Equal("his", DescriptiveText.OppositeGenderPossessive(Gender.Lady));
            // A null gender yields the fallback sentence, with its trailing space included.
            Assert.Equal("I don't know what to call you. Something is wrong here. ", DescriptiveText.GenderTitle(null));
        }

        [Fact]
        public void GenreDisplayText()
        {
            Assert.Equal("Science Fiction", Genre.SF.DisplayText());
            Assert.Equal("Horror", Genre.Horror.DisplayText());
        }

        [Fact]
        public void TimesAndBetween()
        {
            var seen = new List<int>();
            // For a count of 3, Times passes indices 0, 1 and 2; for -1 it does nothing, so seen
            // holds only the first call's values.
            3.Times(seen.Add);
            (-1).Times(seen.Add);
            Assert.Equal(new[] {0, 1, 2}, seen);
            // Between includes its lower bound: 5 is within 5 to 7, and 8 is not.
            Assert.True(5.Between(5, 7));
            Assert.False(8.Between(5, 7));
        }

        [Fact]
        public void HuntingBonusGrowsByWholeTimeUnitsRoundsUpAndIsCapped()
        {
            var watchful = NewQuality("Watchful");
            var hunter = new Character();
            hunter.ModifyQualityPossessed(watchful, 45);
            // With Watchful at 45, 59 minutes of hunting is expected to give a bonus of 3.
            var hunting = new Hunting {Hunter = hunter, FromDateTime = Clock.Instance.Now().AddMinutes(-59)};
            Assert.Equal(3, hunting.CurrentBonusFrom("Watchful"));

            // After 100 hours the bonus is 45, the hunter's Watchful level, and not more.
            hunting.FromDateTime = Clock.Instance.Now().AddHours(-100);
            Assert.Equal(45, hunting.CurrentBonusFrom("Watchful"));
        }

        [Fact]
        public void RecipeAttemptConsumesAndProducesOnlyWhenRequirementsAreMet()
        {
            var ore = NewQuality("Ore");
            var ingot = NewQuality("Ingot");
            var forge = NewQuality("Forge");
            var recipe = new Recipe {SuccessMessage = "Smelted", FailureMessage = "Not enough"};
            recipe.AddCatalyst(forge, 1);
            recipe.AddIngredient(ore, 3);
            recipe.AddProduct(ingot, 1);
            var smith = new Character();
            smith.ModifyQualityPossessed(forge, 1);
            smith.ModifyQualityPossessed(ore, 2);

            // Ore 2 is short of the 3 the recipe needs, so the attempt fails, ore stays at 2 and
            // no ingot is made.
            Assert.Equal("Not enough", recipe.Attempt(smith));
            Assert.Equal(2, smith.GetEffectiveQualityLevel(ore));
            Assert.Equal(0, smith.GetEffectiveQualityLevel(ingot));

            smith.ModifyQualityPossessed(ore, 2);
            // With ore at 4 the attempt succeeds: 4 - 3 leaves ore at 1, one ingot is made, and
            // the forge catalyst stays at 1.
            Assert.Equal("Smelted", recipe.Attempt(smith));
            Assert.Equal(1, smith.GetEffectiveQualityLevel(ore));
            Assert.Equal(1, smith.GetEffectiveQualityLevel(ingot));
            Assert.Equal(1, smith.GetEffectiveQualityLevel(forge));
        }

        [Fact]
        public void RecipeRejectsUnfitIngredients()
        {
            var recipe = new Recipe();
            // Each add throws: a Status ingredient, a bare catalyst quality with only its nature
            // set, and a product of Unspecified nature. Requires stays empty, so a rejected add
            // keeps nothing.
            Assert.Throws<ArgumentException>(() => recipe.AddIngredient(NewQuality("Nerve", Nature.Status), 1));
            Assert.Throws<ArgumentException>(() => recipe.AddCatalyst(new Quality {Nature = Nature.Thing}, 1));
            Assert.Throws<ArgumentException>(() => recipe.AddProduct(NewQuality("Dust", Nature.Unspecified), 1));
            Assert.Empty(recipe.Requires);
        }

        [Theory]
        [InlineData(0, "Unknown")]
        [InlineData(-1, "Noticed")]
        [InlineData(3, "Known")]
        [InlineData(19, "Honoured")]
        [InlineData(24, "Adored")]
        [InlineData(30, "Worshipped")]
        public void LevelDescBands(int level, string expected)
        {
            // Level 0 is Unknown but -1 is Noticed, so negative levels are not banded with zero.
            Assert.Equal(expected, new CharacterWithLevel {Level = level}.LevelDesc);
        }

        [Fact]
        public void XPForDifficulty()
        {
            var strategy = new DifficultyRewardStrategy();
            // Difficulty 5 gives 6 on success and 4 on failure; the other expected values are 3 at
            // 50 on success and 1 at 95 on failure.
            Assert.Equal(6, strategy.GetXPForDifficulty(5, true));
            Assert.Equal(4, strategy.GetXPForDifficulty(5, false));
            Assert.Equal(3, strategy.GetXPForDifficulty(50, true));
            Assert.Equal(1, strategy.GetXPForDifficulty(95, false));
        }

        [Fact]
        public void ApplyAppropriateRewardGivesXPForTheChanceButNoneAfterASecondChance()
        {
            var watchful = new Quality {Name = "Watchful", DifficultyRewardScheme = true};
            var character = new Character();
            character.ModifyQualityPossessed(watchful, 3);
            var possession = character.QualitiesPossessedList.Single();
            var info = new CoreResultInfo();

            // Watchful 3, called with 1 and success, rises to 5 and records one message.
            new DifficultyRewardStrategy().ApplyAppropriateReward(character, possession, 1, true, info);
            Assert.Equal(5, character.GetEffectiveQualityLevel(watchful));
            Assert.Single(info.Messages);

            // Once the character has had a second chance, the same call leaves Watchful at 5.
            character.RecentlyHadSecondChance = true;
            new DifficultyRewardStrategy().ApplyAppropriateReward(character, possession, 1, true, info);
            Assert.Equal(5, character.GetEffectiveQualityLevel(watchful));

            var novice = new Character();
            // Single finds the possession even at level 0; called with 9 and success, it rises to
            // 6.
            novice.ModifyQualityPossessed(watchful, 0);
            new DifficultyRewardStrategy().ApplyAppropriateReward(novice, novice.QualitiesPossessedList.Single(), 9, true, info);
            Assert.Equal(6, novice.GetEffectiveQualityLevel(watchful));
        }

        [Fact]
        public void UnsetEmailTemplateThrows()
        {
            var theme = new Theme();
            // Reading EmailTemplate before it is set throws instead of returning a default.
            Assert.Throws<InvalidOperationException>(() => theme.EmailTemplate);
            theme.EmailTemplate = "<p/>";
            Assert.Equal("<p/>", theme.EmailTemplate);
        }

        [Fact]
        public void MoneyFormats()
        {
            // Amounts are in pence. Under 100 prints pence, singular for 1; 100 makes 1 Echo; 250
            // splits into 2 Echoes and 50 pence.
            Assert.Equal("1 penny", MoneyDescription.LongFormatAsEchoes(1));
            Assert.Equal("99 pence", MoneyDescription.LongFormatAsEchoes(99));
            Assert.Equal("1 Echo", MoneyDescription.LongFormatAsEchoes(100));
            Assert.Equal("2 Echoes, 50 pence", MoneyDescription.LongFormatAsEchoes(250));
            // The short form is expected as 2.50, written with the current culture's decimal
            // separator.
            Assert.Equal((2.5).ToString("0.00"), MoneyDescription.ShortFormatAsEchoes(250));
        }
    }
}
