/*
 * Keeps void cradles and void coin barrels spawning while the Sacrifice artifact is active, which
 * otherwise skips cards marked for it. Start hooks two game methods: the Sacrifice card-selection
 * step is replaced by a filter that exempts those two spawn cards, and interactable spawning
 * clears their skip flag before the original spawn runs.
 */
using RoR2;
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Linq;
using BepInEx;
using RoR2.Artifacts;

namespace Obravan.MoreShrines
{
    [BepInPlugin(ModGuid, ModName, ModVer)]

    public class VoidSacrifice : BaseUnityPlugin
    {
        private const string ModVer = "1.0.0";
        private const string ModName = "Sacrifice Void Cradles";
        private const string ModGuid = "com.obravan.voidsacrifice";

        public static VoidSacrifice instance;

        private void Start()
        {
            // To prevent it from clogging up the module viewer and the modded section on selecting host
            gameObject.hideFlags |= HideFlags.HideAndDontSave;

            instance = this;

            On.RoR2.InteractableSpawnCard.Spawn += InteractableSpawnCard_Spawn;
            On.RoR2.Artifacts.SacrificeArtifactManager.OnGenerateInteractableCardSelection += SacrificeArtifactManager_OnGenerateInteractableCardSelection;
        }

        /// <summary>
        /// orig is never called, so the local filter below is the only removal applied to the
        /// selection.
        /// </summary>
        private void SacrificeArtifactManager_OnGenerateInteractableCardSelection(On.RoR2.Artifacts.SacrificeArtifactManager.orig_OnGenerateInteractableCardSelection orig, SceneDirector sceneDirector, DirectorCardCategorySelection dccs)
        {
            bool isNotChest(DirectorCard card)
            {
                InteractableSpawnCard interactableSpawnCard = card.spawnCard as InteractableSpawnCard;
                if (interactableSpawnCard != null)
                {
                    // These two card names are kept whatever their skip flag says; other
                    // interactable cards stay only when they are not marked to skip under
                    // Sacrifice.
                    if (interactableSpawnCard.name == "iscVoidCoinBarrel" || interactableSpawnCard.name == "iscVoidChest")
                    {
                        return true;
                    }
                    return !interactableSpawnCard.skipSpawnWhenSacrificeArtifactEnabled;
                }
                // Cards whose spawn card is not interactable are always kept.
                return true;
            }

            dccs.RemoveCardsThatFailFilter(isNotChest);
        }

        private void InteractableSpawnCard_Spawn(On.RoR2.InteractableSpawnCard.orig_Spawn orig, InteractableSpawnCard self, Vector3 position, Quaternion rotation, DirectorSpawnRequest directorSpawnRequest, ref SpawnCard.SpawnResult result)
        {
            // The flag is cleared on the card itself before orig runs, and nothing here sets it
            // back.
            if (self.name == "iscVoidCoinBarrel" || self.name == "iscVoidChest")
            {
                self.skipSpawnWhenSacrificeArtifactEnabled = false;
            }

            orig(self, position, rotation, directorSpawnRequest, ref result);
        }
    }
}
