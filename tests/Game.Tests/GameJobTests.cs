/*
 * Tests the game layer against the loaded content. They cover the act and behaviour repositories,
 * saving acts to JSON, which acts a character can use, the combat UI and abilities panel, the
 * enemy combat AI and the combat controller's frame loop. Characters are built from named
 * qualities. The tests run one at a time because they share singletons such as the providers, the
 * repositories and Time.deltaTime, and one of them swaps Console output.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using PrideRel.Core;
using PrideRel.Core.Enums;
using Sunless.Game.ApplicationProviders;
using Sunless.Game.Data.S3Repositories;
using Sunless.Game.Data.SNRepositories;
using Sunless.Game.Entities;
using Sunless.Game.Scripts;
using Sunless.Game.Scripts.AI.Combat;
using Sunless.Game.UI.Base;
using Sunless.Game.UI.Combat;
using Sunless.Game.Utilities;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class GameJobTests
    {
        public GameJobTests()
        {
            // xUnit makes a new instance for each test, so Initialise runs before every test.
            RepositoryManager.Instance.Initialise();
        }

        /// <summary>
        /// Builds a character by adding each named quality, looked up in QualityRepository, at its
        /// level through ModifyQualityPossessed.
        /// </summary>
        internal static Character NewCharacter(params (string Quality, int Level)[] qualities)
        {
            var character = new Character();
            foreach (var (quality, level) in qualities)
                character.ModifyQualityPossessed(QualityRepository.Instance.Get(quality), level);
            return character;
        }

        [Fact]
        public void ActsLoadHydratedAgainstTheRepositoryQualities()
        {
            var lamp = ActRepository.Instance.Get("Sweep the Lamp");
            Assert.Equal(SunlessAbilityType.Illuminate, lamp.SSAbilityType);
            // Same rather than Equal: loaded acts point to the repository's own Quality objects,
            // including those inside requirement and victor-effect lists.
            Assert.Same(QualityRepository.Instance.Get("Forward Lamp"), lamp.AssociatedQuality);
            Assert.Same(QualityRepository.Instance.Get("Supplies"), ActRepository.Instance.Get(2).QualitiesRequired[0].AssociatedQuality);
            Assert.Same(QualityRepository.Instance.Get("Hull"), ActRepository.Instance.Get(5).QualitiesAffectedOnVictor[0].AssociatedQuality);
        }

        [Fact]
        public void SavingActsWritesQualityStubsAndKeepsThemHydrated()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(folder, "entities"));
            var contentFolder = RepositoryManager.Instance.ContentFolder;
            // ContentFolder is pointed at a temporary folder so Save writes there; the finally
            // block puts it back even if Save throws.
            RepositoryManager.Instance.ContentFolder = folder;
            try
            {
                ActRepository.Instance.Save();
            }
            finally
            {
                RepositoryManager.Instance.ContentFolder = contentFolder;
            }

            // $..AssociatedQuality matches every such property at any depth in the saved array.
            var stubs = JArray.Parse(File.ReadAllText(Path.Combine(folder, "entities", "acts.json")))
                .SelectTokens("$..AssociatedQuality").ToList();
            Assert.Equal(11, stubs.Count);
            // Each of the 11 stubs holds only an Id, while the act in memory still refers to the
            // full repository quality.
            Assert.All(stubs, x => Assert.Equal(new[] {"Id"}, ((JObject)x).Properties().Select(p => p.Name)));
            Assert.Same(QualityRepository.Instance.Get("Forward Lamp"), ActRepository.Instance.Get(4).AssociatedQuality);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ActsAvailableByInviterRequirementsAndHeldQuality()
        {
            // Terror 90 alone yields these three acts, in this order.
            var names = ActRepository.Instance.GetActsAvailableForCharacter(NewCharacter(("Terror", 90))).Select(x => x.Name);
            Assert.Equal(new[] {"Fire Deck Gun", "Patch Up", "Ram"}, names);

            var veiledWithLamp = NewCharacter(("Veils", 1), ("Forward Lamp", 1));
            // Veils and Forward Lamp together yield five acts.
            Assert.Equal(5, ActRepository.Instance.GetActsAvailableForCharacter(veiledWithLamp).Count);
        }

        [Fact]
        public void EntityBehavioursLoad()
        {
            Assert.Equal("Aggressive", EntityBehaviourRepository.Instance.Get(1).Name);
            Assert.Equal(2, EntityBehaviourRepository.Instance.Entities.Count);
        }

        [Fact]
        public void CombatUISetsAndClearsTheCombatState()
        {
            var parent = new GameObject();
            CombatProvider.Instance.Player = new Combatant(NewCharacter());
            var ui = new BaseCombatUI(parent, "UI/Combat/CombatUI");
            Assert.True(GameProvider.Instance.CurrentUIState.InCombat);
            // The prefab's root, named CombatUI, becomes the parent's first child, and creating
            // the UI sets the combat flag.
            Assert.Equal("CombatUI", parent.transform.GetChild(0).gameObject.name);

            // Destroy clears the flag and CombatProvider.Player, which is why Player was set
            // first, and detaches the UI from the parent.
            ui.Destroy();
            Assert.False(GameProvider.Instance.CurrentUIState.InCombat);
            Assert.Null(CombatProvider.Instance.Player);
            Assert.Equal(0, parent.transform.childCount);
        }

        [Fact]
        public void AbilitiesPanelShowsOnlyAbilitiesWhoseRequirementsAreMet()
        {
            var parent = new GameObject();
            var captain = NewCharacter(("Hull", 50));
            var panel = new AbilitiesPanel(parent, new Combatant(captain));
            // The grid is found by name anywhere under the parent, and it sits directly under the
            // AbilitiesPanel object.
            var grid = parent.FindDescendant("AbilityGrid");
            Assert.Equal("AbilitiesPanel", grid.transform.parent.gameObject.name);

            // Slots show or hide only when Update runs: with Hull 50 the captain has three
            // abilities, with Ram shown and Patch Up hidden.
            panel.Update();
            Assert.Equal(3, grid.transform.childCount);
            Assert.False(grid.FindDescendant("Patch Up").activeSelf);
            Assert.True(grid.FindDescendant("Ram").activeSelf);

            // After Supplies 1 is added, the next Update shows Patch Up.
            captain.ModifyQualityPossessed(QualityRepository.Instance.Get("Supplies"), 1);
            panel.Update();
            Assert.True(grid.FindDescendant("Patch Up").activeSelf);
        }

        [Fact]
        public void CombatAIKeepsItsChoiceUntilTheNextDecisionAndDropsItWhenItsConditionFails()
        {
            var enemy = NewCharacter(("Hull", 100), ("Supplies", 1));
            var player = NewCharacter(("Illumination", 50));
            var ai = new CombatAI(new Combatant(enemy), new Combatant(player), 3);

            // Select is lazy, so First calls MakeAIChoice at most nine times and stops at the
            // first non-null choice; it throws if all nine are null.
            var choice = Enumerable.Range(0, 9).Select(x => ai.MakeAIChoice()).First(x => x != null);
            Assert.Equal(SunlessAbilityType.Attack, choice.Act.SSAbilityType);
            // deltaTime is set before the AI is asked, as a frame would set it.
            Time.deltaTime = 0.2f;
            Assert.True(ai.HappyWithCurrentAbility(0f));

            // The player's Illumination drops to 0 and the enemy's Hull to 30. The AI is expected
            // to stay happy for two more calls and give up only on the third.
            player.ModifyQualityPossessed(WellKnownQualityProvider.Illumination, -50);
            enemy.ModifyQualityPossessed(WellKnownQualityProvider.Hull, -70);
            Assert.True(ai.HappyWithCurrentAbility(0f));
            Assert.True(ai.HappyWithCurrentAbility(0f));
            Assert.False(ai.HappyWithCurrentAbility(0f));

            // After clearing, the AI is not happy until it chooses again; with Hull 30 and
            // Supplies 1 it picks Patch Up.
            ai.ClearCurrentAbility();
            Assert.False(ai.HappyWithCurrentAbility(0f));
            choice = Enumerable.Range(0, 9).Select(x => ai.MakeAIChoice()).First(x => x != null);
            Assert.Equal("Patch Up", choice.Act.Name);
        }

        [Fact]
        public void AbilityConditionsFollowLifeOrHullAndIllumination()
        {
            // With Life 50, Hull 10 and Illumination 60 against the player's 80, Evade holds,
            // while Illuminate and Heal do not.
            var enemy = NewCharacter(("Life", 50), ("Hull", 10), ("Illumination", 60));
            var player = NewCharacter(("Illumination", 80));
            var ai = new CombatAI(new Combatant(enemy), new Combatant(player), 3);
            Assert.True(ai.GetAbilitySelectionArbiter(SunlessAbilityType.Evade)(enemy, player));
            Assert.False(ai.GetAbilitySelectionArbiter(SunlessAbilityType.Illuminate)(enemy, player));
            Assert.False(ai.GetAbilitySelectionArbiter(SunlessAbilityType.Heal)(enemy, player));

            // Once Life falls to 15, Heal holds.
            enemy.ModifyQualityPossessed(WellKnownQualityProvider.Life, -35);
            Assert.True(ai.GetAbilitySelectionArbiter(SunlessAbilityType.Heal)(enemy, player));
        }

        [Fact]
        public void CombatControllerStartThenUpdateMakesTheEnemyChoose()
        {
            CombatProvider.Instance.Player = new Combatant(NewCharacter(("Illumination", 50)));
            CombatProvider.Instance.Enemy = new Combatant(NewCharacter(("Hull", 100)));
            var combat = new GameObject().AddComponent<CombatController>();
            // Debug.Log writes to the console, so Console.Out is swapped for a StringWriter and
            // restored in the finally block.
            var log = new StringWriter();
            var console = Console.Out;
            Console.SetOut(log);
            try
            {
                combat.Start();
                for (var frame = 0; frame < 9; frame++)
                    combat.Update();
            }
            finally
            {
                Console.SetOut(console);
            }

            // Without Multiline, ^ anchors to the start of the whole log, so the first thing
            // written must be an attack choice.
            Assert.Matches(@"^Enemy chooses (Fire Deck Gun|Ram) \(Attack\)", log.ToString());
            Assert.True(GameProvider.Instance.CurrentUIState.InCombat);
            // The combat flag stays set through the frames and is cleared by OnDestroy.
            combat.OnDestroy();
            Assert.False(GameProvider.Instance.CurrentUIState.InCombat);
        }
    }
}
