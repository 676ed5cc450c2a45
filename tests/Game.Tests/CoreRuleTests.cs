/*
 * Tests how quality effects and requirements act on characters, using NewQuality from
 * CoreJobTests. They cover effects mirrored between two characters, range bounds and exact
 * settings on effects, the zero floor on levels, and merging of same-quality entries in effect and
 * requirement lists. Each test builds fresh characters and qualities and checks levels after each
 * call.
 */
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;
using Xunit;
using static Game.Tests.CoreJobTests;

namespace Game.Tests
{
    public class CoreRuleTests
    {
        [Fact]
        public void BilateralEffectsPlainMirroringAndRelationship()
        {
            var coin = NewQuality("Coin");
            var grudge = NewQuality("Grudge");
            // Grudge is relationship-capable, so the mirrored grudge lands on a possession tied to
            // the victim rather than on the plain quality.
            grudge.RelationshipCapable = true;
            var thief = new Character();
            var victim = new Character();
            victim.ModifyQualityPossessed(coin, 3);
            var effects = new List<ActQEffect>
            {
                new ActQEffect {AssociatedQuality = coin, Level = 5, Mirroring = true},
                new ActQEffect {AssociatedQuality = grudge, Level = 2, Mirroring = true}
            };

            // Thief is the primary and victim the secondary: mirroring 5 coin from a victim
            // holding 3 moves only 3, leaving the victim at 0.
            var result = effects.EnactBilateralQEffects(thief, victim);
            Assert.True(result.Success);
            Assert.Equal(3, thief.GetEffectiveQualityLevel(coin));
            Assert.Equal(0, victim.GetEffectiveQualityLevel(coin));
            Assert.Single(result.SecondaryMessages);
            Assert.Equal(0, thief.GetEffectiveQualityLevel(grudge));
            // The thief's plain grudge level stays 0; the grudge sits at 2 on the possession whose
            // RelatedCharacter is the victim.
            Assert.Equal(2, thief.QualitiesPossessedList.Single(x => x.RelatedCharacter == victim).Level);

            var plain = new List<ActQEffect> {new ActQEffect {AssociatedQuality = coin, Level = 1}};
            // A non-mirroring effect touches only the primary: the victim goes from 0 to 1 and the
            // thief keeps 3.
            Assert.True(plain.EnactBilateralQEffects(victim, thief).Success);
            Assert.Equal(1, victim.GetEffectiveQualityLevel(coin));
            Assert.Equal(3, thief.GetEffectiveQualityLevel(coin));

            // With the victim at 1, an OnlyIfAtLeast of 2 fails the call and leaves coin
            // unchanged.
            plain[0].OnlyIfAtLeast = 2;
            Assert.False(plain.EnactBilateralQEffects(victim, thief).Success);
            Assert.Equal(1, victim.GetEffectiveQualityLevel(coin));
        }

        [Fact]
        public void MirroringNeedsTheSecondaryInRangeAndSkipsSetToExactly()
        {
            var coin = NewQuality("Coin");
            var thief = new Character();
            var victim = new Character();
            victim.ModifyQualityPossessed(coin, 3);
            var result = new CoreResultInfo(false);

            // The victim holds 3, above OnlyIfNoMoreThan 2, so nothing moves.
            new ActQEffect {AssociatedQuality = coin, Level = 2, Mirroring = true, OnlyIfNoMoreThan = 2}.MirrorQualityEffect(thief, victim, ref result);
            // An effect with SetToExactly is not mirrored either; the result started false and
            // stays false.
            new ActQEffect {AssociatedQuality = coin, Level = 2, Mirroring = true, SetToExactly = 1}.MirrorQualityEffect(thief, victim, ref result);
            Assert.False(result.Success);
            Assert.Equal(3, victim.GetEffectiveQualityLevel(coin));
            Assert.Equal(0, thief.GetEffectiveQualityLevel(coin));
        }

        [Fact]
        public void SpecifyMirroredQualityEffectKeepsOneEntryPerQuality()
        {
            var coin = NewQuality("Coin");
            var list = new List<ActQEffect>();
            list.SpecifyMirroredQualityEffect(new ActQEffect {AssociatedQuality = coin, Level = 1});
            // A second effect on the same quality overwrites level, mirroring and message on the
            // existing entry instead of adding another.
            list.SpecifyMirroredQualityEffect(new ActQEffect {AssociatedQuality = coin, Level = 4, Mirroring = true, CompletionMessage = "Done"});

            var effect = Assert.Single(list);
            Assert.Equal(4, effect.Level);
            Assert.True(effect.Mirroring);
            Assert.Equal("Done", effect.CompletionMessage);
        }

        [Fact]
        public void LevelsNeverGoBelowZero()
        {
            var coin = NewQuality("Coin");
            var character = new Character();
            character.ModifyQualityPossessed(coin, 2);
            // 2 minus 5 stops at 0.
            character.ModifyQualityPossessed(coin, -5);
            Assert.Equal(0, character.GetEffectiveQualityLevel(coin));

            // A negative SetToExactly also lands on 0 and removes the possession entirely, with
            // the asserted message.
            var message = character.EnactQEffect(new BaseQEffect {AssociatedQuality = coin, SetToExactly = -3});
            Assert.Equal("Теперь у Вас этого нет - 'Coin'", message.Message);
            Assert.Equal(0, character.GetEffectiveQualityLevel(coin));
            Assert.False(character.HasQualityAtAll(coin));
        }

        [Fact]
        public void EffectRangesDecideWhichEffectsAreEnacted()
        {
            var coin = NewQuality("Coin");
            var character = new Character();
            character.ModifyQualityPossessed(coin, 3);
            var effects = new List<BaseQEffect>
            {
                new BaseQEffect {AssociatedQuality = coin, Level = 1, OnlyIfAtLeast = 4},
                new BaseQEffect {AssociatedQuality = coin, Level = 1, OnlyIfNoMoreThan = 2},
                new BaseQEffect {AssociatedQuality = coin, SetToExactly = 7, OnlyIfAtLeast = 3, OnlyIfNoMoreThan = 3}
            };

            // At level 3 only the third effect's range, 3 to 3, holds, so there is one message and
            // the level becomes 7.
            var checkedResult = effects.EnactQualityEffects(character, true);
            Assert.Single(checkedResult.Messages);
            Assert.Equal(7, character.GetEffectiveQualityLevel(coin));

            // With ranges unchecked the level stays 7. Had the first effect's range been applied,
            // 7 meets its lower bound 4 and the level would become 8.
            effects.EnactQualityEffects(character, false);
            Assert.Equal(7, character.GetEffectiveQualityLevel(coin));
        }

        [Fact]
        public void RequirementsNeedEveryBoundMet()
        {
            var coin = NewQuality("Coin");
            var character = new Character();
            var requirements = new List<RecipeQRequirement>();
            // An empty requirement list is open to any character.
            Assert.True(requirements.OpenFor(character));

            requirements.RequireQuality(coin, 2, null);
            // The second call updates the coin entry rather than adding one. A character at 0
            // fails and at 3 passes; at 4 it is shut out, so an upper bound of 3 is in force.
            requirements.RequireQuality(coin, 1, 3);
            Assert.Single(requirements);
            Assert.False(requirements.OpenFor(character));
            character.ModifyQualityPossessed(coin, 3);
            Assert.True(requirements.OpenFor(character));
            character.ModifyQualityPossessed(coin, 1);
            Assert.False(requirements.OpenFor(character));
        }
    }
}
