/*
 * Runs one combat without the engine. It loads the content, builds two characters from named
 * qualities and puts them in CombatProvider, then drives CombatController by hand through Start,
 * twelve Update frames and OnDestroy. After each frame it prints the names of the ability slots
 * still active under AbilityGrid. It also prints the combat flag before and after teardown.
 */
using System;
using System.Collections.Generic;
using PrideRel.Core;
using Sunless.Game.ApplicationProviders;
using Sunless.Game.Data.SNRepositories;
using Sunless.Game.Entities;
using Sunless.Game.Scripts;
using Sunless.Game.Utilities;
using UnityEngine;

namespace Sunless.Example
{
    /// <summary>
    /// Does what the engine and the surrounding game hand the combat start: the content, two
    /// characters, a GameObject with the start on it, and a dozen frames.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // This must come first, because Give looks qualities up in QualityRepository and each
            // Combatant asks ActRepository for its acts.
            RepositoryManager.Instance.Initialise();

            var captain = new Character {Name = "The Captain"};
            Give(captain, "Hull", 80);
            Give(captain, "Forward Lamp", 1);
            Give(captain, "Illumination", 30);

            var raider = new Character {Name = "Raider"};
            Give(raider, "Life", 40);
            Give(raider, "Veils", 1);
            Give(raider, "Illumination", 70);

            // Start reads Player and Enemy from CombatProvider, so both are set before it runs.
            CombatProvider.Instance.Player = new Combatant(captain);
            CombatProvider.Instance.Enemy = new Combatant(raider);

            var host = new GameObject("Combat");
            var combat = host.AddComponent<CombatController>();
            // Nothing calls Start here except this code, so it is called directly after
            // AddComponent.
            combat.Start();

            for (var frame = 1; frame <= 12; frame++)
            {
                // Each frame gets 0.2 seconds, set before Update as the engine would set it.
                Time.deltaTime = 0.2f;
                combat.Update();

                // The grid is looked up again each frame, and only children whose activeSelf is
                // true are listed.
                var grid = host.FindDescendant("AbilityGrid").transform;
                var active = new List<string>();
                for (var i = 0; i < grid.childCount; i++)
                    if (grid.GetChild(i).gameObject.activeSelf)
                        active.Add(grid.GetChild(i).gameObject.name);
                Console.WriteLine("Frame " + frame + ": the player can use " + string.Join(", ", active));
            }

            Console.WriteLine("In combat: " + GameProvider.Instance.CurrentUIState.InCombat);
            // The second print shows what OnDestroy's teardown of the combat UI does to the combat
            // flag.
            combat.OnDestroy();
            Console.WriteLine("In combat after OnDestroy: " + GameProvider.Instance.CurrentUIState.InCombat);
        }

        private static void Give(Character character, string qualityName, int level)
        {
            var message = character.ModifyQualityPossessed(QualityRepository.Instance.Get(qualityName), level);
            Console.WriteLine(character.Name + ": " + message);
        }
    }
}
