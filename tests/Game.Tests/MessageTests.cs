/*
 * Tests the message classes that describe a quality change, an explicit set, an attack and a
 * difficulty roll. Each fact builds a Quality, and sometimes a Character, passes it to a message
 * constructor and asserts on the rendered strings: Message, CombatMessage, ShareMessage, Image,
 * Script and ToString. Clues supplies a fresh fixture on every call, so a test that mutates it
 * cannot affect another test.
 */
using System.Collections.Generic;
using PrideRel.Core;
using PrideRel.Core.Enums;
using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;
using Xunit;

namespace Game.Tests
{
    public class MessageTests
    {
        /// <summary>
        /// LevelDescriptions has keys 1 and 5 only. The tests expect level 6 to read "many" and
        /// levels 1 and 3 to read "a few", so a level between keys takes the text of the nearest
        /// lower key.
        /// </summary>
        private static Quality Clues()
        {
            return new Quality
            {
                Id = 7, Name = "Clues", Image = "clue", Nature = Nature.Thing,
                LevelDescriptions = new Dictionary<int, string> {{1, "a few"}, {5, "many"}}
            };
        }

        [Fact]
        public void StandardChangeGainLossFreshAndZero()
        {
            // Starting at 2 and gaining 4 gives level 6. The script carries Id 7 and that new
            // level, with a trailing 0.
            var gain = new StandardQualityChangeMessage(Clues(), 2, 4);
            Assert.Equal("Вы получили 4 x Clues (Теперь у Вас many).", gain.Message);
            Assert.Equal("Clues +4 (now many)", gain.CombatMessage);
            Assert.Equal("I've получили 4 x Clues (new total many).", gain.ShareMessage);
            Assert.Equal("clue", gain.ShareImage);
            Assert.Equal("displayQualityAs(7,6,0);", gain.Script);

            Assert.Equal("Вы потеряли 1 x Clues (Теперь у Вас a few).", new StandardQualityChangeMessage(Clues(), 2, -1).Message);
            // Starting from 0 selects the fresh-acquisition wording instead of a gain. The
            // trailing space is part of the expected text.
            Assert.Equal("Теперь у Вас есть a few x Clues ", new StandardQualityChangeMessage(Clues(), 0, 3).Message);

            // A zero change reports the raw level 3 in Message, but CombatMessage still shows the
            // description for level 3.
            var zero = new StandardQualityChangeMessage(Clues(), 3, 0);
            Assert.Equal("Clues не изменился, так же 3", zero.Message);
            Assert.Equal("Clues +0 (now a few)", zero.CombatMessage);
        }

        [Fact]
        public void StandardChangeClampsAtZero()
        {
            // 2 - 5 would be -3. The level clamps at 0, so the loss reported is the 2 actually
            // held.
            var message = new StandardQualityChangeMessage(Clues(), 2, -5);
            Assert.Equal("Вы потеряли 2 x Clues (Теперь у Вас 0).", message.Message);
            Assert.Equal("displayQualityAs(7,0,0);", message.Script);
        }

        [Fact]
        public void StandardChangeCustomDescriptionAndMetaqualityNote()
        {
            var quality = Clues();
            // The key 6 matches the new level 2 + 4. The custom text therefore replaces the
            // standard message, and no script is produced.
            quality.ChangeDescriptions = new Dictionary<int, string> {{6, "You see it all."}};
            var custom = new StandardQualityChangeMessage(quality, 2, 4);
            Assert.Equal("You see it all.", custom.ToString());
            Assert.Null(custom.Script);

            // Setting AllowedOn to User appends a note about other worlds to the end of the
            // message.
            quality.AllowedOn = QualityAllowedOn.User;
            Assert.EndsWith("new starting options in other worlds.]", new StandardQualityChangeMessage(quality, 2, 1).Message);
        }

        [Fact]
        public void ExplicitlySetMessages()
        {
            // LevelImages has only key 3. Level 4 uses lamp3, while level 2 falls back to the base
            // Image.
            var lamp = new Quality {Name = "Lamp", Image = "lamp", Nature = Nature.Thing, LevelImages = new Dictionary<int, string> {{3, "lamp3"}}};
            var set = new QualityExplicitlySetMessage(lamp, 4);
            Assert.Equal("Теперь у Вас есть 4 'Lamp'", set.Message);
            Assert.Equal("lamp3", set.Image);
            Assert.Equal("lamp", new QualityExplicitlySetMessage(lamp, 2).Image);
            Assert.Equal("Теперь у Вас этого нет - 'Lamp'", new QualityExplicitlySetMessage(lamp, 0).Message);

            // Status nature uses different wording from Thing. Category then changes the wording
            // again, at zero and for an accomplishment.
            var dread = new Quality {Name = "Dread", Nature = Nature.Status};
            Assert.Equal("Произошло событие! Теперь 'Dread' = 3!", new QualityExplicitlySetMessage(dread, 3).Message);
            Assert.Equal("Вы потеряли 'Dread'!", new QualityExplicitlySetMessage(dread, 0).Message);
            dread.Category = Category.Progress;
            Assert.Equal("'Dread' has been reset: a conclusion, or a new beginning?", new QualityExplicitlySetMessage(dread, 0).Message);
            dread.Category = Category.Accomplishment;
            Assert.Equal("У Вас новое Достижение - Dread!", new QualityExplicitlySetMessage(dread, 1).Message);
        }

        [Fact]
        public void AttackMessages()
        {
            var success = new AttackSuccessMessage(new Character {Name = "Mr Eaten", Gender = Gender.Gentleman});
            Assert.Contains("Mr Eaten", success.Message);
            Assert.Equal("knifeting", success.Image);
            Assert.Equal("You can't attack this target because she is asleep.", new CantAttackMessage("she is asleep.").Message);
        }

        [Fact]
        public void DifficultyRollSuccessHints()
        {
            var watchful = new Quality {Name = "Watchful", DifficultyRewardScheme = true};
            var character = new Character();

            // The hint depends on how the second argument compares with the third: equal (3, 3)
            // gives the risky note, 6 against 3 gives the simple note, and 4 against 3 gives no
            // note and leaves a double space.
            var risky = new DifficultyRollSuccessMessage(watchful, 3, 3, character).Message;
            Assert.StartsWith("Ваши Watchful успешно решили задачу! (Risky challenges mean you learn more.) <span class=\"help\" title=\"Чем выше", risky);
            Assert.Contains("(Simple challenges", new DifficultyRollSuccessMessage(watchful, 6, 3, character).Message);
            Assert.Contains("Watchful успешно решили задачу!  <span", new DifficultyRollSuccessMessage(watchful, 4, 3, character).Message);
            Assert.Equal("You were fortunate!", new DifficultyRollSuccessMessage(new Quality {Name = "Luck"}, 1, 9, character).Message);

            // The character is changed only after the earlier assertions, so they run without the
            // second-chance note.
            character.RecentlyHadSecondChance = true;
            Assert.Contains("(But this was a second chance, so you'd already learnt from it.)", new DifficultyRollSuccessMessage(watchful, 3, 3, character).Message);
        }
    }
}
