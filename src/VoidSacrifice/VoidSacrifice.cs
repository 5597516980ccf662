/*
 * Lets void cradle interactables appear while the Sacrifice artifact is on. Start registers two
 * hooks: one replaces the game's card filtering during scene generation with a filter that keeps
 * the two named void cards, and one clears their skip-on-Sacrifice flag just before either spawns.
 */
using BepInEx;
using RoR2;
using RoR2.Artifacts;
using System.Security.Permissions;
using UnityEngine;


namespace Obravan.VoidSacrifice
{
    [BepInPlugin(ModGuid, ModName, ModVer)]

    public class VoidSacrifice : BaseUnityPlugin
    {
        // meta-data for BepInEx

        private const string ModVer = "1.0.1";
        private const string ModName = "Sacrifice Void Cradles";
        private const string ModGuid = "com.obravan.voidsacrifice";

        /// <summary>
        /// Static reference set in Start; nothing shown here reads it.
        /// </summary>
        public static VoidSacrifice instance;

        void Start()
        {
            // Hides the plugin's GameObject and keeps it from being saved or unloaded with scenes,
            // so the object owning the hook handlers stays alive.
            gameObject.hideFlags |= HideFlags.HideAndDontSave;

            instance = this;

            On.RoR2.InteractableSpawnCard.Spawn += InteractableSpawnCard_Spawn;
            On.RoR2.Artifacts.SacrificeArtifactManager.OnGenerateInteractableCardSelection += SacrificeArtifactManager_OnGenerateInteractableCardSelection;
        }

        /// <summary>
        /// orig is never invoked, so this filter stands in for the game's own removal of cards when
        /// Sacrifice is active.
        /// </summary>
        private void SacrificeArtifactManager_OnGenerateInteractableCardSelection(On.RoR2.Artifacts.SacrificeArtifactManager.orig_OnGenerateInteractableCardSelection orig, SceneDirector sceneDirector, DirectorCardCategorySelection dccs)
        {
            bool isNotChest(DirectorCard card)
            {
                var isc = card.spawnCard as InteractableSpawnCard;
                if (isc != null)
                {
                    if (isc.name == "iscVoidCoinBarrel" || isc.name == "iscVoidChest")
                    {
                        Debug.Log("[SacrificeVoidCradles]: Bypassed filter.");
                        return true;
                    }
                    else
                    {
                        // Only the skip flag decides for other interactables.
                        return !isc.skipSpawnWhenSacrificeArtifactEnabled;
                    }
                }
                else
                {
                    // Cards whose spawnCard is null or not an interactable spawn card are kept.
                    return true;
                }
            }
            dccs.RemoveCardsThatFailFilter(isNotChest);
        }

        private void InteractableSpawnCard_Spawn(On.RoR2.InteractableSpawnCard.orig_Spawn orig, RoR2.InteractableSpawnCard self, Vector3 position, Quaternion rotation, DirectorSpawnRequest directorSpawnRequest, ref RoR2.SpawnCard.SpawnResult result)
        {
            if (self.name == "iscVoidCoinBarrel" || self.name == "iscVoidChest")
            {
                Debug.Log("[SacrificeVoidCradles]: A void cradle has spawned!");
                // Set on the card object before orig runs, so later reads of this card's flag see
                // false.
                self.skipSpawnWhenSacrificeArtifactEnabled = false;
            }

            orig.Invoke(self, position, rotation, directorSpawnRequest, ref result);
        }
    
    }
}
