// Stand-in for the game: cards, spawn cards and the Sacrifice artifact, in a run with the artifact on.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RoR2
{
    public class SceneDirector
    {
    }

    public class DirectorSpawnRequest
    {
    }

    public class DirectorCard
    {
        public SpawnCard spawnCard;
    }

    public class DirectorCardCategorySelection
    {
        /// <summary>
        /// A single flat list here, where the game's selection keeps its cards in weighted
        /// categories.
        /// </summary>
        public List<DirectorCard> cards = new List<DirectorCard>();

        public void RemoveCardsThatFailFilter(Predicate<DirectorCard> predicate)
        {
            cards.RemoveAll(card => !predicate(card));
        }
    }

    public class SpawnCard : ScriptableObject
    {
        public struct SpawnResult
        {
            public bool success;
        }
    }

    public class InteractableSpawnCard : SpawnCard
    {
        public bool skipSpawnWhenSacrificeArtifactEnabled;

        public void Spawn(Vector3 position, Quaternion rotation, DirectorSpawnRequest directorSpawnRequest, ref SpawnResult result)
        {
            if (On.RoR2.InteractableSpawnCard.Spawn == null)
            {
                OwnSpawn(this, position, rotation, directorSpawnRequest, ref result);
            }
            else
            {
                On.RoR2.InteractableSpawnCard.Spawn(OwnSpawn, this, position, rotation, directorSpawnRequest, ref result);
            }
        }

        // The artifact is on, so a card flagged to be skipped under it does not spawn.
        private static void OwnSpawn(InteractableSpawnCard self, Vector3 position, Quaternion rotation, DirectorSpawnRequest directorSpawnRequest, ref SpawnResult result)
        {
            // Nothing is created here, where the game's spawn puts the card's prefab into the
            // scene.
            result.success = !self.skipSpawnWhenSacrificeArtifactEnabled;
        }
    }
}

namespace RoR2.Artifacts
{
    public static class SacrificeArtifactManager
    {
        // Called by the game while the scene director picks its cards.
        public static void OnGenerateInteractableCardSelection(SceneDirector sceneDirector, DirectorCardCategorySelection dccs)
        {
            if (On.RoR2.Artifacts.SacrificeArtifactManager.OnGenerateInteractableCardSelection == null)
            {
                OwnOnGenerateInteractableCardSelection(sceneDirector, dccs);
            }
            else
            {
                On.RoR2.Artifacts.SacrificeArtifactManager.OnGenerateInteractableCardSelection(OwnOnGenerateInteractableCardSelection, sceneDirector, dccs);
            }
        }

        private static void OwnOnGenerateInteractableCardSelection(SceneDirector sceneDirector, DirectorCardCategorySelection dccs)
        {
            dccs.RemoveCardsThatFailFilter(card => !(card.spawnCard is InteractableSpawnCard isc && isc.skipSpawnWhenSacrificeArtifactEnabled));
        }
    }
}
